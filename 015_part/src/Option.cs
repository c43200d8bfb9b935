/*
 * Three options valued 0 to 2, with First as the default.
 */
using System.Xml.Serialization;

internal enum Option
{
	First,
	Second,
	Third
}
