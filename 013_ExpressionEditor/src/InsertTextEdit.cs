/// <summary>
/// Undo record for an insertion: BeginRender removes the inserted length at offset and Redo
/// reinserts it, with UndoSuspended set around each so the document does not record the reversal
/// and clear redo history.
/// </summary>
internal class InsertTextEdit : IRenderable {
    private TextDocument document;
    private int offset;
    private string insertedText;

    public InsertTextEdit(TextDocument sourceArea, int caretOffset, string str) {
        document = sourceArea;
        offset = caretOffset;
        insertedText = str;
    }

    public void BeginRender() {
        document.UndoSuspended = true;
        document.Remove(offset, insertedText.Length);
        document.UndoSuspended = false;
    }

    public void Redo() {
        document.UndoSuspended = true;
        document.Insert(offset, insertedText);
        document.UndoSuspended = false;
    }
}
