namespace CyviNix.ExpressionEditor.TextEditorControl
{
    internal interface IUndoableOperation
    {
        /// <summary>
        /// Redo the previously undone changes
        /// </summary>
        void Redo();
        
        /// <summary>
        /// Undo the recent changes
        /// </summary>
        void Undo();
    }

}
