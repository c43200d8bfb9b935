/*
 * Holds an XML element and two parallel lists that pair syntax nodes with names, so the name given
 * to a node can be found later by reference identity.
 */
using System.Collections.Generic;
using System.Xml;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	internal class QueryXMLCreatorParam
	{
		public XmlElement Element;

		private List<AstNodeBase> nodes = new List<AstNodeBase>();

		private List<string> names = new List<string>();

		public QueryXMLCreatorParam()
		{
		}

		public void AddNode(AstNodeBase node, string name)
		{
			nodes.Add(node);
			names.Add(name);
		}

		public string GetNodeName(AstNodeBase node)
		{
			for (int i = 0; i < nodes.Count; i++)
			{
				if (ReferenceEquals(node, nodes[i]))
				{
					return names[i];
				}
			}
			// An empty string means the node was never added.
			return "";
		}
	}
}
