using System;
using System.Collections;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Lists of arbitrary <see cref="P:CyviNix.SyveVio.AstNodeWithList.Items" />.
	/// </summary>
	public class AstNodeWithList : AstNode
	{
		/// <summary>
		/// Gets and sets number of items in this list.
		/// </summary>
		public int Count
		{
			get
			{
				return this._GetCount();
			}
			set
			{
				this._SetCount(value);
			}
		}

		/// <summary>
		/// Accesses an item in this list with the specified index.
		/// </summary>
		public AstNode this[int index]
		{
			get
			{
				return this.Items[index];
			}
			set
			{
				this.Items[index] = value;
			}
		}

		/// <summary>
		/// Plain list of items.
		/// </summary>
		public List<AstNode> Items = new List<AstNode>();

		/// <summary>
		/// Returns an enumerator over the items of the list.
		/// </summary>
		public List<AstNode>.Enumerator GetEnumerator()
		{
			return Items.GetEnumerator();
		}

		/// <summary>
		/// Pointer to the minimal node class for items in this list that is used to validate items.
		/// </summary>
		protected Type MinNodeClass;

		/// <summary>
		/// Initializes a new instance of the <c>AstNodeWithList</c> class.
		/// </summary>
		/// <param name="sqlContext">A parent SQL context.</param>
		public AstNodeWithList(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		/// Releases all resources used by this node.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
			this.Items.Clear();
			this.Items = null;
		}

		private int _GetCount()
		{
			return this.Items.Count;
		}

		private void _SetCount(int value)
		{
			Helpers.IListSetSize(this.Items, value, true);
		}

		/// <summary>
		/// Assigns the source node to this node.
		/// </summary>
		/// <param name="source">A valid instance of <c>AstNode</c> class (or a derived one like <c>AstTokenList</c>) depending on <c>MinNodeClass</c> requirements.</param>
		public override void Assign(object source)
		{
			base.Assign(source);
			AstNodeWithList nodeWithList = source as AstNodeWithList;
			if (nodeWithList != null)
			{
				this.Clear();
				for (int i = 0; i < nodeWithList.Count; i++)
				{
					this.Add(nodeWithList[i].Clone(this.SQLContext));
				}
			}
		}

		/// <summary>
		/// Returns list of node (<paramref name="list" />) including all children and subchildren.
		/// </summary>
		/// <remarks>
		/// In this overload sub-select is moved forward (before its subsonditions).
		/// </remarks>
		public override void GetMyChildren(IList list)
		{
			base.GetMyChildren(list);
			int i = this.FindFirstChildIndexForClass(typeof(AstNodeWithList));
			int insertPos = i;
			for (i = this.Count - 1; i >= 0; i--)
			{
				list.Insert(insertPos, this[i]);
			}
		}

		/// <summary>
		/// Moves all subqueries (children of type <c>parameter</c>) of the parent <c>cls</c> into a node of type <c>cls</c> and insert subqueries as node's children.
		/// </summary>
		/// <param name="parameter">Parameter of a new node of the type <paramref name="cls" />.</param>
		/// <param name="cls">Class of the new node to create and insert.</param>
		/// <remarks>
		/// Searching for the subqueries in this node and in all children recursively. Nodes are created one per each subquery found.
		/// </remarks>
		public override void MoveSubQueryInProxy(object parameter, Type cls)
		{
			base.MoveSubQueryInProxy(parameter, cls);
			for (int i = 0; i < this.Count; i++)
			{
				AstNode node = this.Items[i];
				AstNodeBase subQuery = node;
				if (subQuery != null && subQuery is SQLSubSelectStatement)
				{
					this.Extract(i);
					this.Insert(i, (AstNode)Activator.CreateInstance(cls, new object[]
					{
						this.SQLContext,
						parameter,
						this,
						subQuery
					}));
				}
			}
		}

		/// <summary>
		/// Adds an item to the end of this list and returns its new index.
		/// </summary>
		/// <param name="item">Item to add.</param>
		/// <returns>A new item index.</returns>
		public int Add(AstNode item)
		{
			this.Items.Add(item);
			return this.Items.Count - 1;
		}

		/// <summary>
		/// Removes the first occurrence of a specific object from this list and releases the object.
		/// </summary>
		/// <param name="item">The object to remove from this list.</param>
		/// <returns>The index the item had in this list, or -1 if it was not found.</returns>
		public int Remove(AstNode item)
		{
			int index = this.Items.IndexOf(item);
			if (index != -1)
			{
				this.Items.RemoveAt(index);
			}
			item.Dispose();
			return index;
		}

		/// <summary>
		/// Deletes an item from this list at the specified index.
		/// </summary>
		/// <param name="index">Index of the item to delete.</param>
		public void Delete(int index)
		{
			AstNode node = this[index];
			node.Dispose();
			this.Items.RemoveAt(index);
		}

		/// <summary>
		/// Removes the specified item (its index) from this list without releasing it.
		/// </summary>
		/// <param name="item">Item to be removed from this list.</param>
		/// <returns>Returns the element that is removed from the list.</returns>
		public AstNode Extract(AstNode item)
		{
			this.Items.Remove(item);
			return item;
		}

		/// <summary>
		/// Removes the specified index (its index) from this list without releasing it.
		/// </summary>
		/// <param name="i">Index to be removed from this list.</param>
		/// <returns>Returns the element that is removed from the list.</returns>
		public AstNode Extract(int i)
		{
			AstNode item = this.Items[i];
			this.Items.RemoveAt(i);
			return item;
		}

		/// <summary>
		/// Removes all items from this list.
		/// </summary>
		public void Clear()
		{
			for (int i = 0; i < this.Count; i++)
			{
				AstNode node = this[i];
				node.Dispose();
			}
			this.Items.Clear();
		}

		/// <summary>
		/// Inserts an item to this list at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which item should be inserted.</param>
		/// <param name="obj">Item to insert.</param>
		public void Insert(int index, AstNode obj)
		{
			this.Items.Insert(index, obj);
		}

		/// <summary>
		/// Searches for the specified node and returns the zero-based index of the first occurrence within this list.
		/// </summary>
		/// <param name="value">Node to locate in this list. The value can be null.</param>
		/// <returns>The zero-based index of the first occurrence of item within this list, if found; otherwise, -1.</returns>
		public int IndexOf(AstNode value)
		{
			return this.Items.IndexOf(value);
		}

		/// <summary>
		/// Prints this node "as is" (directly).
		/// </summary>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			for (int i = 0; i < this.Count; i++)
			{
				this.Items[i].BuildSQL(builder, format);
			}
		}

		/// <summary>
		/// Prints this list "as list" with a custom format.
		/// </summary>
		/// <param name="builder">SQLBuilder to build query.</param>
		/// <param name="format">Format of the statement being built.</param>
		/// <param name="listFormat">Format of the list (see <c>SQLBuilderItemListFormat</c>).</param>
		/// <param name="separator">AstNode that is built between items (i.e. comma).</param>
		public void BuildSQLList(SQLBuilder builder, SQLBuilderSelectFormat format, SQLBuilderItemListFormat listFormat, AstNode separator)
		{
			for (int i = 0; i < this.Count; i++)
			{
				this.Items[i].BuildSQL(builder, format);
				if (i < this.Count - 1)
				{
					if (listFormat.NewLineBeforeComma)
					{
						builder.NewLine();
					}
					if (separator != null)
					{
						separator.BuildSQL(builder, format);
					}
					builder.NewLineOrSpace(listFormat.NewLineAfterItem);
				}
			}
		}

		/// <summary>
		/// Prints this list "as list" with custom separator.
		/// </summary>
		/// <param name="builder">SQLBuilder to build query.</param>
		public void BuildList(SQLBuilder builder, SQLBuilderSelectFormat format, AstNode separator)
		{
			for (int i = 0; i < this.Count; i++)
			{
				this.Items[i].BuildSQL(builder, format);
				if (separator != null && i < this.Count - 1)
				{
					separator.BuildSQL(builder, format);
				}
			}
		}

		/// <summary>
		/// Adds a new white space to this list.
		/// </summary>
		/// <param name="newLineIndex">Number of newline characters to put into a query between two neighbors.</param>
		public void AddSpace(int newLineIndex)
		{
			this.Add(new AstNodeSpace(this.SQLContext, newLineIndex));
		}

		/// <summary>
		/// Adds a new white space to this list.<br />
		/// One new line character (normal space) is put between two neighbors.
		/// </summary>
		public void AddSpace()
		{
			this.Add(new AstNodeSpace(this.SQLContext, 2));
		}

		/// <summary>
		/// Adds a new white space to this list.
		/// </summary>
		public void ASp(int newLineIndex)
		{
			this.AddSpace(newLineIndex);
		}

		/// <summary>
		/// Adds a new white space to this list.<br />
		/// One new line character (normal space) is put between two neighbors.
		/// </summary>
		public void ASp()
		{
			this.AddSpace(2);
		}

		/// <summary>
		/// Adds a new node (AstNode) to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the node.
		/// </summary>
		public void AddNode(AstNode node, bool spaceBefore, int newLineIndex)
		{
			if (spaceBefore)
			{
				this.AddSpace(newLineIndex);
			}
			this.Add(node);
		}

		/// <summary>
		/// Adds a new node (AstNode) to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the node.<br />
		/// One new line character (normal space) is put between two neighbors.
		/// </summary>
		public void AddNode(AstNode node, bool spaceBefore)
		{
			this.AddNode(node, spaceBefore, 2);
		}

		/// <summary>
		/// Adds a new node (AstNode) to this list.<br />
		/// No space characters are inserted before the node.
		/// </summary>
		/// <param name="node">Node to add.</param>
		public void AddNode(AstNode node)
		{
			this.AddNode(node, false, 2);
		}

		/// <summary>
		/// Adds a new keyword to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the node.
		/// </summary>
		public void AddKeyword(string keyword, bool spaceBefore, int newLineIndex)
		{
			if (spaceBefore)
			{
				this.AddSpace(newLineIndex);
			}
			this.Add(new AstTokenKeyword(this.SQLContext, keyword));
		}

		/// <summary>
		/// Adds a new keyword to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the keyword.<br />
		/// One new line character (normal space) is put between two neighbors.
		/// </summary>
		public void AddKeyword(string keyword, bool spaceBefore)
		{
			this.AddKeyword(keyword, spaceBefore, 2);
		}

		/// <summary>
		/// Adds a new keyword to this list.<br />
		/// No space characters are inserted before the keyword.
		/// </summary>
		public void AddKeyword(string keyword)
		{
			this.AddKeyword(keyword, false, 2);
		}

		/// <summary>
		/// Adds a new keyword to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the keyword.
		/// </summary>
		public void AK(string keyword, bool spaceBefore, int newLineIndex)
		{
			this.AddKeyword(keyword, spaceBefore, newLineIndex);
		}

		/// <summary>
		/// Adds a new keyword to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the keyword.<br />
		/// One new line character (normal space) is put between two neighbors.
		/// </summary>
		public void AK(string keyword, bool spaceBefore)
		{
			this.AddKeyword(keyword, spaceBefore, 2);
		}

		/// <summary>
		/// Adds a new keyword to this list.<br />
		/// No space characters are inserted before the keyword.
		/// </summary>
		public void AK(string keyword)
		{
			this.AddKeyword(keyword, false, 2);
		}

		/// <summary>
		/// Adds a new builtin to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the node.
		/// </summary>
		public void AddBuiltin(string builtin, bool spaceBefore, int newLineIndex)
		{
			if (spaceBefore)
			{
				this.AddSpace(newLineIndex);
			}
			this.Add(new AstTokenBuiltin(this.SQLContext, builtin));
		}

		/// <summary>
		/// Adds a new builtin to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the builtin.<br />
		/// One new line character (normal space) is put between two neighbors.
		/// </summary>
		public void AddBuiltin(string builtin, bool spaceBefore)
		{
			this.AddBuiltin(builtin, spaceBefore, 2);
		}

		/// <summary>
		/// Adds a new builtin to this list.<br />
		/// No space characters are inserted before the builtin.
		/// </summary>
		public void AddBuiltin(string builtin)
		{
			this.AddBuiltin(builtin, false, 2);
		}

		/// <summary>
		/// Adds a new builtin to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the builtin.
		/// </summary>
		public void AB(string builtin, bool spaceBefore, int newLineIndex)
		{
			this.AddBuiltin(builtin, spaceBefore, newLineIndex);
		}

		/// <summary>
		/// Adds a new builtin to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the builtin.<br />
		/// One new line character (normal space) is put between two neighbors.
		/// </summary>
		public void AB(string builtin, bool spaceBefore)
		{
			this.AddBuiltin(builtin, spaceBefore, 2);
		}

		/// <summary>
		/// Adds a new builtin to this list.<br />
		/// No space characters are inserted before the builtin.
		/// </summary>
		public void AB(string builtin)
		{
			this.AddBuiltin(builtin, false, 2);
		}

		/// <summary>
		/// Adds a new identifier to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the node.
		/// </summary>
		public void AddIdentifier(string identifier, bool spaceBefore, int newLineIndex)
		{
			if (spaceBefore)
			{
				this.AddSpace(newLineIndex);
			}
			this.Add(new AstTokenIdentifier(this.SQLContext, identifier));
		}

		/// <summary>
		/// Adds a new identifier to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the identifier.<br />
		/// One new line character (normal space) is put between two neighbors.
		/// </summary>
		public void AddIdentifier(string identifier, bool spaceBefore)
		{
			this.AddIdentifier(identifier, spaceBefore, 2);
		}

		/// <summary>
		/// Adds a new identifier to this list.<br />
		/// No space characters are inserted before the identifier.
		/// </summary>
		public void AddIdentifier(string identifier)
		{
			this.AddIdentifier(identifier, false, 2);
		}

		/// <summary>
		/// Adds a new identifier to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the identifier.
		/// </summary>
		public void AI(string identifier, bool spaceBefore, int newLineIndex)
		{
			this.AddIdentifier(identifier, spaceBefore, newLineIndex);
		}

		/// <summary>
		/// Adds a new identifier to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the identifier.<br />
		/// One new line character (normal space) is put between two neighbors.
		/// </summary>
		public void AI(string identifier, bool spaceBefore)
		{
			this.AddIdentifier(identifier, spaceBefore, 2);
		}

		/// <summary>
		/// Adds a new identifier to this list.<br />
		/// No space characters are inserted before the identifier.
		/// </summary>
		public void AI(string identifier)
		{
			this.AddIdentifier(identifier, false, 2);
		}

		/// <summary>
		/// Adds a new symbol to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the node.
		/// </summary>
		public void AddSymbol(string symbol, bool spaceBefore, int newLineIndex)
		{
			if (spaceBefore)
			{
				this.AddSpace(newLineIndex);
			}
			this.Add(new AstTokenSymbol(this.SQLContext, symbol));
		}

		/// <summary>
		/// Adds a new symbol to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the symbol.<br />
		/// One new line character (normal space) is put between two neighbors.
		/// </summary>
		public void AddSymbol(string symbol, bool spaceBefore)
		{
			this.AddSymbol(symbol, spaceBefore, 2);
		}

		/// <summary>
		/// Adds a new symbol to this list.<br />
		/// No space characters are inserted before the symbol.
		/// </summary>
		public void AddSymbol(string symbol)
		{
			this.AddSymbol(symbol, false, 2);
		}

		/// <summary>
		/// Adds a new symbol to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the symbol.
		/// </summary>
		public void ASy(string symbol, bool spaceBefore, int newLineIndex)
		{
			this.AddSymbol(symbol, spaceBefore, newLineIndex);
		}

		/// <summary>
		/// Adds a new symbol to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the symbol.<br />
		/// One new line character (normal space) is put between two neighbors.
		/// </summary>
		public void ASy(string symbol, bool spaceBefore)
		{
			this.AddSymbol(symbol, spaceBefore, 2);
		}

		/// <summary>
		/// Adds a new symbol to this list.<br />
		/// No space characters are inserted before the symbol.
		/// </summary>
		public void ASy(string symbol)
		{
			this.AddSymbol(symbol, false, 2);
		}

		/// <summary>
		/// Adds a new number to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the number.
		/// </summary>
		public void AddNumber(string number, bool spaceBefore, int newLineIndex)
		{
			if (spaceBefore)
			{
				this.AddSpace(newLineIndex);
			}
			this.Add(new AstTokenNumber(this.SQLContext, number));
		}

		/// <summary>
		/// Adds a new number to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the number.<br />
		/// One new line character (normal space) is put between two neighbors.
		/// </summary>
		public void AddNumber(string number, bool spaceBefore)
		{
			this.AddNumber(number, spaceBefore, 2);
		}

		/// <summary>
		/// Adds a new number to this list.<br />
		/// No space characters are inserted before the number.
		/// </summary>
		public void AddNumber(string number)
		{
			this.AddNumber(number, false, 2);
		}

		/// <summary>
		/// Adds a new number to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the number.
		/// </summary>
		public void AN(string number, bool spaceBefore, int newLineIndex)
		{
			this.AddNumber(number, spaceBefore, newLineIndex);
		}

		/// <summary>
		/// Adds a new number to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the number.<br />
		/// One new line character (normal space) is put between two neighbors.
		/// </summary>
		public void AN(string number, bool spaceBefore)
		{
			this.AddNumber(number, spaceBefore, 2);
		}

		/// <summary>
		/// Adds a new number to this list.<br />
		/// No space characters are inserted before the number.
		/// </summary>
		public void AN(string number)
		{
			this.AddNumber(number, false, 2);
		}

		/// <summary>
		/// Adds a new string to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the string.
		/// </summary>
		public void AddString(string str, bool spaceBefore, int newLineIndex)
		{
			if (spaceBefore)
			{
				this.AddSpace(newLineIndex);
			}
			this.Add(new AstTokenString(this.SQLContext, str));
		}

		/// <summary>
		/// Adds a new string to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the string.<br />
		/// One new line character (normal space) is put between two neighbors.
		/// </summary>
		public void AddString(string str, bool spaceBefore)
		{
			this.AddString(str, spaceBefore, 2);
		}

		/// <summary>
		/// Adds a new string to this list.<br />
		/// No space characters are inserted before the string.
		/// </summary>
		public void AddString(string str)
		{
			this.AddString(str, false, 2);
		}

		/// <summary>
		/// Adds a new string to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the string.
		/// </summary>
		public void ASt(string str, bool spaceBefore, int newLineIndex)
		{
			this.AddString(str, spaceBefore, newLineIndex);
		}

		/// <summary>
		/// Adds a new string to this list.<br />
		/// If needed, white space spaceBefore also is inserted before the string.<br />
		/// One new line character (normal space) is put between two neighbors.
		/// </summary>
		public void ASt(string str, bool spaceBefore)
		{
			this.AddString(str, spaceBefore, 2);
		}

		/// <summary>
		/// Adds a new string to this list.<br />
		/// No space characters are inserted before the string.
		/// </summary>
		public void ASt(string str)
		{
			this.AddString(str, false, 2);
		}

		/// <summary>
		/// Inserts a new space node at the specified index.
		/// </summary>
		public void InsertSpace(int index, int newLineIndex)
		{
			this.Insert(index, new AstNodeSpace(this.SQLContext, newLineIndex));
		}

		/// <summary>
		/// Inserts a new line node at the specified index.
		/// </summary>
		public void InsertNewLine(int index)
		{
			this.Insert(index, new AstNodeNewLine(this.SQLContext));
		}

		/// <summary>
		/// Inserts a node host a specified index.<br />
		/// If needed, inserts a space before it.
		/// </summary>
		public void InsertNode(int index, AstNode node, bool spaceBefore, int newLineIndex)
		{
			this.Insert(index, node);
			if (spaceBefore)
			{
				this.InsertSpace(index, newLineIndex);
			}
		}

		/// <summary>
		/// Inserts a node host a specified index.<br />
		/// If needed, inserts a space before it.<br />
		/// The default number of new line characters between two neighbors is 1.
		/// </summary>
		public void InsertNode(int index, AstNode node, bool spaceBefore)
		{
			this.InsertNode(index, node, spaceBefore, 2);
		}

		/// <summary>
		/// Inserts a node host a specified index.<br />
		/// Inserts no space before it.
		/// </summary>
		public void InsertNode(int index, AstNode node)
		{
			this.InsertNode(index, node, false, 2);
		}

		/// <summary>
		/// Adds a new keyword node host a specified index.<br />
		/// If needed, adds a space before it.
		/// </summary>
		public void InsertKeyword(int index, string keyword, bool spaceBefore, int newLineIndex)
		{
			this.Insert(index, new AstTokenKeyword(this.SQLContext, keyword));
			if (spaceBefore)
			{
				this.InsertSpace(index, newLineIndex);
			}
		}

		/// <summary>
		/// Adds a new keyword node host a specified index.<br />
		/// If needed, adds a space before it.<br />
		/// The default number of new line characters between two neighbors is 1.
		/// </summary>
		public void InsertKeyword(int index, string keyword, bool spaceBefore)
		{
			this.InsertKeyword(index, keyword, spaceBefore, 2);
		}

		/// <summary>
		/// Adds a new keyword node host a specified index.<br />
		/// Inserts no space before it.
		/// </summary>
		public void InsertKeyword(int index, string keyword)
		{
			this.InsertKeyword(index, keyword, false, 2);
		}

		/// <summary>
		/// Adds a new identifier node host a specified index.<br />
		/// If needed, adds a space before it.
		/// </summary>
		public void InsertIdentifier(int index, string identifier, bool spaceBefore, int newLineIndex)
		{
			this.Insert(index, new AstTokenIdentifier(this.SQLContext, identifier));
			if (spaceBefore)
			{
				this.InsertSpace(index, newLineIndex);
			}
		}

		/// <summary>
		/// Adds a new identifier node host a specified index.<br />
		/// If needed, adds a space before it.<br />
		/// The default number of new line characters between two neighbors is 1.
		/// </summary>
		public void InsertIdentifier(int index, string identifier, bool spaceBefore)
		{
			this.InsertIdentifier(index, identifier, spaceBefore, 2);
		}

		/// <summary>
		/// Adds a new identifier node host a specified index.<br />
		/// Inserts no space before it.
		/// </summary>
		public void InsertIdentifier(int index, string identifier)
		{
			this.InsertIdentifier(index, identifier, false, 2);
		}

		/// <summary>
		/// Adds a new symbol node host a specified index.<br />
		/// If needed, adds a space before it.
		/// </summary>
		public void InsertSymbol(int index, string symbol, bool spaceBefore, int newLineIndex)
		{
			this.Insert(index, new AstTokenSymbol(this.SQLContext, symbol));
			if (spaceBefore)
			{
				this.InsertSpace(index, newLineIndex);
			}
		}

		/// <summary>
		/// Adds a new symbol node host a specified index.<br />
		/// If needed, adds a space before it.<br />
		/// The default number of new line characters between two neighbors is 1.
		/// </summary>
		public void InsertSymbol(int index, string symbol, bool spaceBefore)
		{
			this.InsertSymbol(index, symbol, spaceBefore, 2);
		}

		/// <summary>
		/// Adds a new symbol node host a specified index.<br />
		/// Inserts no space before it.
		/// </summary>
		public void InsertSymbol(int index, string symbol)
		{
			this.InsertSymbol(index, symbol, false, 2);
		}

		/// <summary>
		/// Adds a new number node host a specified index.<br />
		/// If needed, adds a space before it.
		/// </summary>
		public void InsertNumber(int index, string number, bool spaceBefore, int newLineIndex)
		{
			this.Insert(index, new AstTokenNumber(this.SQLContext, number));
			if (spaceBefore)
			{
				this.InsertSpace(index, newLineIndex);
			}
		}

		/// <summary>
		/// Adds a new number node host a specified index.<br />
		/// If needed, adds a space before it.<br />
		/// The default number of new line characters between two neighbors is 1.
		/// </summary>
		public void InsertNumber(int index, string number, bool spaceBefore)
		{
			this.InsertNumber(index, number, spaceBefore, 2);
		}

		/// <summary>
		/// Adds a new number node host a specified index.<br />
		/// Inserts no space before it.
		/// </summary>
		public void InsertNumber(int index, string number)
		{
			this.InsertNumber(index, number, false, 2);
		}

		/// <summary>
		/// Adds a new string node host a specified index.<br />
		/// If needed, adds a space before it.
		/// </summary>
		public void InsertString(int index, string str, bool spaceBefore, int newLineIndex)
		{
			this.Insert(index, new AstTokenString(this.SQLContext, str));
			if (spaceBefore)
			{
				this.InsertSpace(index, newLineIndex);
			}
		}

		/// <summary>
		/// Adds a new string node host a specified index.<br />
		/// If needed, adds a space before it.<br />
		/// The default number of new line characters between two neighbors is 1.
		/// </summary>
		public void InsertString(int index, string str, bool spaceBefore)
		{
			this.InsertString(index, str, spaceBefore, 2);
		}

		/// <summary>
		/// Adds a new string node host a specified index.<br />
		/// Inserts no space before it.
		/// </summary>
		public void InsertString(int index, string str)
		{
			this.InsertString(index, str, false, 2);
		}

		/// <summary>
		/// Adds a new AstNodeNewLine node to this list.
		/// </summary>
		public void AddNewLine()
		{
			this.Add(new AstNodeNewLine(this.SQLContext));
		}

		/// <summary>
		/// Adds a new AstNodeNewLine node to this list.
		/// </summary>
		public void ANL()
		{
			this.AddNewLine();
		}

		/// <summary>
		/// Adds a new white space node to this list.
		/// </summary>
		public AstNodeWithList Space(int newLineIndex)
		{
			this.AddSpace(newLineIndex);
			return this;
		}

		/// <summary>
		/// Adds a new white space node to this list.<br />
		/// One new line character (normal space) is put between two neighbors.
		/// </summary>
		public AstNodeWithList Space()
		{
			return this.Space(2);
		}

		/// <summary>
		/// Adds a new AstNodeNewLine node to this list.
		/// </summary>
		public AstNodeWithList NewLine()
		{
			this.AddNewLine();
			return this;
		}

		/// <summary>
		/// Adds a new AstNode node to this list.
		/// </summary>
		public AstNodeWithList Node(AstNode node)
		{
			this.AddNode(node);
			return this;
		}

		/// <summary>
		/// Adds a new keyword node to this list.
		/// </summary>
		public AstNodeWithList Keyword(string keyword)
		{
			this.AddKeyword(keyword);
			return this;
		}

		/// <summary>
		/// Adds a new builtin node to this list.
		/// </summary>
		public AstNodeWithList Builtin(string builtin)
		{
			this.AddBuiltin(builtin);
			return this;
		}

		/// <summary>
		/// Adds a new  identifier node to this list.
		/// </summary>
		public AstNodeWithList Identifier(string identifier)
		{
			this.AddIdentifier(identifier);
			return this;
		}

		/// <summary>
		/// Adds a new symbol node to this list.
		/// </summary>
		public AstNodeWithList Symbol(string symbol)
		{
			this.AddSymbol(symbol);
			return this;
		}

		/// <summary>
		/// Adds a new number node to this list.
		/// </summary>
		public AstNodeWithList Number(string number)
		{
			this.AddNumber(number);
			return this;
		}

		/// <summary>
		/// Adds a new string node to this list.
		/// </summary>
		public AstNodeWithList String_(string @string)
		{
			this.AddString(@string);
			return this;
		}
	}
}
