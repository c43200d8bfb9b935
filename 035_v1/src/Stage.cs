internal enum Stage
{
	Initial,
	Middle,
	Final
}
