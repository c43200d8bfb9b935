using System;
using System.Collections;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents an item in an SQL expression that is a list of other items.
	/// </summary>
    public class SQLExpressionItemWithList : SQLExpressionItem
    {
		public List<AstNode> Items = new List<AstNode>();
		/// <summary>
		/// Program interface to get and set the number of items in an expression list.
		/// </summary>
        public int Count
        {
            get { return this.Items.Count; }
            set
            {
                Helpers.ResizeList(this.Items, value, true);
            }
        }
        /// <summary>
        /// Program interface to get and set the expressions in a list.
        /// </summary>
        /// <param name="i">The index of the expression in the list to get or set.</param>
        public AstNode this[int i]
        {
            get { return this.Items[i]; }
            set { this.Items[i] = value; }
        }

       /// <summary>
		/// Constructor.
		/// </summary>
		public SQLExpressionItemWithList(BaseSQLContext sqlContext):base(sqlContext)
        {
        }

		/// <summary>
		/// Releases the resources held by this item.
		/// </summary>
		public override void Dispose()
        {
			base.Dispose();
			// bug in .net 1.1 that causes stack overflow on collections.
			// For some reason setting to null does not release the memory. We have to clear the
			// list before setting it to null.
			this.Items.Clear();
			this.Items = null;
		}

		/// <summary>
		/// Returns the index of the given item within the expression list.
		/// </summary>
		/// <param name="item">The given expression.</param>
		/// <returns>The index of the expression in the list or -1 if the expression is not in the list.</returns>
		public int IndexOf(AstNode item)
        {
            return this.Items.IndexOf(item);
        }

		/// <summary>
		/// Assignment method.
		/// </summary>
		public override void Assign(object source)
        {
            base.Assign (source);
            if (source is SQLExpressionItemWithList)
            {
                this.Clear ();
                for (int i = 0; i < ((SQLExpressionItemWithList)source).Count; ++i)
                {
                    this.Add(((SQLExpressionItemWithList)source).Items[i].Clone(this.SQLContext));
                }
            }
        }
        
		/// <summary>
		/// Returns the list of children for this expression item.
		/// </summary>
		/// <param name="l">The list that will be updated with the children for this expression item.</param>
		public override void GetMyChildren(ArrayList l)
        {
            base.GetMyChildren (l);
            int idx = this.FindFirstChildIndexForClass (typeof(SQLExpressionItemWithList));
            for (int i=this.Count-1; i>=0;--i)
            {
                l.Insert (idx, this[i]);
            }
        }
		/// <summary>
		/// Method that creates a string representation of an SQL expression.
		/// </summary>
		/// <param name="builder">The SQL builder that controls the construction of the SQL expression.</param>
		/// <param name="format">The formatting style that should be used when building the expression.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			for (int i = 0; i < this.Count; ++i)
			{
				AstNode item = this.Items[i];
				item.BuildSQL(builder, format);
				if (i < this.Count - 1)
				{
					builder.WriteSymbol(", ");
					builder.Space();
				}
			}
		}

		/// <summary>
		/// Removes the given expression item from the list.
		/// </summary>
		/// <param name="item">The given expression item.</param>
		/// <returns>The index in the list of the expression item to remove.</returns>
        public int Remove(AstNode item)
        {
			int result = this.Items.IndexOf(item);
			if (result != -1)
			{
				this.Items.RemoveAt(result);
			}
			return result;
        }

		/// <summary>
		/// Deletes an expression in the list at a given index.
		/// </summary>
		/// <param name="index">The given index of the expression to delete in the list.</param>
        public void Delete(int index)
        {
            AstNode item = this[index];
            if (item != null)
            {
                item.Dispose ();
            }
            this.Items.RemoveAt (index);
        }

		/// <summary>
		/// Deletes the given expression item from the list.
		/// </summary>
		/// <param name="item">The given expression item to delete.</param>
		public void Delete(AstNode item)
        {
            item.Dispose ();
            this.Items.Remove (item);
        }

		/// <summary>
		/// Extracts the given expression item from the list.
		/// </summary>
		/// <param name="item">The given expression item to extract.</param>
		/// <returns>The extracted expression item.</returns>
        public AstNode Extract (AstNode item)
        {
            this.Items.Remove (item);
            return item;
        }

		/// <summary>
		/// Extracts an expression in the list at a given index.
		/// </summary>
		/// <param name="i">The given index of the expression in the list to extract.</param>
		/// <returns>The extracted expression item.</returns>
        public AstNode Extract(int i)
        {
            AstNode result = this.Items[i];
            this.Items.RemoveAt(i);
            return result;
        }

		/// <summary>
		/// Adds an expression to the end of the list.
		/// </summary>
		/// <param name="item">The expression item to add.</param>
		/// <returns> The index in the list that the expression was added at.</returns>
        public int Add(AstNode item)
        {
            this.Items.Add(item);
            return this.Items.Count - 1;
        }

		/// <summary>
		/// Inserts an expression item at a given index in the list.
		/// </summary>
		/// <param name="i">The given index to insert the expression item at.</param>
		/// <param name="item">The expression item to insert.</param>
		public void Insert(int i, AstNode item)
        {
            this.Items.Insert(i, item);
        }

		/// <summary>
		/// Empties the expression item list.
		/// </summary>
        public void Clear()
        {
            for (int i=0; i< this.Count; ++i)
            {
				AstNode item = this[i];
				item.Dispose();
            }
            this.Items.Clear();
        }
    }
}
