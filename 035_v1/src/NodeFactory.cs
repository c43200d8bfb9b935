using System.Collections;

internal class NodeFactory : System.Collections.ArrayList
{
	internal Node CreateNode(Node obj, int i)
	{
		Node returnValue = default(Node);
		returnValue = new Node(obj, i);
		return returnValue;
	}
     
	internal void Recycle(Node obj)
	{
		// Recycling does nothing; the node is neither released nor reused.
		return;
	}
}
