/*
 * Three layers, Input, Hidden and Output, valued 0 to 2.
 */
using System.Xml.Serialization;

internal enum Layer
{
	Input,
	Hidden,
	Output
}
