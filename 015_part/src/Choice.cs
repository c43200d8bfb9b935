/*
 * Three choices valued 0 to 2, with Alpha as the zero default.
 */
using System.Xml.Serialization;

internal enum Choice
{
	Alpha,
	Beta,
	Gamma
}
