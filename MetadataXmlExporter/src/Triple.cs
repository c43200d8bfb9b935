/*
 * Mutable value type holding three int fields, each defaulting to zero.
 */
using System.Xml.Serialization;

internal struct Triple
{
	internal int First;

	internal int Second;

	internal int Third;
}
