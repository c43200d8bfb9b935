/*
 * Flags enum of eight single-bit values, 1 through 128, combinable with bitwise OR.
 */
using System;

[Flags]
internal enum Permissions
{
	Select = 1,
	Insert = 2,
	Update = 4,
	Delete = 8,
	Procedures = 16,
	Functions = 32,
	Parameters = 64,
	RecordSets = 128
}
