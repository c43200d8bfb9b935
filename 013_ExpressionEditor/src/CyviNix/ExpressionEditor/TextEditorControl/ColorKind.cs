/*
 * Lists six text categories with fixed integer values; zero is NormalText.
 */
namespace CyviNix.ExpressionEditor.TextEditorControl
{
	enum ColorKind
	{
		NormalText = 0,
		Comment = 1,
		String = 2,
		Number = 3,
		Keyword = 4,
		AdvancedKeyword = 5,
	}
}
