#pragma warning disable 1591

/// <summary>
/// Leaf is first, so it is the default value.
/// </summary>
internal enum NodeKind
{
	Leaf,
	Branch,
	Root,
	Detached,
	Hidden,
	Pinned
}
