internal enum Format
{
	FormatOne,
	FormatTwo,
	FormatThree
}
