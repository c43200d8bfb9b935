namespace CyviNix.SyveVio
{
	using System.Text;

	public class SQLQualifiedNameList : System.Collections.Generic.IList<SQLQualifiedName>, System.IDisposable
	{
		// --------------------------------------------------------------------------
		#region Class Members

		private readonly System.Collections.Generic.List<SQLQualifiedName> _listNames = new System.Collections.Generic.List<SQLQualifiedName>();
		private readonly BaseSQLContext _sqlContext;

		/// <summary>
		/// Gets or sets an item at the specified index.
		/// </summary>
		public SQLQualifiedName this[int index]
		{
			get
			{
				return _listNames[index];
			}

			set
			{
				_listNames[index] = value;
			}
		}

		/// <summary>
		/// SQL context of SQL AST.
		/// </summary>
		/// <value>The SQL context.</value>
		public BaseSQLContext SQLContext
		{
			get { return _sqlContext; }
		}

		/// <summary>
		/// Gets the number of elements contained in the <see cref="System.Collections.Generic.ICollection{TItem}"/>.
		/// </summary>
		public int Count
		{
			get
			{
				return _listNames.Count;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="System.Collections.Generic.ICollection{TItem}"/> is read-only.
		/// </summary>
		public bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		#endregion // Class Members
		// --------------------------------------------------------------------------

		/// <summary>
		/// Initializes a new instance of the <see cref="SQLQualifiedNameList"/> class.
		/// </summary>
		/// <param name="sqlContext">The SQL context.</param>
		public SQLQualifiedNameList(BaseSQLContext sqlContext)
		{
			_sqlContext = sqlContext;
		}

		/// <summary>
		/// Releases all resources used by the <see cref="SQLQualifiedNameList"/>.
		/// </summary>
		public void Dispose()
		{
			Clear();
		}

		/// <summary>
		/// Assigns items to itself (clears itself, makes clones of items from source and adds them to self).
		/// </summary>
		/// <param name="source">The source.</param>
		public void Assign(SQLQualifiedNameList source)
		{
			Clear();

			for (var i = 0; i < source.Count; i++)
				Add(source[i].Clone(SQLContext));
		}

		#region Methods of IList<SQLQualifiedName>

		/// <summary>
		/// Adds the specified item.
		/// </summary>
		/// <param name="item">The item.</param>
		void System.Collections.Generic.ICollection<SQLQualifiedName>.Add(SQLQualifiedName item)
		{
			_listNames.Add(item);
		}

		/// <summary>
		/// Removes all items from the collection.
		/// </summary>
		public void Clear()
		{
			foreach (var item in _listNames)
				item.Dispose();

			_listNames.Clear();
		}

		/// <summary>
		/// Determines whether the collection contains a specific value.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns>
		/// <see langword="true"></see> if the collection contains the specified value; otherwise, <see langword="false"></see>.
		/// </returns>
		public bool Contains(SQLQualifiedName item)
		{
			return _listNames.Contains(item);
		}

		/// <summary>
		/// Copies to.
		/// </summary>
		/// <param name="array">The array.</param>
		/// <param name="arrayIndex">Index of the array.</param>
		public void CopyTo(SQLQualifiedName[] array, int arrayIndex)
		{
			_listNames.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// Adds an item to the collection.
		/// </summary>
		/// <param name="obj">The object.</param>
		/// <returns>The position into which the new element was inserted.</returns>
		public int Add(SQLQualifiedName obj)
		{
			_listNames.Add(obj);

			return _listNames.Count - 1;
		}

		/// <summary>
		/// Extracts the specified item from the collection.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns>Extracted object.</returns>
		public SQLQualifiedName Extract(SQLQualifiedName item)
		{
			var index = IndexOf(item);
			if (index != -1)
				_listNames.RemoveAt(index);

			return item;
		}

		/// <summary>
		/// Removes the first occurrence of a specific object from the collection.
		/// </summary>
		/// <param name="item">The object to remove.</param>
		/// <returns>
		/// Returns <see langword="true"></see> if an item was successfully removed;
		/// otherwise, returns <see langword="false"></see>. This method also returns <see langword="false"></see> if <i>item</i> is not
		/// found.
		/// </returns>
		bool System.Collections.Generic.ICollection<SQLQualifiedName>.Remove(SQLQualifiedName item)
		{
			var index = _listNames.IndexOf(item);
			if (index != -1)
				_listNames.Remove(item);

			item.Dispose();

			return index != -1;
		}

		/// <summary>
		/// Removes the <see cref="System.Collections.IList"/> item at the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		public void RemoveAt(int index)
		{
			var item = _listNames[index];
			_listNames.RemoveAt(index);

			item.Dispose();
		}

		/// <summary>
		/// Removes the specified object.
		/// </summary>
		/// <param name="obj">The object.</param>
		/// <returns>Index of removed object.</returns>
		public int Remove(SQLQualifiedName obj)
		{
			var index = _listNames.IndexOf(obj);
			if (index != -1)
				_listNames.RemoveAt(index);

			obj.Dispose();

			return index;
		}

		/// <summary>
		/// Determines the index of a specific item in the <see cref="System.Collections.Generic.ICollection{TItem}"/>.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns>The index of item if found in the list; otherwise, -1.</returns>
		public int IndexOf(SQLQualifiedName item)
		{
			return _listNames.IndexOf(item);
		}

		/// <summary>
		/// Inserts an item to the <see cref="System.Collections.Generic.ICollection{TItem}"/> at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which obj should be inserted.</param>
		/// <param name="obj">The object.</param>
		public void Insert(int index, SQLQualifiedName obj)
		{
			_listNames.Insert(index, obj);
		}

		/// <summary>
		/// Returns first item in list.
		/// </summary>
		/// <returns>The first item, or null if the list is empty.</returns>
		public SQLQualifiedName First()
		{
			if (_listNames.Count > 0)
				return _listNames[0];
			
			return null;
		}

		/// <summary>
		/// Returns last item in list.
		/// </summary>
		/// <returns>The last item, or null if the list is empty.</returns>
		public SQLQualifiedName Last()
		{
			if (_listNames.Count > 0)
				return _listNames[Count - 1];
			
			return null;
		}

		#endregion

		/// <summary>
		/// Finds the item by name.
		/// </summary>
		/// <param name="obj">The object.</param>
		public int FindByName(SQLQualifiedName obj)
		{
			for (var index = 0; index < Count; index++)
				if (SQLContext.CompareQualifiedNames(obj, this[index]) == 0)
					return index;
				
			return -1;
		}

		/// <summary>
		/// Finds the item by name.
		/// </summary>
		/// <param name="name">The name.</param>
		public int FindByName(string name)
		{
			var obj = SQLContext.ParseQualifiedNameQuoteIfNeed(name);
			try
			{
				return FindByName(obj);
			}
			finally
			{
				obj.Dispose();
			}
		}

		/// <summary>
		/// Sorts items by their names.
		/// </summary>
		public void SortByNames()
		{
			var comparer = new SQLQualifiedNamesComparer();
			_listNames.Sort(comparer);
		}

		/// <summary>
		/// Adds the specified name.
		/// </summary>
		/// <param name="name">The name.</param>
		public int Add(string name)
		{
			var databaseObject = SQLContext.ParseObjectNameQuoteIfNeed(name);
			if (databaseObject != null)
				return Add(databaseObject);
			throw new AstException(Helpers.Localizer.GetString("str_badObjectName", Constants.strBadObjectName));
		}

		/// <summary>
		/// Adds the identifier.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="caseSensitive">if set to <c>true</c> [case sensitive].</param>
		public int AddIdentifier(string name, bool caseSensitive)
		{
			var obj = new SQLQualifiedName(SQLContext);

			var result = Add(obj);

			obj.AddName(name, caseSensitive);

			return result;
		}

		/// <summary>
		/// Adds the identifier (operator, type name etc.)
		/// </summary>
		/// <param name="name">The name.</param>
		public int AddIdentifier(string name)
		{
			return AddIdentifier(name, false);
		}

		/// <summary>
		/// Adds the builtin.
		/// </summary>
		/// <param name="name">The name.</param>
		public int AddBuiltin(string name)
		{
			var obj = new SQLQualifiedName(SQLContext);

			var result = Add(obj);

			obj.AddBuiltin(name);

			return result;
		}

		#region Drag and Drop helpers

		/// <summary>
		/// Moves the specified item inside list.
		/// </summary>
		/// <param name="oldIndex">Old item index.</param>
		/// <param name="newIndex">New item index.</param>
		public void Move(int oldIndex, int newIndex)
		{
			Helpers.IListMove<SQLQualifiedName>(_listNames, oldIndex, newIndex);
		}

		#endregion // Drag and Drop helpers

		#region XML helpers

		/// <summary>
		/// Gets the list in XML format.
		/// </summary>
		/// <param name="rootElement">The root element.</param>
		/// <param name="itemsName">Name of the items.</param>
		public string GetXML(string rootElement, string itemsName)
		{
			var document = new System.Xml.XmlDocument();
			document.AppendChild(ToXmlElement(document, rootElement, itemsName));

			return document.OuterXml;
		}

		/// <summary>
		/// Sets the list from XML.
		/// </summary>
		/// <param name="itemsName">Name of the items.</param>
		/// <param name="xml">The XML.</param>
		public void SetXML(string itemsName, string xml)
		{
			try
			{
				var document = new System.Xml.XmlDocument();
				document.XmlResolver = null;

				document.LoadXml(xml);

				if (document.DocumentElement != null)
					LoadFromXml(document.DocumentElement, itemsName);
			}
			catch (System.Exception ex)
			{
				throw new AstException(string.Format(Helpers.Localizer.GetString("str_errorBadSQL", Constants.strErrorBadXML), ex.Message), ex);
			}
		}

		internal System.Xml.XmlElement ToXmlElement(System.Xml.XmlDocument document, string rootElement, string itemsName)
		{
			var result = document.CreateElement(rootElement);

			for (var i = 0; i < _listNames.Count; i++)
				result.AppendChild(_listNames[i].ToXmlElement(document, itemsName, Constants.ItemElementName));

			return result;
		}

		internal void LoadFromXml(System.Xml.XmlElement element, string itemsName)
		{
			Clear();

			for (var i = 0; i < element.ChildNodes.Count; i++)
			{
				var ChildNode = element.ChildNodes[i] as System.Xml.XmlElement;

				System.Xml.XmlElement nameItem = null;
				while (ChildNode != null && nameItem == null)
				{
					if (ChildNode.Name == itemsName)
						nameItem = ChildNode;

					ChildNode = null;
				}

				if (nameItem == null)
					continue;

				var name = new SQLQualifiedName(SQLContext);
				name.LoadFromXMLNode(nameItem, Constants.ItemElementName);
				Add(name);
			}
		}

		#endregion // XML helpers

		#region IEnumerable<SQLQualifiedName> Members

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		/// <returns>
		/// A <see cref="System.Collections.Generic.IEnumerator{TItem}"/> that can be used to iterate through the collection.
		/// </returns>
		public System.Collections.Generic.IEnumerator<SQLQualifiedName> GetEnumerator()
		{
			return _listNames.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		/// <summary>
		/// Returns an enumerator that iterates through a collection.
		/// </summary>
		/// <returns>
		/// An <see cref="System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
		/// </returns>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion
	}
}
