/*
 * Serializes a parsed SQL syntax tree into an XmlDocument by walking it with the AstNodeVisitor
 * base. WriteAstToXml gathers AstStatistics for the tree, then visits it. EnterIntoNode runs for
 * each node and returns an ElementScope, and the code treats parentParam as the parent's scope. A
 * parent scope pre-registers some child nodes under element names with AddNode. A child looks its
 * own name up by reference in that scope and falls back to a default. When both are empty, the
 * child makes no element of its own: it writes into the parent's element, or writes nothing for
 * value nodes.
 */
using System;
using System.Xml;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

/// <summary>
/// Emits one XML element per named node. Statement, select, item, source and expression elements
/// also get a "text" attribute with the node's SQL and usedDatasources/usedColumns children from
/// the statistics.
/// </summary>
internal class SqlAstXmlWriter : AstNodeVisitor
{
	/// <summary>
	/// Target document. The root element is appended straight to it, so it should not already have
	/// a document element.
	/// </summary>
	private XmlDocument document;

	/// <summary>
	/// Renders nodes, names and qualified metadata names as SQL text for attributes.
	/// </summary>
	private SQLBuilder builder;

	/// <summary>
	/// Per-node usage data, indexed by node in WriteUsedDatasources and WriteUsedColumns.
	/// </summary>
	private AstStatistics statistics;

	public XmlDocument Document
	{
		get
		{
			return this.document;
		}
		set
		{
			this.document = value;
		}
	}

	public SQLBuilder Builder
	{
		get
		{
			return this.builder;
		}
	}

	public SqlAstXmlWriter(XmlDocument document, SQLBuilder builder, AstStatistics statistics)
	{
		this.document = document;
		this.builder = builder;
		this.statistics = statistics;
	}

	protected override System.Collections.ArrayList GetNodeChildren(AstNodeBase node, object nodeParam, AstNodeBase parent, object parentParam)
	{
		// Moves OrderBy to the end of a sub-select's child list so it is visited after every other
		// child. If OrderBy was not in the list, Remove does nothing and it is still appended.
		System.Collections.ArrayList arrayLists = base.GetNodeChildren(node, nodeParam, parent, parentParam);
		SQLSubSelectStatement sQLSubSelectStatement = node as SQLSubSelectStatement;
		if (sQLSubSelectStatement != null && sQLSubSelectStatement.OrderBy != null)
		{
			arrayLists.Remove(sQLSubSelectStatement.OrderBy);
			arrayLists.Add(sQLSubSelectStatement.OrderBy);
		}
		return arrayLists;
	}

	private void AddParentName(XmlElement element, MetadataObject metadataObject, MetadataType parentType, string nodeName)
	{
		// Walks up the metadata parents to the nearest item of parentType. The child element is
		// written only when such an ancestor exists, so missing levels produce no empty elements.
		MetadataItem parentByMetadataType = metadataObject.GetParentByMetadataType<MetadataItem>(parentType);
		if (parentByMetadataType != null)
		{
			Helpers.CreateNodeWithValueParent(this.Document, element, nodeName, parentByMetadataType.Name);
		}
	}

	private void WriteMetadataObjectName(XmlElement element, MetadataObject metadataObject)
	{
		// Name parts are written in server, catalog, schema, package order, then the object name.
		// For example, a table whose only qualifying parent is a schema gets just schema and
		// object children.
		this.AddParentName(element, metadataObject, MetadataType.Server, "server");
		this.AddParentName(element, metadataObject, MetadataType.Database, "catalog");
		this.AddParentName(element, metadataObject, MetadataType.Schema, "schema");
		this.AddParentName(element, metadataObject, MetadataType.Package, "package");
		Helpers.CreateNodeWithValueParent(this.Document, element, "object", metadataObject.Name);
		if (!string.IsNullOrEmpty(metadataObject.AltName))
		{
			Helpers.CreateNodeWithValueParent(this.Document, element, "altName", metadataObject.AltName);
		}
	}

	private void WriteDatasource(SQLFromSource datasource, XmlElement parentElement)
	{
		// The element is created before any checks, so a source with no metadata and no usable
		// name still leaves an empty datasource element.
		XmlElement xmlElement = Helpers.CreateNodeParent(this.Document, parentElement, "datasource");
		MetadataObject metadataObject = datasource.MetadataObject;
		if (metadataObject != null)
		{
			// With metadata, the name attribute is the qualified SQL name and the separate name
			// parts are also written.
			xmlElement.SetAttribute("name", metadataObject.GetQualifiedNameSQL(null, this.Builder));
			this.WriteMetadataObjectName(xmlElement, metadataObject);
			return;
		}
		SQLQualifiedName name = null;
		SQLFromObject sQLFromObject = datasource as SQLFromObject;
		// References to a CTE are skipped here, so they get no name attribute unless the source is
		// also a function.
		if (sQLFromObject != null && sQLFromObject.CTEObject == null)
		{
			name = sQLFromObject.Name;
		}
		SQLFromFunction sQLFromFunction = datasource as SQLFromFunction;
		if (sQLFromFunction != null)
		{
			name = sQLFromFunction.Name;
		}
		if (name != null)
		{
			xmlElement.SetAttribute("name", name.GetSQL(this.Builder));
		}
	}

	private void WriteUsedDatasources(AstStatistics astStatistics, AstNodeBase node, XmlElement parentElement)
	{
		XmlElement xmlElement = Helpers.CreateNodeParent(this.Document, parentElement, "usedDatasources");
		// The list for this node comes from the statistics built over the whole tree in
		// WriteAstToXml.
		foreach (SQLFromSource item in astStatistics.UsedDatasources[node])
		{
			this.WriteDatasource(item, xmlElement);
		}
	}

	private void WriteUsedColumn(SQLObjectColumn column, XmlElement parentElement)
	{
		// The usedColumn element is appended before the datasource check, so a column without a
		// datasource still yields an empty usedColumn element.
		XmlElement xmlElement = Helpers.CreateNodeParent(this.Document, parentElement, "usedColumn");
		SQLFromSource datasource = column.Datasource;
		if (datasource == null)
		{
			return;
		}
		MetadataObject metadataObject = datasource.MetadataObject;
		if (metadataObject != null)
		{
			xmlElement.SetAttribute("name", metadataObject.GetQualifiedNameSQL(null, this.Builder));
			this.WriteMetadataObjectName(xmlElement, metadataObject);
			// Resolves the column against the object's fields. On a match, fieldName is qualified
			// relative to the field's own object; otherwise it falls back to the column's SQL
			// text.
			MetadataField metadataField = metadataObject.FindItem<MetadataField>(column);
			if (metadataField == null)
			{
				xmlElement.SetAttribute("fieldName", column.GetSQL(this.Builder));
				return;
			}
			xmlElement.SetAttribute("fieldName", metadataField.GetQualifiedNameSQL(metadataField.Object, this.Builder));
			return;
		}
		SQLQualifiedName name = null;
		SQLFromObject sQLFromObject = datasource as SQLFromObject;
		if (sQLFromObject != null && sQLFromObject.CTEObject == null)
		{
			name = sQLFromObject.Name;
		}
		SQLFromFunction sQLFromFunction = datasource as SQLFromFunction;
		if (sQLFromFunction != null)
		{
			name = sQLFromFunction.Name;
		}
		// Without metadata, name and fieldName are set together, and only when a plain object or
		// function name is known.
		if (name != null)
		{
			xmlElement.SetAttribute("name", name.GetSQL(this.Builder));
			xmlElement.SetAttribute("fieldName", column.GetSQL(this.Builder));
		}
	}

	private void WriteUsedColumns(AstStatistics astStatistics, AstNodeBase node, XmlElement parentElement)
	{
		XmlElement xmlElement = Helpers.CreateNodeParent(this.Document, parentElement, "usedColumns");
		foreach (SQLObjectColumn item in astStatistics.UsedColumns[node])
		{
			this.WriteUsedColumn(item, xmlElement);
		}
	}

	private string GetElementName(AstNodeBase node, object parentScope, string defaultName)
	{
		// A name registered by the parent scope wins over defaultName. The result is empty only
		// when neither supplies one.
		string name = string.Empty;
		if (parentScope != null)
		{
			name = ((SqlAstXmlWriter.ElementScope)parentScope).GetText(node);
		}
		if (!string.IsNullOrEmpty(name))
		{
			return name;
		}
		return defaultName;
	}

	private SqlAstXmlWriter.ElementScope CreateScope(AstNodeBase node, object parentScope, string defaultName, bool writeStatistics, bool writeText)
	{
		string elementName = this.GetElementName(node, parentScope, defaultName);
		XmlElement xmlElement;
		// With no name, no element is created and the parent's element is reused. Statistics and
		// text are not written either, so such nodes leave no trace of their own. This path needs
		// a non-null parentScope.
		if (string.IsNullOrEmpty(elementName))
		{
			xmlElement = ((SqlAstXmlWriter.ElementScope)parentScope).Element;
			return new SqlAstXmlWriter.ElementScope()
			{
				Element = xmlElement
			};
		}
		xmlElement = this.Document.CreateElement(elementName);
		if (parentScope != null)
		{
			((SqlAstXmlWriter.ElementScope)parentScope).Element.AppendChild(xmlElement);
		}
		else
		{
			// A node without a parent scope becomes the document's root and carries the namespace
			// declarations, including the sq prefix.
			this.Document.AppendChild(xmlElement);
			string emptyNamespace = string.Empty;
			xmlElement.SetAttribute("xmlns", emptyNamespace);
			xmlElement.SetAttribute("xmlns:sq", emptyNamespace, "http://www.cyvinix.com/2012/11/SQLQuery");
		}
		// Statistics children are added before the text attribute is set, so they come first among
		// this element's children.
		if (writeStatistics)
		{
			this.WriteUsedDatasources(this.statistics, node, xmlElement);
			this.WriteUsedColumns(this.statistics, node, xmlElement);
		}
		if (writeText)
		{
			xmlElement.SetAttribute("text", ((AstNode)node).GetSQL(this.Builder));
		}
		return new SqlAstXmlWriter.ElementScope()
		{
			Element = xmlElement
		};
	}

	private XmlElement CreateValueElement(AstNodeBase node, object parentScope, string defaultName, object value, bool writeText)
	{
		// Returns null without writing anything when the parent registered no name and no default
		// is given. All callers pass an empty default, so only registered tokens are written.
		string elementName = this.GetElementName(node, parentScope, defaultName);
		if (string.IsNullOrEmpty(elementName))
		{
			return null;
		}
		// Unlike CreateScope there is no root case, so parentScope must be non-null here.
		XmlElement xmlElement = this.Document.CreateElement(elementName);
		((SqlAstXmlWriter.ElementScope)parentScope).Element.AppendChild(xmlElement);
		if (writeText)
		{
			xmlElement.SetAttribute("text", ((AstNode)node).GetSQL(this.Builder));
		}
		// The element's text is the node's value after Helpers.TransformNodeValue, turned into a
		// string.
		xmlElement.InnerText = Helpers.TransformNodeValue(value).ToString();
		return xmlElement;
	}

	private string GetJoinKindName(SQLJoinKind joinKind)
	{
		// Maps each known join kind subclass to a lowercase word. Any other kind throws
		// QueryBuilderException with the type name.
		if (joinKind is SQLJoinKindCross)
		{
			return "cross";
		}
		if (joinKind is SQLJoinKindInner)
		{
			return "inner";
		}
		if (joinKind is SQLJoinKindLeft)
		{
			return "left";
		}
		if (joinKind is SQLJoinKindRight)
		{
			return "right";
		}
		if (joinKind is SQLJoinKindFull)
		{
			return "full";
		}
		else
		{
			throw new QueryBuilderException(string.Concat("Unknown SQL join kind: ", joinKind.GetType().Name));
		}
	}

	protected override object EnterIntoNode(AstNodeBase node, AstNodeBase parent, object parentParam)
	{
		SqlAstXmlWriter.ElementScope item;
		XmlElement xmlElement;
		// The order of the type tests decides which branch a node takes. For instance, identifiers
		// are tested before the general AstToken case.
		SQLSubSelectStatement sQLSubSelectStatement = node as SQLSubSelectStatement;
		if (sQLSubSelectStatement != null)
		{
			// A full select statement becomes "root" and other sub-selects become "sql". Both
			// register OrderBy so it appears as an orderBy element after the other children.
			SQLSelectStatement sQLSelectStatement = node as SQLSelectStatement;
			if (sQLSelectStatement != null)
			{
				item = this.CreateScope(node, parentParam, "root", true, true);
			}
			else
			{
				item = this.CreateScope(node, parentParam, "sql", true, true);
			}
			if (sQLSubSelectStatement.OrderBy != null)
			{
				item.AddNode(sQLSubSelectStatement.OrderBy, "orderBy");
			}
		}
		else if (node is SQLSubQueryExpressions)
		{
			// Set-operation containers carry the union operator as an attribute and get no text
			// attribute.
			item = this.CreateScope(node, parentParam, "expressions", true, false);
			xmlElement = item.Element;
			if (!string.IsNullOrEmpty(((SQLSubQueryExpressions)node).UnionOperator))
			{
				xmlElement.SetAttribute("operator", ((SQLSubQueryExpressions)node).UnionOperator);
			}
		}
		else if (node is SQLSubQuerySelectExpression)
		{
			item = this.CreateScope(node, parentParam, "select", true, true);
			xmlElement = item.Element;
			if (!string.IsNullOrEmpty(((SQLSubQueryExpression)node).UnionOperator))
			{
				xmlElement.SetAttribute("operator", ((SQLSubQueryExpression)node).UnionOperator);
			}
			// Each present clause is registered so its child element is named after the clause;
			// absent clauses produce no element.
			if (((SQLSubQuerySelectExpression)node).SelectItems != null)
			{
				item.AddNode(((SQLSubQuerySelectExpression)node).SelectItems, "selectItems");
			}
			if (((SQLSubQuerySelectExpression)node).From != null)
			{
				item.AddNode(((SQLSubQuerySelectExpression)node).From, "from");
			}
			if (((SQLSubQuerySelectExpression)node).Where != null)
			{
				item.AddNode(((SQLSubQuerySelectExpression)node).Where, "where");
			}
			if (((SQLSubQuerySelectExpression)node).GroupBy != null)
			{
				item.AddNode(((SQLSubQuerySelectExpression)node).GroupBy, "groupBy");
			}
			if (((SQLSubQuerySelectExpression)node).Having != null)
			{
				item.AddNode(((SQLSubQuerySelectExpression)node).Having, "having");
			}
			if (((SQLSubQuerySelectExpression)node).OrderBy != null)
			{
				item.AddNode(((SQLSubQuerySelectExpression)node).OrderBy, "orderBy");
			}
		}
		else if (node is SQLSelectItems)
		{
			// Select items get no default name. They become a "selectItems" element only because
			// the select registers them; otherwise they merge into the parent element.
			item = this.CreateScope(node, parentParam, "", true, false);
		}
		else if (node is SQLSelectItem)
		{
			item = this.CreateScope(node, parentParam, "item", true, true);
			xmlElement = item.Element;
			// The type attribute tells expression items from the star forms. Only expression items
			// register their expression and alias children.
			if (node is SQLSelectItemExpression)
			{
				xmlElement.SetAttribute("type", "expression");
				item.AddNode(((SQLSelectItemExpression)node).Expression, "expression");
				item.AddNode(((SQLSelectItemExpression)node).Alias, "alias");
			}
			else if (node is SQLSelectItemAllTableColumns)
			{
				xmlElement.SetAttribute("type", "allTableColumns");
			}
			else
			{
				xmlElement.SetAttribute("type", "allColumns");
			}
		}
		else if (node is SQLExpressionItem)
		{
			// Expressions have no default name, so an expression not registered by its parent adds
			// nothing and its children land in its parent's element.
			item = this.CreateScope(node, parentParam, "", true, true);
			SQLExpressionLogicalCollection sQLExpressionLogicalCollection = node as SQLExpressionLogicalCollection;
			if (sQLExpressionLogicalCollection != null)
			{
				string childName = "";
				if (node is SQLExpressionOr)
				{
					childName = "or";
				}
				else if (node is SQLExpressionAnd)
				{
					childName = "and";
				}
				if (childName != "")
				{
					// Every operand gets the operator as its element name. For example, a OR b OR
					// c writes three sibling "or" elements, each holding one operand.
					for (int i = 0; i < sQLExpressionLogicalCollection.Count; i++)
					{
						item.AddNode(sQLExpressionLogicalCollection[i], childName);
					}
				}
			}
			else if (node is SQLExpressionNot)
			{
				SQLExpressionNot notExpression = (SQLExpressionNot)node;
				if (notExpression.LExpression != null)
				{
					item.AddNode(notExpression.LExpression, "not");
				}
			}
			else if (node is SQLExpressionParameter)
			{
				SQLExpressionParameter sQLExpressionParameter = (SQLExpressionParameter)node;
				if (sQLExpressionParameter.Symbol != null)
				{
					item.AddNode(sQLExpressionParameter.Symbol, "symbol");
				}
				if (sQLExpressionParameter.Name != null)
				{
					item.AddNode(sQLExpressionParameter.Name, "name");
				}
			}
		}
		else if (node is SQLAliasExpression)
		{
			SQLAliasExpression token = (SQLAliasExpression)node;
			// Alias nodes become leaf value elements holding the alias token. The null scope marks
			// that no element was opened for children.
			this.CreateValueElement(node, parentParam, "", token.Alias.Token, false);
			item = null;
		}
		else if (node is SQLAliasObjectAlias)
		{
			SQLAliasObjectAlias sQLAliasObjectAlias = (SQLAliasObjectAlias)node;
			this.CreateValueElement(node, parentParam, "", sQLAliasObjectAlias.Alias.Token, false);
			item = null;
		}
		else if (node is SQLFromClause)
		{
			// A from clause is named only by registration ("from" from the select) and writes no
			// statistics or text.
			item = this.CreateScope(node, parentParam, "", false, false);
		}
		else if (node is SQLFromGroup)
		{
			// Join groups register their join kind and condition so they are written as joinKind
			// and joinOn children.
			item = this.CreateScope(node, parentParam, "group", false, false);
			xmlElement = item.Element;
			SQLFromGroup sQLFromGroup = (SQLFromGroup)node;
			if (sQLFromGroup.JoinKind != null)
			{
				item.AddNode(sQLFromGroup.JoinKind, "joinKind");
			}
			if (sQLFromGroup.JoinOn != null)
			{
				item.AddNode(sQLFromGroup.JoinOn, "joinOn");
			}
		}
		else if (node is SQLJoinKind)
		{
			SQLJoinKind sQLJoinKind = (SQLJoinKind)node;
			// The join kind's element holds the word from GetJoinKindName, such as "left".
			this.CreateValueElement(node, parentParam, "", this.GetJoinKindName(sQLJoinKind), false);
			item = null;
		}
		else if (node is SQLFromSource)
		{
			item = this.CreateScope(node, parentParam, "source", true, true);
			SQLFromSource sQLFromSource = (SQLFromSource)node;
			xmlElement = item.Element;
			if (sQLFromSource.JoinKind != null)
			{
				item.AddNode(sQLFromSource.JoinKind, "joinKind");
			}
			if (sQLFromSource.JoinOn != null)
			{
				item.AddNode(sQLFromSource.JoinOn, "joinOn");
			}
			if (sQLFromSource.Alias != null)
			{
				item.AddNode(sQLFromSource.Alias, "alias");
			}
			// The metadata name parts go directly into the source element, next to its statistics.
			if (sQLFromSource.MetadataObject != null)
			{
				this.WriteMetadataObjectName(xmlElement, sQLFromSource.MetadataObject);
			}
			// The type attribute is set by separate checks, so a node matching several of these
			// classes keeps the last value assigned.
			if (node is SQLFromObject)
			{
				xmlElement.SetAttribute("type", "object");
			}
			SQLFromQuery sQLFromQuery = node as SQLFromQuery;
			if (sQLFromQuery != null)
			{
				xmlElement.SetAttribute("type", "query");
				item.AddNode(sQLFromQuery.SubQuery, "query");
			}
			if (node is SQLFromFunction)
			{
				xmlElement.SetAttribute("type", "function");
			}
		}
		else if (node is SQLGroupByList)
		{
			item = this.CreateScope(node, parentParam, "", true, true);
			SQLGroupByList sQLGroupByList = (SQLGroupByList)node;
			// Each grouping expression is registered as a groupItem child, in list order.
			for (int j = 0; j < sQLGroupByList.Count; j++)
			{
				item.AddNode(sQLGroupByList[j], "groupItem");
			}
		}
		else if (node is SQLOrderByClause)
		{
			item = this.CreateScope(node, parentParam, "", true, true);
			SQLOrderByClause sQLOrderByClause = (SQLOrderByClause)node;
			for (int k = 0; k < sQLOrderByClause.Count; k++)
			{
				item.AddNode(sQLOrderByClause[k], "orderItem");
			}
		}
		else if (node is SQLOrderByItem)
		{
			item = this.CreateScope(node, parentParam, "", true, true);
			SQLOrderByItem sQLOrderByItem = (SQLOrderByItem)node;
			if (sQLOrderByItem.Expression != null)
			{
				item.AddNode(sQLOrderByItem.Expression, "expression");
			}
			// Only descending order is marked; no sort attribute means ascending or default order.
			if (sQLOrderByItem.Sort == SQLOrderByOrders.Desc)
			{
				item.Element.SetAttribute("sort", "desc");
			}
		}
		else if (node is SQLWithClause)
		{
			item = this.CreateScope(node, parentParam, "with", false, false);
		}
		else if (node is SQLWithClauseItem)
		{
			// Each CTE registers its name as "identifier" and its query as "subQuery".
			item = this.CreateScope(node, parentParam, "cte", true, true);
			SQLWithClauseItem sQLWithClauseItem = (SQLWithClauseItem)node;
			item.AddNode(sQLWithClauseItem.Name, "identifier");
			item.AddNode(sQLWithClauseItem.SubQuery, "subQuery");
		}
		else if (node is AstTokenIdentifier)
		{
			AstTokenIdentifier token1 = (AstTokenIdentifier)node;
			this.CreateValueElement(node, parentParam, "", token1.Token, false);
			item = null;
		}
		else if (!(node is AstToken))
		{
			// Other non-token nodes open no element. They pass on the parent's element in a fresh,
			// empty scope, so names the parent registered are not visible to this node's children.
			item = new SqlAstXmlWriter.ElementScope();
			item.Element = ((SqlAstXmlWriter.ElementScope)parentParam).Element;
		}
		else
		{
			// Remaining tokens are written as value elements only when the parent registered them.
			this.CreateValueElement(node, parentParam, "", ((AstToken)node).Token, false);
			item = null;
		}
		return item;
	}

	public static void WriteAstToXml(AstNode node, SQLBuilder builder, XmlDocument document)
	{
		// The statistics are disposed once the visit ends, so they exist only while the XML is
		// written.
		using (AstStatistics astStatistic = new AstStatistics(node))
		{
			(new SqlAstXmlWriter(document, builder, astStatistic)).Visit(node, null);
		}
	}

	/// <summary>
	/// Holds the element a node writes into, plus the names its children should use.
	/// </summary>
	internal class ElementScope
	{
		public XmlElement Element;

		/// <summary>
		/// Kept parallel with names: index i of each list describes one registration.
		/// </summary>
		private readonly System.Collections.Generic.List<AstNodeBase> nodes = new System.Collections.Generic.List<AstNodeBase>();

		private readonly System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();

		public ElementScope()
		{
		}

		public void AddNode(AstNodeBase node, string name)
		{
			this.nodes.Add(node);
			this.names.Add(name);
		}

		public string GetText(AstNodeBase node)
		{
			for (int i = 0; i < this.nodes.Count; i++)
			{
				// Matching is by reference, so an equal but distinct node is not found. With
				// duplicate registrations, the first name wins.
				if (object.ReferenceEquals(node, this.nodes[i]))
				{
					return this.names[i];
				}
			}
			// An empty result makes GetElementName fall back to the default name.
			return string.Empty;
		}
	}
}
}
