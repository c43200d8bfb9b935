#pragma warning disable 1591

/// <summary>
/// Eight slots, numbered 0 to 7 in declared order.
/// </summary>
internal enum PaletteIndex
{
	Slot0,
	Slot1,
	Slot2,
	Slot3,
	Slot4,
	Slot5,
	Slot6,
	Slot7
}
