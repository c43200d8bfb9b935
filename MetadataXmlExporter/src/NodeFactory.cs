/*
 * Builds a Node from a parent and index; Recycle does nothing.
 */
using System.Collections;

internal class NodeFactory : System.Collections.ArrayList
{
	internal Node CreateNode(Node parent, int index)
	{
		return new Node(parent, index);
	}
     
	internal void Recycle(Node node)
	{
		return;
	}
}
