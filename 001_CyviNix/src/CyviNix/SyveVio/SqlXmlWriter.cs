/*
 * Builds an XML description of a parsed SELECT statement by walking its syntax tree with the
 * AstNodeVisitor machinery, starting from Generate. For each node, EnterIntoNode does one of three
 * things: it opens a new element under the parent's element, reuses the parent's element when no
 * name applies, or writes a leaf element holding a token value. Element names come from the
 * parent: a parent's XmlBuildContext registers child nodes under role names such as "Where" or
 * "Alias", and GetElementName looks those up when the child is entered, falling back to a per-type
 * default. The first element created without a parent context becomes the document root, and an
 * XML declaration is placed before it.
 */
using System.Xml;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using CyviNix.SyveVio;

// ReSharper disable once CheckNamespace
namespace CyviNix.SyveVio
{
    internal class SqlXmlWriter : AstNodeVisitor
    {

        /// <summary>
        /// Target document that every element is created in and appended to; it can be swapped
        /// through the setter between walks.
        /// </summary>
        private XmlDocument document;
        public XmlDocument Document
        {
            get => document;
            set => document = value;
        }

        /// <summary>
        /// Used only to render nodes and names back to SQL text via SimpleSQL for the "node",
        /// "name" and "column" attributes and the name parts.
        /// </summary>
        private SQLBuilder builder;
        public SQLBuilder Builder => builder;

        public SqlXmlWriter(XmlDocument xDoc, SQLBuilder sqb)
        {
            document = xDoc;
            builder = sqb;
        }

        /// <summary>
        /// Moves a subquery's ORDER BY clause to the end of its child list, so its element is
        /// appended after the query body's elements. ArrayList.Remove does nothing when the item is
        /// absent, so the Add still appends the clause in that case.
        /// </summary>
        protected override ArrayList GetNodeChildren(AstNodeBase node, object nodeParam, AstNodeBase parent, object parentParam)
        {
            var result = base.GetNodeChildren(node, nodeParam, parent, parentParam);

            if (node is SQLSubSelectStatement subquery && subquery.OrderBy != null)
            {
                result.Remove(subquery.OrderBy);
                result.Add(subquery.OrderBy);
            }

            return result;
        }

        /// <summary>
        /// Writes DB, Owner and Table child elements, one for each non-empty part of the object's
        /// qualified name. For example, a name with a schema and a table but no database yields
        /// only Owner and Table.
        /// </summary>
        private void AddObjectNameNodes(XmlElement element, MetadataObject metadataObject)
        {
            var objectNameBlank = Helpers.IsQualifiedNameEmpty(metadataObject.Database);

            if (!objectNameBlank)
            {
                var xmlElement = Helpers.CreateNodeWithValueParent(Document, element, "DB", metadataObject.Database.SimpleSQL(Builder));
            }

            if (!metadataObject.Schema.IsEmpty())
            {
                Helpers.CreateNodeWithValueParent(Document, element, "Owner", metadataObject.Schema.SimpleSQL(Builder));
            }

            if (!metadataObject.Name.IsEmpty())
            {
                Helpers.CreateNodeWithValueParent(Document, element, "Table", metadataObject.Name.SimpleSQL(Builder));
            }
        }

        /// <summary>
        /// Adds one Usage element. A resolved metadata object gives its full name as the "name"
        /// attribute plus the split name parts. An unresolved object gets only its raw name, and
        /// the early return keeps the two forms apart.
        /// </summary>
        private void AddUsage(StatsObject statsObject, XmlElement parent)
        {
            var xmlNode = Helpers.CreateNodeParent(Document, parent, "Usage");
            if (statsObject.MetadataObject != null)
            {
                ((XmlElement)xmlNode).SetAttribute("name", statsObject.MetadataObject.FullName.SimpleSQL(Builder));
                AddObjectNameNodes((XmlElement)xmlNode, statsObject.MetadataObject);
                return;
            }
            ((XmlElement)xmlNode).SetAttribute("name", statsObject.Name.SimpleSQL(Builder));
        }

        /// <summary>
        /// Collects the node's used database objects under a single Usages element. The element is
        /// still created when the list is empty.
        /// </summary>
        private void AddUsages(AstNodeBase node, XmlElement parent)
        {
            var xmlNode = Helpers.CreateNodeParent(Document, parent, "Usages");
            XmlElement usagesElement = (XmlElement)xmlNode;

            for (var i = 0; i < node.UsedDatabaseObjects.Count; i++)
            {
                var statsObject = node.UsedDatabaseObjects[i];

                AddUsage(statsObject, usagesElement);
            }
        }

        /// <summary>
        /// Adds one Column element. The "name" attribute describes the owning object, taken from
        /// metadata when it is resolved and from the raw object name otherwise. The "column"
        /// attribute describes the field the same way.
        /// </summary>
        private void AddColumn(StatsColumn statsColumn, XmlElement parent)
        {
            var xmlNode = Helpers.CreateNodeParent(Document, parent, "Column");

            if (statsColumn.MetadataObject != null)
            {
                ((XmlElement)xmlNode).SetAttribute("name", statsColumn.MetadataObject.FullName.SimpleSQL(Builder));
                AddObjectNameNodes((XmlElement)xmlNode, statsColumn.MetadataObject);
            }
            else
            {
                ((XmlElement)xmlNode).SetAttribute("name", statsColumn.ObjectName.SimpleSQL(Builder));
            }

            if (statsColumn.MetadataField != null)
            {
                ((XmlElement)xmlNode).SetAttribute("column", statsColumn.MetadataField.Name.SimpleSQL(Builder));
                // The ColumnName child is written only when both the field is resolved and the
                // owning object has a non-empty name.
                if (!statsColumn.MetadataObject.Name.IsEmpty())
                {
                    Helpers.CreateNodeWithValueParent(Document, (XmlElement)xmlNode, "ColumnName", statsColumn.MetadataField.Name.SimpleSQL(Builder));
                }
            }
            else
            {
                ((XmlElement)xmlNode).SetAttribute("column", statsColumn.Name.SimpleSQL(Builder));
            }
        }

        /// <summary>
        /// Collects the node's used columns under a single Columns element, created even when the
        /// list is empty.
        /// </summary>
        private void AddColumns(AstNodeBase node, XmlElement parent)
        {
            var xmlNode = Helpers.CreateNodeParent(Document, parent, "Columns");
            XmlElement columnsElement = (XmlElement)xmlNode;

            for (var i = 0; i < node.UsedDatabaseObjectColumns.Count; i++)
            {
                var statsColumn = node.UsedDatabaseObjectColumns[i];

                AddColumn(statsColumn, columnsElement);
            }
        }

        /// <summary>
        /// Resolves the element name for a node. A role the parent context registered for this
        /// exact node wins, otherwise the default is used. Example: a WHERE expression registered
        /// as "Where" becomes a "Where" element, while an unregistered expression with an empty
        /// default yields an empty name.
        /// </summary>
        private string GetElementName(AstNodeBase node, object context, string defaultName)
        {
            var name = context != null ? ((XmlBuildContext)context).GetValueFor(node) : string.Empty;
            return string.IsNullOrEmpty(name) ? defaultName : name;
        }

        /// <summary>
        /// Returns the context that the node's children are entered with. An empty resolved name
        /// means no element is created and the parent's element is reused, so that parentParam must
        /// then be non-null. Otherwise a new element is appended under the parent element, or to
        /// the document when there is no parent.
        /// </summary>
        private XmlBuildContext CreateContext(AstNodeBase node, object parentParam, string defaultName, bool addStatistics, bool addNodeSql)
        {
            var text = GetElementName(node, parentParam, defaultName);

            XmlElement xmlElement;
            if (string.IsNullOrEmpty(text))
            {
                xmlElement = ((XmlBuildContext)parentParam).Element;
            }
            else
            {
                xmlElement = Document.CreateElement(text);

                if (parentParam == null)
                {
                    Document.AppendChild(xmlElement);

                    // The declaration is inserted only when the first child is not already one, so
                    // only one XmlDeclaration is placed at the front.
                    if (!(Document.FirstChild is XmlDeclaration))
                        Document.InsertBefore(Document.CreateXmlDeclaration("1.0", "utf-8", null), Document.FirstChild);
                }
                else
                {
                    ((XmlBuildContext)parentParam).Element.AppendChild(xmlElement);
                }

                // Statistics are appended as soon as the element exists, before any child is
                // entered, so Usages and Columns come before the child elements in document order.
                if (addStatistics)
                {
                    AddUsages(node, xmlElement);
                    AddColumns(node, xmlElement);
                }

                if (addNodeSql)
                {
                    xmlElement.SetAttribute("node", ((AstNode)node).SimpleSQL(Builder));
                }
            }

            return new XmlBuildContext
            {
                Element = xmlElement
            };
        }

        /// <summary>
        /// Writes a leaf element whose text is the transformed value. It returns null without
        /// writing anything when no name resolves, which happens when a token was not registered by
        /// its parent and its default is empty.
        /// </summary>
        private XmlElement CreateValueElement(AstNodeBase node, object parentParam, string defaultName, object value, bool addNodeSql)
        {
            var text = GetElementName(node, parentParam, defaultName);
            XmlElement result;

            if (string.IsNullOrEmpty(text))
            {
                result = null;
            }
            else
            {
                var xmlElement = Document.CreateElement(text);
                ((XmlBuildContext)parentParam).Element.AppendChild(xmlElement);
                if (addNodeSql)
                {
                    xmlElement.SetAttribute("node", ((AstNode)node).SimpleSQL(Builder));
                }
                xmlElement.InnerText = Helpers.TransformNodeValue(value).ToString();
                result = xmlElement;
            }

            return result;
        }

        /// <summary>
        /// Maps each supported join kind to the word written in the Kind element. Any other kind
        /// throws QueryBuilderException naming the runtime type.
        /// </summary>
        private string GetJoinKindName(SQLJoinKind joinKind)
        {
            switch (joinKind)
            {
                case SQLJoinKindCross _:
                    return "Cross";
                case SQLJoinKindInner _:
                    return "Inner";
                case SQLJoinKindLeft _:
                    return "Left";
                case SQLJoinKindRight _:
                    return "Right";
                case SQLJoinKindFull _:
                    return "Full";
                default:
                    throw new QueryBuilderException("Unsupported join type: " + joinKind.GetType().Name);
            }
        }

        /// <summary>
        /// Called on entry to each node. The XmlBuildContext returned here is what the node's
        /// children receive as parentParam, which is how the AddChild registrations below reach
        /// GetElementName. Case order matters because a node takes the first type pattern it
        /// matches.
        /// </summary>
        protected override object EnterIntoNode(AstNodeBase node, AstNodeBase parent, object parentParam)
        {
            XmlBuildContext result;
            switch (node)
            {
                // The top-level statement is named "Select" and nested ones "Subquery". The ORDER
                // BY clause is registered so it gets an "OrderBy" element, and GetNodeChildren
                // places that element last.
                case SQLSubSelectStatement _:
                    result = node is SQLSelectStatement
                        ? CreateContext(node, parentParam, "Select", true, true)
                        : CreateContext(node, parentParam, "Subquery", true, true);
                    if (((SQLSubSelectStatement)node).OrderBy != null)
                    {
                        result.AddChild(((SQLSubSelectStatement)node).OrderBy, "OrderBy");
                    }
                    break;
                case SQLSubQueryExpressions _:
                    result = CreateContext(node, parentParam, "Expressions", true, false);
                    // The union operator is recorded only when it is non-empty, so the first or
                    // only query part carries no "union" attribute.
                    if (!string.IsNullOrEmpty(((SQLSubQueryExpressions)node).UnionOperator))
                    {
                        result.Element.SetAttribute("union", ((SQLSubQueryExpressions)node).UnionOperator);
                    }
                    break;
                case SQLSubQuerySelectExpression _:
                    result = CreateContext(node, parentParam, "Select", true, true);
                    if (!string.IsNullOrEmpty(((SQLSubQuerySelectExpression)node).UnionOperator))
                    {
                        result.Element.SetAttribute("union", ((SQLSubQuerySelectExpression)node).UnionOperator);
                    }
                    // Each clause is registered only when present, so an absent clause produces no
                    // element. Clauses with an empty default name, such as SQLSelectItems, depend
                    // on this registration to get a name at all.
                    if (((SQLSubQuerySelectExpression)node).SelectItems != null)
                    {
                        result.AddChild(((SQLSubQuerySelectExpression)node).SelectItems, "SelectItems");
                    }
                    if (((SQLSubQuerySelectExpression)node).From != null)
                    {
                        result.AddChild(((SQLSubQuerySelectExpression)node).From, "FromSource");
                    }
                    if (((SQLSubQuerySelectExpression)node).Where != null)
                    {
                        result.AddChild(((SQLSubQuerySelectExpression)node).Where, "Where");
                    }
                    if (((SQLSubQuerySelectExpression)node).GroupBy != null)
                    {
                        result.AddChild(((SQLSubQuerySelectExpression)node).GroupBy, "GroupBy");
                    }
                    if (((SQLSubQuerySelectExpression)node).Having != null)
                    {
                        result.AddChild(((SQLSubQuerySelectExpression)node).Having, "Having");
                    }
                    if (((SQLSubQuerySelectExpression)node).OrderBy != null)
                    {
                        result.AddChild(((SQLSubQuerySelectExpression)node).OrderBy, "OrderBy");
                    }
                    break;
                case SQLSelectItems _:
                    // The empty default means an unregistered list shares its parent's element, so
                    // its items attach directly to it.
                    result = CreateContext(node, parentParam, string.Empty, true, false);
                    break;
                case SQLSelectItem _:
                    result = CreateContext(node, parentParam, "Item", true, true);
                    XmlElement itemElement = result.Element;

                    switch (node)
                    {
                        // Only expression items register children; Expression and Alias become
                        // named child elements. The two other item types are marked only through
                        // the "type" attribute.
                        case SQLSelectItemExpression selectItemExpression:
                            itemElement.SetAttribute("type", "Expression");
                            result.AddChild(selectItemExpression.Expression, "Expression");

                            result.AddChild(selectItemExpression.Alias, "Alias");
                            break;
                        case SQLSelectItemAllTableColumns _:
                            itemElement.SetAttribute("type", "AllColumns");
                            break;
                        default:
                            itemElement.SetAttribute("type", "AllFromSource");
                            break;
                    }
                    break;
                case SQLExpressionItem _:

                    // Expressions have no default name, so they get their own element only when
                    // the parent registered a role for them, such as "Where" or "Expression".
                    // Otherwise they share the parent's element.
                    result = CreateContext(node, parentParam, string.Empty, true, true);
                    switch (node)
                    {
                        // Each operand of an OR or AND collection is registered under the
                        // operator's name. For example, a OR b OR c gives three "Or" elements
                        // under the expression's element. Other logical collections register
                        // nothing, so their operands fall back to their own defaults.
                        case SQLExpressionLogicalCollection _:
                        {
                            string logicalOperatorName;

                            switch (node)
                            {
                                case SQLExpressionOr _:
                                    logicalOperatorName = "Or";
                                    break;
                                case SQLExpressionAnd _:
                                    logicalOperatorName = "And";
                                    break;
                                default:
                                    logicalOperatorName = "";
                                    break;
                            }
                            
                            if (logicalOperatorName != "") 
                                for (var i = 00; i < ((SQLExpressionLogicalCollection)node).Count; i++)
                                    result.AddChild(((SQLExpressionLogicalCollection)node)[i], logicalOperatorName);
                            break;
                        }
                        case SQLExpressionNot _:
                        {
                            if (((SQLExpressionNot)node).LExpression != null)
                            {
                                result.AddChild(((SQLExpressionNot)node).LExpression, "LExpression");
                            }

                            break;
                        }
                        case SQLExpressionParameter _:
                        {
                            // A parameter's symbol and name token are registered separately,
                            // giving Symbol and Token leaf elements.
                            if (((SQLExpressionParameter)node).Symbol != null)
                            {
                                result.AddChild(((SQLExpressionParameter)node).Symbol, "Symbol");
                            }

                            if (((SQLExpressionParameter)node).Name != null)
                            {
                                result.AddChild(((SQLExpressionParameter)node).Name, "Token");
                            }

                            break;
                        }
                    }

                    break;
                case SQLAliasExpression _:
                    // Aliases and tokens end as text leaves. Null is returned, so no context is
                    // returned for anything below the value element.
                    CreateValueElement(node, parentParam, string.Empty, ((SQLAliasExpression)node).Alias.Token, false);
                    result = null;
                    break;
                case SQLAliasObjectAlias _:
                    CreateValueElement(node, parentParam, string.Empty, ((SQLAliasObjectAlias)node).Alias.Token, false);
                    result = null;
                    break;
                case SQLFromClause _:
                    // The FROM clause itself never gets an element name of its own. When its
                    // parent has not registered it, its groups and sources attach to the parent's
                    // element.
                    result = CreateContext(node, parentParam, string.Empty, false, false);
                    break;
                case SQLFromGroup _:
                    result = CreateContext(node, parentParam, "From", false, false);
                    // Join kind and ON condition are registered so they become Kind and JoinOn
                    // elements inside the group.
                    if (((SQLFromGroup)node).JoinKind != null)
                    {
                        result.AddChild(((SQLFromGroup)node).JoinKind, "Kind");
                    }

                    if (((SQLFromGroup)node).JoinOn != null)
                    {
                        result.AddChild(((SQLFromGroup)node).JoinOn, "JoinOn");
                    }

                    break;
                case SQLJoinKind _:
                    CreateValueElement(node, parentParam, string.Empty, GetJoinKindName((SQLJoinKind)node), false);
                    result = null;
                    break;
                case SQLFromSource _:
                    // The "type" attribute distinguishes tables, subqueries and functions. Tables
                    // also get the DB, Owner and Table name parts when metadata is resolved, and a
                    // subquery source registers its inner query as "Subquery".
                    result = CreateContext(node, parentParam, "FromSource", true, true);
                    var sourceElement = result.Element;

                    if (((SQLFromSource)node).JoinKind != null)
                    {
                        result.AddChild(((SQLFromSource)node).JoinKind, "Kind");
                    }

                    if (((SQLFromSource)node).JoinOn != null)
                    {
                        result.AddChild(((SQLFromSource)node).JoinOn, "JoinOn");
                    }

                    if (((SQLFromSource)node).Alias != null)
                    {
                        result.AddChild(((SQLFromSource)node).Alias, "Alias");
                    }

                    switch (node)
                    {
                        case SQLFromObject _:
                            sourceElement.SetAttribute("type", "Table");
                            if (((SQLFromObject)node).MetadataObject != null)
                            {
                                AddObjectNameNodes(sourceElement, ((SQLFromObject)node).MetadataObject);
                            }
                            break;
                        case SQLFromQuery _:
                            sourceElement.SetAttribute("type", "Subquery");
                            result.AddChild(((SQLFromQuery)node).SubQuery, "Subquery");
                            break;
                        case SQLFromFunction _:
                            sourceElement.SetAttribute("type", "Function");
                            break;
                    }

                    break;

                case SQLGroupByList _:
                    result = CreateContext(node, parentParam, string.Empty, true, true);
                    // Every grouping expression is registered as "Item". Without this, an
                    // expression would have no name and merge into the list's element.
                    for (var i = 00; i < ((SQLGroupByList)node).Count; i++)
                    {
                        result.AddChild(((SQLGroupByList)node)[i], "Item");
                    }

                    break;
                case SQLOrderByClause _:
                    result = CreateContext(node, parentParam, string.Empty, true, true);
                    for (var i = 0; i < ((SQLOrderByClause)node).Count; i++)
                    {
                        result.AddChild(((SQLOrderByClause)node)[i], "Item");
                    }

                    break;
                case SQLOrderByItem _:
                    result = CreateContext(node, parentParam, string.Empty, true, true);

                    if (((SQLOrderByItem)node).Expression != null)
                    {
                        result.AddChild(((SQLOrderByItem)node).Expression, "Expression");
                    }
                    // Only descending order is marked; ascending or default order leaves no
                    // "Order" attribute.
                    if (((SQLOrderByItem)node).Sort == SQLOrderByOrders.Desc)
                    {
                        result.Element.SetAttribute("Order", "Desc");
                    }

                    break;

                case SQLWithClause _:
                    result = CreateContext(node, parentParam, "With", false, false);
                    break;

                case SQLWithClauseItem _:
                    // A WITH item registers its name and its subquery so they appear as Name and
                    // Subquery elements.
                    result = CreateContext(node, parentParam, "Item", true, true);
                    result.AddChild(((SQLWithClauseItem)node).Name, "Name");
                    result.AddChild(((SQLWithClauseItem)node).SubQuery, "Subquery");
                    break;

                // Identifier tokens and plain tokens both write their token text as a leaf, named
                // by the parent's registration.
                case AstTokenIdentifier _:
                    CreateValueElement(node, parentParam, string.Empty, ((AstTokenIdentifier)node).Token, false);
                    result = null;
                    break;
                case AstToken _:
                    CreateValueElement(node, parentParam, string.Empty, ((AstToken)node).Token, false);
                    result = null;
                    break;
                default:
                    // Unlisted node types get no element but pass the parent's element on, so any
                    // known descendants attach to the nearest written element.
                    var context = new XmlBuildContext();
                    context.Element = ((XmlBuildContext)parentParam).Element;
                    result = context;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Entry point. The walk starts with a null parent context, so the statement's element
        /// becomes the document root.
        /// </summary>
        public static void Generate(SQLSelectStatement statement, SQLBuilder builder, XmlDocument document)
        {
            new SqlXmlWriter(document, builder).Visit(statement, null);
        }

        /// <summary>
        /// Per-element state during the walk: the element that children attach to, plus role names
        /// the element's owner assigned to specific child nodes.
        /// </summary>
        internal class XmlBuildContext
        {
            public XmlElement Element;
            /// <summary>
            /// Parallel lists: the name at each index belongs to the node at the same index.
            /// </summary>
            private List<AstNodeBase> nodes = new List<AstNodeBase>();
            private List<string> values = new List<string>();

            public void AddChild(AstNodeBase node, string value)
            {
                nodes.Add(node);
                values.Add(value);
            }
            /// <summary>
            /// Finds a node with == in registration order, so when a node is registered twice the
            /// first name wins. An unregistered node gives an empty string, which makes the caller
            /// use its default name.
            /// </summary>
            public string GetValueFor(AstNodeBase node)
            {
                for (var i = 0; i < nodes.Count; i++)
                {
                    if (node == nodes[i])
                    {
                        return values[i];
                    }
                }

                return string.Empty;
            }
        }
    }
}
