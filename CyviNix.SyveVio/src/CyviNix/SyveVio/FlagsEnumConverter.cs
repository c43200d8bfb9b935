using System;
using System.ComponentModel;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Type converter for [Flags] enumeration properties shown in a property grid: the value reads and
	/// writes as a comma-separated list of flag names ("Table, View").
	/// </summary>
	public class FlagsEnumConverter : EnumConverter
	{
		public FlagsEnumConverter(Type type) : base(type)
		{
		}
	}
}
