/*
 * One bit per flag, so all four permissions combined give 15.
 */
using System;

[Flags]
internal enum Permissions
{
	Read = 1,
	Write = 2,
	Execute = 4,
	Delete = 8
}
