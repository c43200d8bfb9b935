internal enum SubQueryKind
{
	SubQuery,
	Exists,
	In
}
