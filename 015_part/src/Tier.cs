/*
 * Five tiers, valued 0 for Lowest through 4 for Highest.
 */
using System.Xml.Serialization;

internal enum Tier
{
	Lowest,
	Low,
	Medium,
	High,
	Highest
}
