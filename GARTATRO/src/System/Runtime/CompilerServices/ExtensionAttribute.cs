/*
 * Declares the attribute that the C# compiler uses to mark extension methods.
 */
using System.Runtime.CompilerServices;

namespace System.Runtime.CompilerServices
{
	public class ExtensionAttribute : Attribute
	{
	}
}
