/*
 * Undo step for a caret move: BeginRender remembers the current caret index and jumps to the
 * target, and Redo returns to the remembered index.
 */
using CyviNix.ExpressionEditor;

internal class SetCaretEdit : IRenderable {
    private EditorView view;
    private int targetOffset;
    private int previousOffset;

    public SetCaretEdit(EditorView te, int caretOffset) {
        view = te;
        targetOffset = caretOffset;
    }

    public void BeginRender() {
        previousOffset = view.Caret.Index;
        view.Caret.Index = targetOffset;
    }

    public void Redo() {
        view.Caret.Index = previousOffset;
    }
}
