namespace CyviNix.SyveVio
{
	/// <summary>
	/// Where a point lies relative to a criteria builder node or item.
	/// </summary>
	internal enum HitTestResult
	{
		None,
		Hot,
		OnPart,
		OutOfPart
	}
}
