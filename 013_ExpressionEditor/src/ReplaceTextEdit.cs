/// <summary>
/// Undo record for a replacement: BeginRender replaces newText.Length characters at offset with
/// oldText and Redo does the opposite, so each removes exactly what the other inserted. Both run
/// with UndoSuspended set.
/// </summary>
internal class ReplaceTextEdit : IRenderable {
    private TextDocument document;
    private int offset;
    private string oldText;
    private string newText;

    public ReplaceTextEdit(TextDocument sourceArea, int caretOffset, string fromString, string toString) {
        document = sourceArea;
        offset = caretOffset;
        oldText = fromString;
        newText = toString;
    }

    public void BeginRender() {
        document.UndoSuspended = true;
        document.Replace(offset, newText.Length, oldText);
        document.UndoSuspended = false;
    }

    public void Redo() {
        document.UndoSuspended = true;
        document.Replace(offset, oldText.Length, newText);
        document.UndoSuspended = false;
    }
}
