/*
 * Sort orders, with Ascending as the zero default.
 */
using System;
using System.Xml.Serialization;

internal enum Sort
{
	Ascending,
	Descending,
	Random
}
