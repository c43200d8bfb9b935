/*
 * Depth-first traversal framework in which each node gets a state computed from its parent's
 * state. TraverseNode computes that state, walks the children from GetChildren with it, and then
 * calls FinishNode. Subclasses thus get a pre-order hook and a post-order hook.
 */
using System.Collections;

internal abstract class TreeTraversal
{
    protected abstract object ComputeState(TreeNode2 node, TreeNode2 parent, object parentState);

    private void TraverseNode(TreeNode2 node, TreeNode2 parent, object parentState)
    {
        object state = this.ComputeState(node, parent, parentState);
        try
        {
            ArrayList arrayList = this.GetChildren(node, state, parent, parentState);
            for (int i = 0; i < arrayList.Count; i++)
            {
                TreeNode2 child = (TreeNode2)arrayList[i];
                this.TraverseNode(child, node, state);
            }
        }
        finally
        {
            // This sits in a finally block, so each node is finished even when a descendant
            // throws.
            this.FinishNode(node, state, parent, parentState);
        }
    }

    protected virtual ArrayList GetChildren(TreeNode2 node, object state, TreeNode2 parent, object parentState)
    {
        ArrayList arrayList = new ArrayList();
        node.CollectChildren(arrayList);
        return arrayList;
    }

    protected virtual void FinishNode(TreeNode2 node, object state, TreeNode2 parent, object parentState)
    {
    }

    protected void Traverse(TreeNode2 node, object state)
    {
        // The root has a null parent, and the given state is passed as its parent state.
        this.TraverseNode(node, null, state);
    }

    protected TreeTraversal()
    {
    }
}
