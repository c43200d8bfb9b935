using System.Collections.Generic;

namespace CyviNix.ExpressionEditor
{
	/// <summary>
	/// A base class for events that are raised from the Expression Editor before adding custom keywords.
	/// </summary>
	/// <param name="keywords">Object dictionary with abstract keywords.</param>
	public delegate void AddCustomKeywordsEventHandler(Dictionary<string, object> keywords);
}
