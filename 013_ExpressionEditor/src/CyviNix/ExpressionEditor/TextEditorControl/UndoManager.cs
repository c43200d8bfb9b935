using System.Collections.Generic;

namespace CyviNix.ExpressionEditor.TextEditorControl
{
    /// <summary>
    /// Manages Undo/Redo operations in document
    /// </summary>
    internal class UndoManager
    {
        private Stack<IUndoableOperation> currentlyBuildingGroup = null;
        private Stack<IUndoableOperation> undoStack = new Stack<IUndoableOperation>();
        private Stack<IUndoableOperation> redoStack = new Stack<IUndoableOperation>();

        /// <summary>
        /// Is undo availble?
        /// </summary>
        public bool UndoEnabled
        {
            get
            {
                return undoStack.Count > 0;
            }
        }

        /// <summary>
        /// Is redo available?
        /// </summary>
        public bool RedoEnabled
        {
            get
            {
                return redoStack.Count > 0;
            }
        }

        /// <summary>
        /// Start a bigger undo block
        /// </summary>
        public void StartUndoGroup()
        {
            // Starting a group discards any group not yet closed; groups cannot nest.
            currentlyBuildingGroup = new Stack<IUndoableOperation>();
        }

        /// <summary>
        /// Close a bigger undo block
        /// </summary>
        public void EndUndoGroup()
        {
            // Must follow StartUndoGroup, because the group is null otherwise. An empty group adds
            // nothing to the undo stack.
            if (currentlyBuildingGroup.Count > 0)
                undoStack.Push(new UndoableSequence(currentlyBuildingGroup));
            currentlyBuildingGroup = null;
        }

        /// <summary>
        /// Performs an undo
        /// </summary>
        public void Undo()
        {
            if (undoStack.Count > 0)
            {
                IUndoableOperation uedit = undoStack.Pop();
                // The operation moves to the redo stack before it is undone, so redo keeps working
                // after several undos.
                redoStack.Push(uedit);
                uedit.Undo();
            }
        }

        /// <summary>
        /// Performs a redo
        /// </summary>
        public void Redo()
        {
            if (redoStack.Count > 0)
            {
                IUndoableOperation uedit = redoStack.Pop();
                undoStack.Push(uedit);
                uedit.Redo();
            }
        }

        /// <summary>
        /// Adds an undoable operation that has already been executed
        /// </summary>
        public void Update(IUndoableOperation operation)
        {
            // While a group is open, operations collect in the group and reach the undo stack only
            // when EndUndoGroup is called.
            if (currentlyBuildingGroup != null)
                currentlyBuildingGroup.Push(operation);
            else
                undoStack.Push(operation);

            // Any new operation clears redo history, because the undone branch no longer matches
            // the document.
            ClearRedo();
        }

        /// <summary>
        /// Delete all Redo action history
        /// </summary>
        public void ClearRedo()
        {
            redoStack.Clear();
        }

        /// <summary>
        /// Clear all undo/redo action history
        /// </summary>
        public void ClearAll()
        {
            undoStack.Clear();
            redoStack.Clear();
        }
    }

    /// <summary>
    /// Undo/Redo Operations sequence
    /// </summary>
    internal sealed class UndoableSequence : IUndoableOperation
    {
        private List<IUndoableOperation> operations = new List<IUndoableOperation>();

        /// <summary>
        /// Creates a instance of UndoSequence
        /// </summary>
        /// <param name="group">Group of undoable operations to undo later</param>
        public UndoableSequence(Stack<IUndoableOperation> group)
        {
            // Popping reverses the stack, so operations[0] is the most recent operation. E.g.
            // pushes A, B, C are stored as C, B, A.
            while (group.Count > 0)
            {
                operations.Add(group.Pop());
            }
        }

        public void Redo()
        {
            // Redo runs from the end of the list, replaying the oldest operation first.
            for (int i = operations.Count - 1; i >= 0; --i)
                operations[i].Redo();
        }

        public void Undo()
        {
            // Undo runs from the front of the list, reverting the newest operation first.
            for (int i = 0; i < operations.Count; ++i)
                operations[i].Undo();
        }

    }

    /// <summary>
    /// Undoable Operation: DeleteText
    /// </summary>
    internal partial class UndoableDelete : IUndoableOperation
    {
        private TextDocument document;
        private int offset;
        private string text;

        /// <summary>
        /// Creates a new instance of the UndoableDelete class with the specified parameters
        /// </summary>
        /// <param name="document">Text document</param>
        /// <param name="offset">Deletion offset</param>
        /// <param name="text">Text</param>
        public UndoableDelete(TextDocument document, int offset, string text)
        {
            this.document = document;
            this.offset = offset;
            this.text = text;
        }
    }

    /// <summary>
    /// Undoable Operation: InsertText
    /// </summary>
    internal partial class UndoableInsert : IUndoableOperation
    {
        private TextDocument document;
        private int offset;
        private string text;

        /// <summary>
        /// Creates a new instance of the UndoablaInsert class with the specified parameters
        /// </summary>
        /// <param name="document">Text document</param>
        /// <param name="offset">Insertion offset</param>
        /// <param name="text">Text</param>
        public UndoableInsert(TextDocument document, int offset, string text)
        {
            this.document = document;
            this.offset = offset;
            this.text = text;
        }
    }

    /// <summary>
    /// Undoable Operation: Replace
    /// </summary>
    internal partial class UndoableReplace : IUndoableOperation
    {
        private TextDocument document;
        private int offset;
        private string originalText;
        private string text;

        /// <summary>
        /// Creates a new instance of the UndoableReplace class with the specified parameters
        /// </summary>
        /// <param name="document">Text document</param>
        /// <param name="offset">Replace offset</param>
        /// <param name="text">Text</param>
        public UndoableReplace(TextDocument document, int offset, string originalText, string text)
        {
            this.document = document;
            this.offset = offset;
            this.originalText = originalText;
            this.text = text;
        }
    }

    /// <summary>
    /// Undoable Operation: CaretPositionChange
    /// </summary>
    internal partial class UndoableCaretPositionChange: IUndoableOperation
    {
        private TextView view;
        private TextLocation currentCaretPosition;
        private TextLocation newCaretPosition;
        
        /// <summary>
        /// Creates a new instance of the UndoableCaretPositionChange class with the specified parameters
        /// </summary>
        /// <param name="view"></param>
        /// <param name="pos"></param>
        public UndoableCaretPositionChange(TextView view, TextLocation pos)
        {
            this.view = view;
            this.currentCaretPosition = pos;
        }
    }
}
