/*
 * Gives an expression list whose members are typed as SQLExpressionItem, casting what the base
 * list stores. SQLExpressionLogicalCollection builds on it for logical groups: it forwards
 * RemoveLExpression and RestoreLExpression to every child, can move all items out of another
 * collection, and reports itself as logical.
 */
namespace CyviNix.SyveVio
{
    public class SQLExpressionItemWithExpressionList : SQLExpressionItemWithList
    {
        /// <summary>
        /// An item of any other type in Items makes the cast throw InvalidCastException.
        /// </summary>
        public new SQLExpressionItem this[int index]
        {
            get => (SQLExpressionItem) Items[index];
            set => Items[index] = value;
        }

        public new int Add(SQLExpressionItem item)
        {
            return base.Add(item);
        }

        public new SQLExpressionItem Extract(AstNode item)
        {
            return (SQLExpressionItem) base.Extract(item);
        }

        public new SQLExpressionItem Extract(int i)
        {
            return (SQLExpressionItem) base.Extract(i);
        }


        public SQLExpressionItemWithExpressionList(BaseSQLContext sqlContext) : base(sqlContext)
        {
        }
    }

    // ########################################################################
    public class SQLExpressionLogicalCollection : SQLExpressionItemWithExpressionList
    {
        public override void RemoveLExpression(SQLExpressionItem e)
        {
            for (var i = 0; i < Count; i++)
                this[i].RemoveLExpression(e);
        }

        public override void RestoreLExpression(SQLExpressionItem e)
        {
            for (var i = 0; i < Count; i++)
                this[i].RestoreLExpression(e);
        }

        /// <summary>
        /// Empties source into this collection in order, wrapping each item in SQLExpressionNot
        /// when addNot is set. The loop ends only because Extract(0) takes the first item out of
        /// source. The extender is copied only when both sides have one.
        /// </summary>
        public void TakeItemsFrom(SQLExpressionLogicalCollection source, bool addNot)
        {
            if (Extender != null && source.Extender != null)
                Extender.Assign(source.Extender);

            while (source.Count > 0)
                if (addNot)
                    Add(new SQLExpressionNot(SQLContext, source.Extract(0)));
                else
                    Add(source.Extract(0));
        }

        public override bool IsLogical()
        {
            return true;
        }

        /// <summary>
        /// Replaces the first child with the result of its own FindExpressionItem at the same
        /// position and returns this collection; an empty collection sets ei to null.
        /// </summary>
        public override SQLExpressionItem FindExpressionItem(out SQLExpressionItem ei)
        {
            if (Count > 0)
            {
                SQLExpressionItem e = Extract(0);
                Insert(0, e.FindExpressionItem(out ei));
            }
            else
                ei = null;

            return this;
        }

        public SQLExpressionLogicalCollection(BaseSQLContext sqlContext) : base(sqlContext)
        {
        }
    }
}
