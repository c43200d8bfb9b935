using System;

[Flags]
internal enum Permissions
{
	Read = 1,
	Write = 2,
	Execute = 4,
	Delete = 8
}
