/*
 * Keeps undo and redo stacks of IRenderable edits, with optional grouping into one CompositeEdit.
 * Undo pops an edit, moves it to the redo stack and calls BeginRender; Redo does the reverse and
 * calls Redo, and any new Record empties the redo stack.
 */
using System.Collections.Generic;

using CyviNix.ExpressionEditor;

internal class UndoManager {
    private Stack<IRenderable> currentGroup;
    private Stack<IRenderable> undoStack = new Stack<IRenderable>();
    private Stack<IRenderable> redoStack = new Stack<IRenderable>();

    public bool CanUndo {
        get {
            return undoStack.Count > 0;
        }
    }

    public bool CanRedo {
        get {
            return redoStack.Count > 0;
        }
    }

    public void BeginGroup() {
        currentGroup = new Stack<IRenderable>();
    }

    /// <summary>
    /// Needs a prior BeginGroup, since currentGroup is null otherwise; an empty group adds nothing.
    /// </summary>
    public void EndGroup() {
        if (currentGroup.Count > 0)
            undoStack.Push(new CompositeEdit(currentGroup));
        currentGroup = null;
    }

    public void Undo() {
        if (undoStack.Count > 0) {
            IRenderable edit = undoStack.Pop();
            redoStack.Push(edit);
            edit.BeginRender();
        }
    }

    public void Redo() {
        if (redoStack.Count > 0) {
            IRenderable edit = redoStack.Pop();
            undoStack.Push(edit);
            edit.Redo();
        }
    }

    public void Record(IRenderable ur) {
        if (currentGroup != null)
            currentGroup.Push(ur);
        else
            undoStack.Push(ur);
        ClearRedo();
    }

    public void ClearRedo() {
        redoStack.Clear();
    }

    /// <summary>
    /// Leaves any open group in place.
    /// </summary>
    public void Clear() {
        undoStack.Clear();
        redoStack.Clear();
    }
}
