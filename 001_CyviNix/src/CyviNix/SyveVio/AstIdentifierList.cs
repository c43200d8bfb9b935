using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// List of identifier terminal symbols.
	/// </summary>
	public class AstIdentifierList : AstTokenList
	{
		/// <summary>
		/// Initializes a new instance of the <c>AstIdentifierList</c> class.
		/// </summary>
		/// <param name="sqlContext">A parent SQL context.</param>
		public AstIdentifierList(BaseSQLContext sqlContext) : base(sqlContext)
		{
			this.MinNodeClass = typeof(AstTokenIdentifier);
		}

		/// <summary>
		/// Accesses an item in this list at the specified index.
		/// </summary>
		public new AstTokenIdentifier this[int index]
		{
			get
			{
				return (AstTokenIdentifier)base[index];
			}
			set
			{
				base[index] = value;
			}
		}

		/// <summary>
		/// Adds an item to the end of this list and returns its new index.
		/// </summary>
		/// <param name="item">Item to add.</param>
		/// <returns>A new item index.</returns>
		public new int Add(AstTokenIdentifier item)
		{
			return base.Add(item);
		}

		/// <summary>
		/// Removes the first occurrence of a specific object from this list and releases the object.
		/// </summary>
		/// <param name="item">The object to remove from this list.</param>
		/// <returns>The index the item had in this list, or -1 if it was not found.</returns>
		public new int Remove(AstTokenIdentifier item)
		{
			return base.Remove(item);
		}

		/// <summary>
		/// Removes the specified item from this list without releasing it.
		/// </summary>
		/// <param name="token">Item to be removed from this list.</param>
		/// <returns>Returns the element that is removed from the list.</returns>
		public new AstTokenIdentifier Extract(AstTokenIdentifier token)
		{
			return (AstTokenIdentifier)base.Extract(token);
		}

		/// <summary>
		/// Removes the item at the specified index from this list without releasing it.
		/// </summary>
		/// <param name="index">Index to be removed from this list.</param>
		/// <returns>Returns the element that is removed from the list.</returns>
		public new AstTokenIdentifier Extract(int index)
		{
			return (AstTokenIdentifier)base.Extract(index);
		}

		/// <summary>
		/// Inserts an item to this list at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which item should be inserted.</param>
		/// <param name="obj">Item to insert.</param>
		public new void Insert(int index, AstTokenIdentifier obj)
		{
			base.Insert(index, obj);
		}

		/// <summary>
		/// Searches for the specified identifier and returns the zero-based index of the first occurrence within this list.
		/// </summary>
		/// <param name="token">The identifier to search for.</param>
		/// <returns>The zero-based index of the first occurrence of item within this list, if found; otherwise, -1.</returns>
		public int FindByIdToken(AstTokenIdentifier token)
		{
			for (int i = 0; i < this.Count; i++)
			{
				if (this.SQLContext.CompareIdentifiers(token, this[i]) == 0)
				{
					return i;
				}
			}
			return -1;
		}
	}
}
