/*
 * Combinable flags where None is zero and Strict plus Verbose gives 3.
 */
using System;

[Flags]
internal enum Options
{
	None = 0,
	Strict = 1,
	Verbose = 2
}
