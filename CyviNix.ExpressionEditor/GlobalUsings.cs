// The un-namespaced inner editor (013) and the outer layer (CyviNix.ExpressionEditor) use the types declared in these two
// namespaces (ScanContext, TextPosition, SyntaxHighlighter, SqlTextEditor, TextEditor...) by their short names.
global using CyviNix.ExpressionEditor;
global using CyviNix.ExpressionEditor.TextEditorControl;
// Files outside these namespaces name the inner namespace itself (TextEditorControl.AdvancedKeywordInfo).
global using TextEditorControl = CyviNix.ExpressionEditor.TextEditorControl;
