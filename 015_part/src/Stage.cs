/*
 * Processing stages from Created to Finished, valued 0 through 3.
 */
using System.Xml.Serialization;

internal enum Stage
{
	Created,
	Queued,
	Processing,
	Finished
}
