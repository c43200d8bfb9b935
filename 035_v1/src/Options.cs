using System;

[Flags]
internal enum Options
{
	None = 0,
	OptionOne = 1,
	OptionTwo = 2
}
