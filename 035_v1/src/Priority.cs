internal enum Priority
{
	Minor,
	Normal,
	Critical
}
