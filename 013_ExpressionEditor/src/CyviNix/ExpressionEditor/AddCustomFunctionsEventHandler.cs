using CyviNix.ExpressionEditor.TextEditorControl;
using System.Collections.Generic;

namespace CyviNix.ExpressionEditor
{
	/// <summary>
	/// A base class for events that are raised from the Expression Editor before adding custom functions.
	/// </summary>
	/// <param name="functions">Object dictionary with custom functions.</param>
	public delegate void AddCustomFunctionsEventHandler(Dictionary<string, TextEditorControl.AdvancedKeywordInfo> functions);
}
