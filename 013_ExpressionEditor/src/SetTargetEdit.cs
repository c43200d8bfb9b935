/*
 * Undo step for a selection change: BeginRender saves the view's current selection before applying
 * targetSelection, and Redo restores the saved one, which stays unset until BeginRender has run.
 */
using CyviNix.ExpressionEditor;

using CyviNix.ExpressionEditor.TextEditorControl;

internal class SetTargetEdit : IRenderable {
    private EditorView view;
    private TextSegment targetSelection;
    private TextSegment previousSelection;

    public SetTargetEdit(EditorView te, TextSegment area) {
        view = te;
        targetSelection = area;
    }

    public void BeginRender() {
        previousSelection = view.Selection;
        view.Selection = targetSelection;
    }

    public void Redo() {
        view.Selection = previousSelection;
    }
}
