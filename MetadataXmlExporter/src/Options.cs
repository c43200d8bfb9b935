/*
 * Flags enum where None is zero and Default and Alternate are separate bits.
 */
using System;

[Flags]
internal enum Options
{
	None = 0,
	Default = 1,
	Alternate = 2
}
