/*
 * Turns a parsed SQL select statement into an XML tree by walking its syntax nodes with a visitor.
 * For each node, EnterIntoNode returns a QueryXMLCreatorParam that holds the element the node's
 * children attach to and the names the node gives particular children. A child's element name
 * comes from that map first and from its own default second. When the resolved name is empty, no
 * element is made and the parent's element is handed down, so the children land directly under the
 * parent. Created elements may carry used-object and used-column statistics and the node's SQL
 * text, rendered through the shared SQLBuilder.
 */
namespace CyviNix.SyveVio {
	using System.Collections;
	using System.Collections.Generic;
	using System.Data;
	using System.Xml;

	/// <summary>
	/// The visitor's own state is one XmlDocument and one SQLBuilder; all per-node context travels
	/// in the QueryXMLCreatorParam objects rather than in fields.
	/// </summary>
	internal class QueryXMLCreator: AstNodeVisitor {
		public XmlDocument Document
		{
			get
			{
				return _document; 
			}
			set
			{
				_document = value;
			}
		}
		#region Declarations

		private XmlDocument _document ;
		#endregion

		#region Properties

		/// <summary>
		/// Renders names and nodes back to SQL text via SimpleSQL for attribute and element values.
		/// </summary>
		public SQLBuilder SQLBuilder
		{
			get
			{
				return _sqlBuilder;
			}
		}
		private SQLBuilder _sqlBuilder ;

		#endregion

		/// <summary>
		/// Per-node context returned by EnterIntoNode: Node is the element that children attach to,
		/// and the two lists record which child gets which element name.
		/// </summary>
		internal class QueryXMLCreatorParam {
			public XmlElement Node ;
			/// <summary>
			/// _nodes and _names are parallel lists: index i pairs a child node with its name, so
			/// they must always grow together, as AddNodeName does.
			/// </summary>
			private List<AstNodeBase> _nodes = new List<AstNodeBase>();
			private List<string> _names = new List<string>();

			#region Methods
			public void AddNodeName(AstNodeBase node, string name) {
				_nodes.Add(node);
				_names.Add(name);
			}

			/// <summary>
			/// Linear search with ==, returning the name of the first matching entry, so a node
			/// registered twice keeps its earlier name. An unregistered node yields "", which
			/// CalcNodeName treats as "use the default".
			/// </summary>
			public string GetNodeName(AstNodeBase node) {
				for(int i = 0; i < _nodes.Count; i++) {
					if(node == _nodes[i]) {
						return _names[i];
					}
				}


				return "";
			}
			#endregion
		}

		///<summary>Creates a new instance of QueryXMLCreator class</summary>
		#region Constructor

		public QueryXMLCreator(XmlDocument document, SQLBuilder sqlBuilder) {
			this._document = document;
			this._sqlBuilder = sqlBuilder;
		}

		#endregion

		/// <summary>
		/// XML children are appended in visit order, so moving OrderBy to the end of the child list
		/// makes order_by_clause the last child element of a statement or subquery. Remove does
		/// nothing if OrderBy is absent from the list, and Add then still appends it.
		/// </summary>
		protected override ArrayList GetNodeChildren(AstNodeBase node, object nodeParam, AstNodeBase parent, object parentParam) {
			ArrayList result = base.GetNodeChildren(node, nodeParam, parent, parentParam);

			if((node is SQLSubSelectStatement) && (((SQLSubSelectStatement)node).OrderBy != null)) {
				result.Remove(((SQLSubSelectStatement)node).OrderBy);
				result.Add(((SQLSubSelectStatement)node).OrderBy);
			}

			return result;
		}



		/// <summary>
		/// Writes database, schema and name child elements, each only when that part is non-empty,
		/// so an unqualified name yields just a name element.
		/// </summary>
		void AddMetadataObjectNodes(XmlElement parent, MetadataObject metadataObject) {
			if(!Helpers.IsQualifiedNameEmpty(metadataObject.Database)) {
				Helpers.CreateNodeWithValueParent(this.Document, parent, "database", metadataObject.Database.SimpleSQL(this.SQLBuilder));
			}
			if(!metadataObject.Schema.IsEmpty()) {
				Helpers.CreateNodeWithValueParent(this.Document, parent, "schema", metadataObject.Schema.SimpleSQL(this.SQLBuilder));
			}
			if(!metadataObject.Name.IsEmpty()) {
				Helpers.CreateNodeWithValueParent(this.Document, parent, "name", metadataObject.Name.SimpleSQL(this.SQLBuilder));
			}
		}

		/// <summary>
		/// Resolved metadata gives the full name plus its part elements; without metadata only the
		/// raw name is written as object_name, with no part elements.
		/// </summary>
		private void AddUsedDatabaseObject(StatsObject statsObject, XmlElement parentINode) {
			XmlElement objectINode = Helpers.CreateNodeParent(this.Document, parentINode, "used_object");
			if(statsObject.MetadataObject != null) {
				objectINode.SetAttribute("object_name", statsObject.MetadataObject.FullName.SimpleSQL(this.SQLBuilder));
				AddMetadataObjectNodes(objectINode, statsObject.MetadataObject);
			} else {
				objectINode.SetAttribute("object_name", statsObject.Name.SimpleSQL(this.SQLBuilder));
			}
		}

		/// <summary>
		/// Wraps the entries of the node's UsedDatabaseObjects in one used_objects element; an
		/// empty list still produces an empty used_objects element.
		/// </summary>
		private void AddUsedDatabaseObjects(AstNodeBase node, XmlElement parentINode) {
			XmlElement iNode = Helpers.CreateNodeParent(this.Document, parentINode, "used_objects");

			for(int i = 0; i < node.UsedDatabaseObjects.Count; i++) {
				StatsObject statsObject = (StatsObject)node.UsedDatabaseObjects[i];
				AddUsedDatabaseObject(statsObject, iNode);
			}
		}

		/// <summary>
		/// Applies the same fallback as for objects, separately to the object and to the column:
		/// metadata gives resolved names and part elements, otherwise the raw ObjectName and Name
		/// are written.
		/// </summary>
		private void AddUsedDatabaseObjectColumn(StatsColumn statsColumn, XmlElement parentINode) {
			XmlElement columnINode = Helpers.CreateNodeParent(this.Document, parentINode, "used_column");
			if(statsColumn.MetadataObject != null) {
				columnINode.SetAttribute("object_name", statsColumn.MetadataObject.FullName.SimpleSQL(this.SQLBuilder));
				AddMetadataObjectNodes(columnINode, statsColumn.MetadataObject);
			} else {
				columnINode.SetAttribute("object_name", statsColumn.ObjectName.SimpleSQL(this.SQLBuilder));
			}
			if(statsColumn.MetadataField != null) {
				columnINode.SetAttribute("column_name", statsColumn.MetadataField.Name.SimpleSQL(this.SQLBuilder));

				if(!statsColumn.MetadataObject.Name.IsEmpty()) {
					Helpers.CreateNodeWithValueParent(this.Document, columnINode, "column", statsColumn.MetadataField.Name.SimpleSQL(this.SQLBuilder));
				}
			} else {
				columnINode.SetAttribute("column_name", statsColumn.Name.SimpleSQL(this.SQLBuilder));
			}
		}

		/// <summary>
		/// Like AddUsedDatabaseObjects, this emits used_columns even when the list is empty.
		/// </summary>
		private void AddUsedDatabaseObjectColumns(AstNodeBase node, XmlElement parentINode) {
			XmlElement iNode = Helpers.CreateNodeParent(this.Document, parentINode, "used_columns");

			for(int i = 0; i < node.UsedDatabaseObjectColumns.Count; i++) {
				StatsColumn statsColumn = (StatsColumn)node.UsedDatabaseObjectColumns[i];
				AddUsedDatabaseObjectColumn(statsColumn, iNode);
			}
		}

		/// <summary>
		/// The name the parent registered for this node wins, then the caller's default. Example:
		/// SQLSelectItems passes the default "", but a parent SQLSubQuerySelectExpression
		/// registered it as select_clause, so the result is select_clause. With no parent context,
		/// as at the root, only the default applies.
		/// </summary>
		private string CalcNodeName(AstNodeBase node, object parentParam, string nodeName) {
			string newNodeName;

			if(parentParam != null) {
				newNodeName = ((QueryXMLCreatorParam)parentParam).GetNodeName(node);
			} else {
				newNodeName = "";
			}

			if(string.IsNullOrEmpty(newNodeName)) {
				newNodeName = nodeName;
			}

			return newNodeName;
		}

		/// <summary>
		/// Builds the context for a node that may have children. The stats and sql flags only take
		/// effect when an element is actually created; a node that resolves to an empty name gets
		/// neither statistics nor an sql attribute.
		/// </summary>
		private QueryXMLCreatorParam CreateNewParamObj(AstNodeBase node, object parentParam, string nodeName, bool stats, bool sql) {
			string newNodeName = CalcNodeName(node, parentParam, nodeName);
			
			XmlElement newParamNode; 

			if(!string.IsNullOrEmpty(newNodeName)) {
				newParamNode = this.Document.CreateElement(newNodeName);
				// With no parent context the element becomes the document root, and XmlDocument
				// allows only one document element.
				if(parentParam != null) {
					((QueryXMLCreatorParam)parentParam).Node.AppendChild(newParamNode);
				} else {
					this.Document.AppendChild(newParamNode);
					const string CValue = "http://www.w3.org/2001/XMLSchema-instance";
					// Declares the xsi prefix for the XML Schema instance namespace, which the
					// following schema-location attribute belongs to.
					newParamNode.SetAttribute("xmlns:xsi", CValue);
					newParamNode.SetAttribute("noNamespaceSchemaLocation", CValue, "http://www.schemas.example/schemas/query.xsd");
				}

				if(stats) {
					AddUsedDatabaseObjects(node, newParamNode);
					AddUsedDatabaseObjectColumns(node, newParamNode);
				}

				if(sql) {
					newParamNode.SetAttribute("sql", ((AstNode)node).SimpleSQL(this.SQLBuilder));
				}				
			} else {
				// With an empty name the node has no element of its own and shares its parent's,
				// so its children are added under the parent.
				newParamNode =((QueryXMLCreatorParam)parentParam).Node;
			}
			
			// A fresh context is made each time: names the parent registered are not inherited,
			// only its element may be.
			return new QueryXMLCreatorParam() { 
				Node = newParamNode};
		}

		/// <summary>
		/// Leaf output for tokens, aliases and join kinds: one element whose text is the value. An
		/// empty resolved name means the value is not written and null is returned; callers discard
		/// the result either way.
		/// </summary>
		private XmlElement CreateNewNodeWithValue(AstNodeBase node, object parentParam, string nodeName, object nodeValue, bool sql) {
			XmlElement newNode;

			string newNodeName = CalcNodeName(node, parentParam, nodeName);
			if(!string.IsNullOrEmpty(newNodeName)) {
				newNode = this.Document.CreateElement(newNodeName);
				((QueryXMLCreatorParam)parentParam).Node.AppendChild(newNode);
				if(sql) {
					newNode.SetAttribute("sql", ((AstNode)node).SimpleSQL(this.SQLBuilder));
				}

				newNode.InnerText = Helpers.TransformNodeValue(nodeValue).ToString();
			} else {
				newNode = null;
			}
			return newNode;
		}

		/// <summary>
		/// Maps the four known join kind classes to lowercase words; any other class stops the
		/// whole conversion with a QueryBuilderException naming that class.
		/// </summary>
		private string JoinKindToString(SQLJoinKind joinKind) {
			string result;

			if(joinKind is SQLJoinKindCross) {
				result = "cross";
			} else if(joinKind is SQLJoinKindInner) {
				result = "inner";
			} else if(joinKind is SQLJoinKindLeft) {
				result = "left";
			} else if(joinKind is SQLJoinKindRight) {
				result = "right";
			} else {
				result = "";
				throw new QueryBuilderException("Don't know how to write the join class: " + joinKind.GetType().Name);
			}

			return result;
		}

		/// <summary>
		/// Chooses the element name, attributes and child names for each node kind. Branch order
		/// matters where types overlap: the SQLSubSelectStatement test comes first, and
		/// AstTokenIdentifier is tested before AstToken. Leaf kinds write their value directly and
		/// return null instead of a context.
		/// </summary>
		protected override object EnterIntoNode(AstNodeBase node, AstNodeBase parent, object parentParam) {
			QueryXMLCreatorParam newParam;

			// SUBSELECT STATEMENTS
			if(node is SQLSubSelectStatement) {
				// A node that is also an SQLSelectStatement defaults to statement, and any other
				// sub-select statement to subquery; either default yields to a name its parent
				// registered.
				if(node is SQLSelectStatement) {
					newParam = CreateNewParamObj(node, parentParam, "statement", true, true);
				} else {
					newParam = CreateNewParamObj(node, parentParam, "subquery", true, true);
				}
				if(((SQLSubSelectStatement)node).OrderBy != null) {
					newParam.AddNodeName(((SQLSubSelectStatement)node).OrderBy, "order_by_clause");
				}
			} else if(node is SQLSubQueryExpressions) {
				// A union group records statistics but no sql attribute, and union_operator
				// appears only when the operator is non-empty.
				newParam = CreateNewParamObj(node, parentParam, "union_group", true, false);
				XmlElement newNode = newParam.Node;
				if(!string.IsNullOrEmpty(((SQLSubQueryExpressions)node).UnionOperator)) {
					newNode.SetAttribute("union_operator", ((SQLSubQueryExpressions)node).UnionOperator);
				}
			} else if(node is SQLSubQuerySelectExpression) {
				newParam = CreateNewParamObj(node, parentParam, "union_subquery", true, true);
				XmlElement newNode = newParam.Node;
				if(!string.IsNullOrEmpty(((SQLSubQueryExpression)node).UnionOperator)) {
					newNode.SetAttribute("union_operator", ((SQLSubQueryExpression)node).UnionOperator);
				}
				// Each clause is registered only when present, so absent clauses produce no
				// element and present ones become select_clause, from_clause and so on instead of
				// using their own defaults.
				if(((SQLSubQuerySelectExpression)node).SelectItems != null) {
					newParam.AddNodeName(((SQLSubQuerySelectExpression)node).SelectItems, "select_clause");
				}
				if(((SQLSubQuerySelectExpression)node).From != null) {
					newParam.AddNodeName(((SQLSubQuerySelectExpression)node).From, "from_clause");
				}
				if(((SQLSubQuerySelectExpression)node).Where != null) {
					newParam.AddNodeName(((SQLSubQuerySelectExpression)node).Where, "where_clause");
				}
				if(((SQLSubQuerySelectExpression)node).GroupBy != null) {
					newParam.AddNodeName(((SQLSubQuerySelectExpression)node).GroupBy, "group_by_clause");
				}
				if(((SQLSubQuerySelectExpression)node).Having != null) {
					newParam.AddNodeName(((SQLSubQuerySelectExpression)node).Having, "having_clause");
				}
				if(((SQLSubQuerySelectExpression)node).OrderBy != null) {
					newParam.AddNodeName(((SQLSubQuerySelectExpression)node).OrderBy, "order_by_clause");
				}

			} else if(node is SQLSelectItems) {
				// The default "" means a select list with no registered name adds no wrapper, and
				// its items go straight into the parent element.
				newParam = CreateNewParamObj(node, parentParam, "", true, false);
			} else if(node is SQLSelectItem) {
				newParam = CreateNewParamObj(node, parentParam, "select_item", true, true);
				XmlElement newNode = newParam.Node;
				// The type attribute records the item kind: expression, all_object_columns for
				// SQLSelectItemAllTableColumns, and all_columns for every other select item.
				if(node is SQLSelectItemExpression) {
					newNode.SetAttribute("type", "expression");

					newParam.AddNodeName(((SQLSelectItemExpression)node).Expression, "expression");
					newParam.AddNodeName(((SQLSelectItemExpression)node).Alias, "expression_alias");
				} else if(node is SQLSelectItemAllTableColumns) {
					newNode.SetAttribute("type", "all_object_columns");
				} else {
					newNode.SetAttribute("type", "all_columns");
				}
			} else if(node is SQLExpressionItem) {
				// Expressions have no default name: one gets an element only when its parent
				// registered a name for it, such as expression or where_clause; otherwise its
				// children are written under the parent.
				newParam = CreateNewParamObj(node, parentParam, "", true, true);
				if(node is SQLExpressionLogicalCollection) {
					string exprName;

					if(node is SQLExpressionOr) {
						exprName = "or";
					} else if(node is SQLExpressionAnd) {
						exprName = "and";
					} else {
						exprName = "";
					}			
			
					// Each operand of an OR collection is named or, and each operand of an AND
					// collection and; other collection kinds register nothing, leaving operands to
					// their defaults.
					if(exprName != "") {
						for(int i = 0; i < ((SQLExpressionLogicalCollection)node).Count; i++) {
							newParam.AddNodeName(((SQLExpressionLogicalCollection)node)[i], exprName);
						}
					}
				} else if(node is SQLExpressionNot) {
					if(((SQLExpressionNot)node).LExpression != null) {
						newParam.AddNodeName(((SQLExpressionNot)node).LExpression, "not");	
					}
				} else if(node is SQLExpressionParameter) {
					if(((SQLExpressionParameter)node).Symbol != null) {
						newParam.AddNodeName(((SQLExpressionParameter)node).Symbol, "param_symbol");
					}
					if(((SQLExpressionParameter)node).Name != null) {
						newParam.AddNodeName(((SQLExpressionParameter)node).Name, "param_name");
					}
				}
			} else if(node is SQLAliasExpression) {
				// Aliases write text only when the parent registered a name for them, such as
				// expression_alias or object_alias; the null result means no context is built for
				// them.
				CreateNewNodeWithValue(node, parentParam, "", ((SQLAliasExpression)node).Alias.Token, false);
				newParam = null;
			} else if(node is SQLAliasObjectAlias) {
				CreateNewNodeWithValue(node, parentParam, "", ((SQLAliasObjectAlias)node).Alias.Token, false);
				newParam = null;
			} else if(node is SQLFromClause) {
				newParam = CreateNewParamObj(node, parentParam, "", false, false);
			} else if(node is SQLFromGroup) {
				newParam = CreateNewParamObj(node, parentParam, "from_group", false, false);
				if(((SQLFromGroup)node).JoinKind != null) {
					newParam.AddNodeName(((SQLFromGroup)node).JoinKind, "join_kind");
				}

				if(((SQLFromGroup)node).JoinOn != null) {
					newParam.AddNodeName(((SQLFromGroup)node).JoinOn, "join_expression");
				}
			} else if(node is SQLJoinKind) {
				// JoinKindToString runs before the name is resolved, so an unknown join kind
				// throws even when no element would be written.
				CreateNewNodeWithValue(node, parentParam, "", JoinKindToString((SQLJoinKind)node), false);
				newParam = null;
			} else if(node is SQLFromSource) {
				newParam = CreateNewParamObj(node, parentParam, "from_item", true, true);
				XmlElement newNode = newParam.Node;
				if(((SQLFromSource)node).JoinKind != null) {
					newParam.AddNodeName(((SQLFromSource)node).JoinKind, "join_kind");
				}
				if(((SQLFromSource)node).JoinOn != null) {
					newParam.AddNodeName(((SQLFromSource)node).JoinOn, "join_expression");
				}
				if(((SQLFromSource)node).Alias != null) {
					newParam.AddNodeName(((SQLFromSource)node).Alias, "object_alias");
				}

				// The type attribute tells object, derived_table and function sources apart. Only
				// an object source gets database, schema and name parts, and only when its
				// metadata was resolved.
				if(node is SQLFromObject) {
					newNode.SetAttribute("type", "object");
					if(((SQLFromObject)node).MetadataObject != null) {
						AddMetadataObjectNodes(newNode, ((SQLFromObject)node).MetadataObject);
					}
				} else if(node is SQLFromQuery) {
					newNode.SetAttribute("type", "derived_table");
					// The derived table's subquery is named derived_table, overriding its own
					// subquery default.
					newParam.AddNodeName(((SQLFromQuery)node).SubQuery, "derived_table");
				} else if(node is SQLFromFunction) {
					newNode.SetAttribute("type", "function");
				}
			} else if(node is SQLGroupByList) {
				// Each group-by entry is named group_by_item; the list itself gets an element only
				// if its parent named it, as group_by_clause.
				newParam = CreateNewParamObj(node, parentParam, "", true, true);
				for(int i = 0; i < ((SQLGroupByList)node).Count; i++) {
					newParam.AddNodeName(((SQLGroupByList)node)[i], "group_by_item");
				}
			} else if(node is SQLOrderByClause) {
				newParam = CreateNewParamObj(node, parentParam, "", true, true);
				for(int i = 0; i < ((SQLOrderByClause)node).Count; i++) {
					newParam.AddNodeName(((SQLOrderByClause)node)[i], "order_by_item");
				}
			} else if(node is SQLOrderByItem) {
				newParam = CreateNewParamObj(node, parentParam, "", true, true);
				if(((SQLOrderByItem)node).Expression != null) {
					newParam.AddNodeName(((SQLOrderByItem)node).Expression, "expression");
				}
				// Only descending order is marked; any other sort value leaves no sort_type
				// attribute.
				if(((SQLOrderByItem)node).Sort == SQLOrderByOrders.Desc) {
					newParam.Node.SetAttribute("sort_type", "desc");
				}
			} else if(node is SQLWithClause) {
				newParam = CreateNewParamObj(node, parentParam, "with_clause", false, false);
			} else if(node is SQLWithClauseItem) {
				newParam = CreateNewParamObj(node, parentParam, "with_item", true, true);
				// The name and subquery of a WITH item become with_name and with_subquery,
				// overriding the defaults those nodes would otherwise use.
				newParam.AddNodeName(((SQLWithClauseItem)node).Name, "with_name");
				newParam.AddNodeName(((SQLWithClauseItem)node).SubQuery, "with_subquery");
			} else if(node is AstTokenIdentifier) {
				CreateNewNodeWithValue(node, parentParam, "", ((AstTokenIdentifier)node).Token, false);
				newParam = null;
			} else if(node is AstToken) {
				CreateNewNodeWithValue(node, parentParam, "", ((AstToken)node).Token, false);
				newParam = null;
			} else if(node is SQLSubSelectStatement) {
				newParam = CreateNewParamObj(node, parentParam, "node", false, false);
			} else {
				// Unhandled node kinds add nothing of their own and pass the parent's element
				// through, so their children still appear one level up.
				newParam = new QueryXMLCreatorParam();
				newParam.Node = ((QueryXMLCreatorParam)parentParam).Node;
			}
			
			return newParam;
		}

		/// <summary>
		/// Entry point: a null parent context makes the statement's element the document root, so
		/// the document passed in must not already have a root element.
		/// </summary>
		public static void CreateQueryXML(SQLSelectStatement statement, SQLBuilder sqlBuilder, XmlDocument document) {
			QueryXMLCreator visitor = new QueryXMLCreator(document, sqlBuilder);
			visitor.Visit(statement, null);
		}
	}	
}
