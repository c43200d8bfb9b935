/// <summary>
/// Undo record for a removal: BeginRender puts removedText back at offset and Redo removes that
/// many characters again, both with UndoSuspended set so TextDocument records no new history.
/// </summary>
internal class RemoveTextEdit : IRenderable {
    private TextDocument document;
    private int offset;
    private string removedText;

    public RemoveTextEdit(TextDocument sourceArea, int caretOffset, string str) {
        document = sourceArea;
        offset = caretOffset;
        removedText = str;
    }

    public void BeginRender() {
        document.UndoSuspended = true;
        document.Insert(offset, removedText);
        document.UndoSuspended = false;
    }

    public void Redo() {
        document.UndoSuspended = true;
        document.Remove(offset, removedText.Length);
        document.UndoSuspended = false;
    }
}
