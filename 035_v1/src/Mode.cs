internal enum Mode
{
	Standard,
	Extended
}
