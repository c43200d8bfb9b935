using System;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Defines a node class, which can be extended by plugins, and the class of the related extender.
	/// </summary>
	public class AstClassToExtenderEntry
	{
		/// <summary>
		/// Pointer to the node class, which can be extended by plugins.
		/// </summary>
		public Type NodeClass;

		/// <summary>
		/// Pointer to the class of the related extender.
		/// </summary>
		public Type ExtenderClass;
	}

}
