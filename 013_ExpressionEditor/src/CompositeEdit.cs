/*
 * Bundles several recorded edits into one undo step, reverting them newest first and reapplying
 * them oldest first.
 */
using System.Collections.Generic;

using CyviNix.ExpressionEditor;

internal sealed class CompositeEdit : IRenderable {
    private List<IRenderable> edits = new List<IRenderable>();

    /// <summary>
    /// Popping empties the caller's stack and puts the newest edit at index 0.
    /// </summary>
    public CompositeEdit(Stack<IRenderable> group) {
        while (group.Count > 0)
            edits.Add(group.Pop());
    }

    public void BeginRender() {
        for (int index = 0; index < edits.Count; ++index)
            edits[index].BeginRender();
    }

    public void Redo() {
        for (int index = edits.Count - 1; index >= 0; --index)
            edits[index].Redo();
    }
}
