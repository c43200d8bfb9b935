using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// List of arbitrary tokens.
	/// </summary>
	public class AstTokenList : AstNodeWithList
	{
		/// <summary>
		/// Initializes a new instance of the <c>AstTokenList</c> class.
		/// </summary>
		/// <param name="sqlContext">A parent SQL context.</param>
		public AstTokenList(BaseSQLContext sqlContext) : base(sqlContext)
		{
			this.MinNodeClass = typeof(AstNode);
		}

		/// <summary>
		/// Accesses an item in this list at the specified index.
		/// </summary>
		public new AstToken this[int index]
		{
			get
			{
				return (AstToken)this.Items[index];
			}
			set
			{
				this.Items[index] = value;
			}
		}

		/// <summary>
		/// Adds an item to the end of this list and returns its new index.
		/// </summary>
		/// <param name="item">Item to add.</param>
		/// <returns>A new item index.</returns>
		public new int Add(AstToken item)
		{
			return base.Add(item);
		}

		/// <summary>
		/// Removes the first occurrence of a specific object from this list and releases the object.
		/// </summary>
		/// <param name="item">Item to remove from this list.</param>
		/// <returns>The index the item had in this list, or -1 if it was not found.</returns>
		public new int Remove(AstToken item)
		{
			return base.Remove(item);
		}

		/// <summary>
		/// Removes the specified item from this list without releasing it.
		/// </summary>
		/// <param name="token">Item to be removed from this list.</param>
		/// <returns>Returns the element that is removed from the list.</returns>
		public new AstToken Extract(AstToken token)
		{
			return (AstToken)base.Extract(token);
		}

		/// <summary>
		/// Removes the item at the specified index from this list without releasing it.
		/// </summary>
		/// <param name="i">Index to be removed from this list.</param>
		/// <returns>Returns the element that is removed from the list.</returns>
		public new AstToken Extract(int i)
		{
			return (AstToken)base.Extract(i);
		}

		/// <summary>
		/// Inserts an item to this list at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which item should be inserted.</param>
		/// <param name="obj">Item to insert.</param>
		public new void Insert(int index, AstToken obj)
		{
			base.Insert(index, obj);
		}

		/// <summary>
		/// Searches for the specified token and returns the zero-based index of the first occurrence within this list.
		/// </summary>
		/// <param name="token">The string to search for.</param>
		/// <returns>The zero-based index of the first occurrence of item within this list, if found; otherwise, -1.</returns>
		public int FindByString(string token)
		{
			for (int i = 0; i < this.Count; i++)
			{
				if (string.Compare(token, this[i].Token, true) == 0)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Searches for the specified token and returns the zero-based index of the first occurrence within this list.
		/// </summary>
		/// <param name="token">The token to search for.</param>
		/// <returns>The zero-based index of the first occurrence of item within this list, if found; otherwise, -1.</returns>
		public int FindByToken(AstToken token)
		{
			for (int i = 0; i < this.Count; i++)
			{
				if (this.SQLContext.CompareTokens(token, this[i]) == 0)
				{
					return i;
				}
			}
			return -1;
		}
	}
}
