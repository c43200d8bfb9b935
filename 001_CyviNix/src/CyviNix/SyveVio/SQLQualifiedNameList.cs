using System;
using System.Collections;
using System.Windows.Forms;
using CyviNix.SyveVio.View;
using System.Xml;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// This class stores the list of <see cref="SQLQualifiedName"/> objects.
	/// </summary>
	public class SQLQualifiedNameList : ArrayList, IDisposable
	{
		private BaseSQLContext fsqlcontext;
		
		/// <summary>
		/// Returns an item of the list
		/// </summary>
		/// <param name="index">Returns an item with specified index</param>
		public new SQLQualifiedName this[int index]
		{
			get
			{
				return ((SQLQualifiedName)(base[index]));
			}
			set
			{
				base[index] = (SQLQualifiedName)value;
			}
		}
		
		/// <summary>
		/// Supplies the <see cref="BaseSQLContext"/> object owner for the current list
		/// </summary>
		public BaseSQLContext SQLContext
		{
			get
			{
				return fsqlcontext;
			}
		}
		
		/// <summary>
		/// Constructor which creates an instance of the object.
		/// </summary>
		/// <param name="sqlContext">A <see cref="BaseSQLContext"/> object owner for the current list </param>
		public SQLQualifiedNameList(BaseSQLContext sqlContext)
		{
			fsqlcontext = sqlContext;
		}
		
		/// <summary>
		/// Clears the list and releases its items
		/// </summary>
		public void Dispose()
		{
			Clear();
		}
		
		/// <summary>
		/// Copies the given <paramref name="source"/> list items to the current list.
		/// </summary>
		/// <param name="source">Clone items of the list</param>
		/// <remarks>The current list is cleared before inserting.</remarks>
		public void Assign(SQLQualifiedNameList source)
		{
			Clear();
			
			for (int i = 0; i < source.Count; i++)
			{
				Add(source[i].Clone(SQLContext));
			}
		}
		
		/// <summary>
		/// Cleares the list
		/// </summary>
		/// <remarks>Releases all the list items</remarks>
		public new void Clear()
		{
			foreach (SQLQualifiedName obj in this)
			{
				obj.Dispose();
			}
			
			base.Clear();
		}
		
		/// <summary>
		/// Adds a specified item to the list
		/// </summary>
		/// <param name="obj">Item to be added</param>
		public int Add(SQLQualifiedName obj)
		{
			return base.Add(obj);
		}
		
		/// <summary>
		/// Excludes a specified item from the list without releasing it
		/// </summary>
		/// <param name="item">Item to be excluded</param>
		/// <returns>Excluded item</returns>
		public SQLQualifiedName Extract(SQLQualifiedName item)
		{
			int i = IndexOf(item);
			if (i != -1)
			{
				RemoveAt(i);
			}
			return item;
		}
		
		/// <summary>
		/// Excludes a specified item from the list with its releasing
		/// </summary>
		/// <param name="obj">Item to be excluded</param>
		public int Remove(SQLQualifiedName obj)
		{
			int result = IndexOf(obj);

			int i = result;
		
			if (i != -1)
			{
				RemoveAt(i);
			}
			obj.Dispose();
			
			return result;
		}
		
		/// <summary>
		/// Inserts an item into a specified list position.
		/// </summary>
		/// <param name="index">Position into which the item is inserted</param>
		/// <param name="obj">Inserted item</param>
		public new void Insert(int index, SQLQualifiedName obj)
		{
			base.Insert(index, obj);
		}
		
		/// <summary>
		/// Returns the first item of the list
		/// </summary>
		public SQLQualifiedName First()
		{
			if (Count > 0)
				return (SQLQualifiedName)base[0];
			return null;
		}
		
		/// <summary>
		/// Returns the last item of the list
		/// </summary>
		public SQLQualifiedName Last()
		{
			if (Count > 0)
				return (SQLQualifiedName)base[Count - 1];
			return null;
		}
		
		/// <summary>
		/// Searches for the item with specified name inside the list.
		/// </summary>
		/// <param name="obj">Item to be found</param>
		/// <returns>The index of a found item or -1 if there is no the item with specified name in the list </returns>
		public int FindByName(SQLQualifiedName obj)
		{
			for (int i = 0; (i < Count); i++)
			{
				if (SQLContext.CompareQualifiedNames(obj, this[i]) == 0)
				{
					return i;
				}
			}
			
			return -1;
		}
		
		/// <summary>
		/// Searches for the item with specified name inside the list.
		/// </summary>
		/// <param name="name">Name of the item to be found</param>
		/// <returns>The index of a found item or -1 if there is no the item with specified name in the list </returns>
		public int FindByName(String name)
		{
			SQLQualifiedName tempName;
			
			tempName = SQLContext.ParseQualifiedNameQuoteIfNeed(name);
			try
			{
				return FindByName(tempName);
			}
			finally
			{
				tempName.Dispose();
			}
		}
		
		/// <summary>
		/// Sorts the list by items' names in alphabetical order
		/// </summary>
		public void SortByNames()
		{
			Sort(new CompareSQLQualifiedNames());
		}
		
		/// <summary>
		/// Adds a list items with a specified name to the list
		/// </summary>
		/// <param name="name">The name of the item to be added</param>
		public int Add(String name)
		{
			SQLDatabaseObject obj = SQLContext.ParseObjectNameQuoteIfNeed(name);
			if (obj == null)
			{
				throw new AstException(Helpers.Localizer.GetString("Error_SQLServer_2008_BadDatabaseObjectConstruction", Helpers.strBadObjectName));
			}
			
			return Add(obj);
		}
		
		/// <summary>
		/// Adds an identifier to the end of the list
		/// </summary>
		/// <param name="name">Identifier name</param>
		/// <param name="caseSensitive">True if the identifier is case sensitive, otherwise False</param>
		/// <returns>The index of the element added to the list</returns>
		public int AddIdentifier(String name, bool caseSensitive)
		{
			SQLQualifiedName tempName = new SQLQualifiedName(SQLContext);
			int result = Add(tempName);
			tempName.AddName(name, caseSensitive);

			return result;
		}
		
		/// <summary>
		/// Adds an identifier to the end of the list
		/// </summary>
		/// <param name="name">Identifier name</param>
		/// <returns>The index of the element added to the list</returns>
		public int AddIdentifier(String name)
		{
			return AddIdentifier(name, false);
		}
		
		/// <summary>
		/// Adds a builtin object or builtin function to the end of the list
		/// </summary>
		/// <param name="name">Builtin name</param>
		/// <returns>The index of the element added to the list</returns>
		public int AddBuiltin(String name)
		{
			SQLQualifiedName dbObject = new SQLQualifiedName(SQLContext);
			int result = Add(dbObject);
			dbObject.AddBuiltin(name);
			
			return result;
		}

        /// <summary>
        /// Moves an object in the list.
        /// </summary>
        /// <param name="oldIndex">Current index in the list.</param>
        /// <param name="newIndex">Destination index.</param>
        public void Move(int oldIndex, int newIndex)
		{
			Helpers.MoveArrayListItem(this, oldIndex, newIndex);
		}
		
		/// <summary>
		/// Supplies the full list only in XML format
		/// </summary>
		/// <param name="rootElement">Name of the XML root element of the parameter QuerySyntax</param>
		/// <param name="itemsName">Name of the XML root element of name list</param>
		public string GetXML(string rootElement, string itemsName)
		{
			XmlDocument xmldoc = new XmlDocument();
			xmldoc.AppendChild(BuildXmlElement(xmldoc, rootElement, itemsName));
			return xmldoc.OuterXml;
		}
		
		/// <summary>
		/// Sets a list items from the list XML representation
		/// </summary>
		/// <param name="itemsName">Name of the XML root element of name list</param>
		/// <param name="xml">XML representation of the parameter QuerySyntax which is loaded to the current list</param>
		public void SetXML(string itemsName, string xml)
		{
			try
			{
				XmlDocument xmldoc = new XmlDocument();
				xmldoc.LoadXml(xml);
				if (xmldoc.DocumentElement != null)
				{
					LoadItemsFromXml(xmldoc.DocumentElement, itemsName);
				}
			}
			catch (Exception e)
			{
				throw new AstException(String.Format(Helpers.Localizer.GetString("ErrorBadXML", Helpers.strErrorBadXML), e.Message), e);
			}
		}
		
		internal XmlElement BuildXmlElement(XmlDocument xmlDoc, string name, string itemsName)
		{
			XmlElement mainNode = xmlDoc.CreateElement(name);

            for (int i = 0; i < Count; i++)
            {
                XmlNode xmlNode = mainNode.AppendChild(this[i].ToXmlElement(xmlDoc, itemsName, Helpers.DefaultXml));
            }
			
			return mainNode;
		}

		internal void LoadItemsFromXml(XmlElement mainNode, string itemsName)
		{
			Clear();
			
			for (int i = 0; i < mainNode.ChildNodes.Count; i++)
			{
				XmlElement xmlNode = (XmlElement)mainNode.ChildNodes[i];
				if (xmlNode != null)
				{
					if (xmlNode.Name == itemsName)
					{
						SQLQualifiedName newItem = new SQLQualifiedName(SQLContext);
						newItem.LoadFromXMLNode(xmlNode, Helpers.DefaultXml);
						Add(newItem);
					}
				}
			}
		}
	}
}
