using System.Collections;
using System;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Type of SQLFromSource for complex FROM clause
    /// </summary>
    public class SQLFromItem : SQLFromSource
    {
        /// <summary>
        /// Holds the joined datasources in FROM order; the first entry has no join operator before
        /// it.
        /// </summary>
        ArrayList FFromSourceList;

        public SQLFromItem(BaseSyntaxProvider sp)
            : base(sp)
        {
            FFromSourceList = new ArrayList();
        }

        /// <summary>
        /// Returns the number of underlying datasources in FROM clause
        /// </summary>
        public int Count {get {return GetCount();}}

        /// <summary>
        /// Returns SQLFromSource object at the specified position.
        /// </summary>
        public SQLFromSource this[int index] { get { return GetItem(index); } }

        /// <summary>
        /// Assigns the specified object to the current object
        /// </summary>
        public override void Assign(object Source)
        {
            base.Assign(Source);
            if (Source is SQLFromItem)
            {
                Clear();
                for (int i = 0; i < ((SQLFromItem)Source).Count; i++)
                {
                    // Each source is cloned so the copy does not share datasources with the
                    // original.
                    Add((SQLFromSource)((SQLFromItem)Source).GetItem(i).Clone());
                }
            }
        }

        /// <summary>
        /// Returns the list of all underlying datasources in FROM clause
        /// </summary>
        public override void GetMyChildren(ArrayList l)
        {
            base.GetMyChildren(l);
            for (int i = 0; i < Count; i++)
            {
                l.Add(this[i]);
            }
        }

        /// <summary>
        /// Nested FROM items are wrapped in parentheses so their joins stay grouped in the output.
        /// </summary>
        private void BuildSQLItem(ref SQLBuilder Builder, ref SQLBuilderSelectFormat Format, SQLFromSource Subject)
        {
            if (Subject is SQLFromItem)
                Builder.WriteSymbol(SYMBOLS.LPAREN);
            Builder.AddIndent(Format.IndentInPart);
            Subject.BuildSQL(Builder, Format);
            Builder.EndIndent();
            if (Subject is SQLFromItem)
                Builder.WriteSymbol(SYMBOLS.RPAREN);
        }

        /// <summary>
        /// Generates the SQL representation for the current object
        /// </summary>
        /// <param name="Builder"></param>
        /// <param name="Format"></param>
        public override void BuildSQLDirect(SQLBuilder Builder, SQLBuilderSelectFormat Format)
        {
            for (int i = 0; i < Count; i++)
            {
                if (i > 0)
                {
                    // When a join kind is present, the break or space comes before the join
                    // operator, and the break after it follows the join setting. Without a join
                    // kind, the break follows the operator and uses the datasource setting.
                    if (this[i].JoinKind != null)
                        Builder.NewLineOrSpace(Format.FromClauseFormat.NewLineAfterDatasource, 1);
                    GetItem(i).BuildJoinOperator(Builder, Format);
                    if (this[i].JoinKind == null)
                        Builder.NewLineOrSpace(Format.FromClauseFormat.NewLineAfterDatasource, 1);
                    else
                        Builder.NewLineOrSpace(Format.FromClauseFormat.NewLineAfterJoin, 1);
                }
                BuildSQLItem(ref Builder, ref Format, GetItem(i));
                // The ON condition is written after the datasource with its own indentation and
                // the join condition format.
                if (this[i].JoinOn != null)
                {
                    Builder.Space(3);
                    Builder.WriteKeyword(ActiveQueryKeywords.ON);
                    Builder.Space(3);
                    Builder.AddIndent(Format.FromClauseFormat.JoinConditionFormat.IndentNestedConditions);
                    this[i].JoinOn.BuildSQLCosmetic(Builder, Format, Format.FromClauseFormat.JoinConditionFormat, 0);
                    Builder.EndIndent();
                }
            }
        }

        /// <summary>
        /// Generates the SQL, that represents the object, in text form. Approximately the same as BuildSQL method
        /// </summary>
        public override void BuildExpression(SQLBuilder Builder, SQLBuilderSelectFormat Format)
        {
            BuildSQL(Builder, Format);
        }

        int GetCount()
        {
            return FFromSourceList.Count;
        }

        SQLFromSource GetItem(int index)
        {
            return (SQLFromSource)FFromSourceList[index];
        }

        /// <summary>
        /// Adds underlying datasource to the end of the FROM clause
        /// </summary>
        public int Add(SQLFromSource Joined)
        {
            return FFromSourceList.Add(Joined);
        }

        /// <summary>
        /// Returns the index of underlying datasource in FROM clause with the specified object
        /// </summary>
        public int IndexOf(SQLFromSource fs)
        {
            return FFromSourceList.IndexOf(fs);
        }

        /// <summary>
        /// Deletes underlying datasource with specified index from the FROM clause
        /// </summary>
        /// <param name="i"></param>
        public void Delete(int i)
        {
            FFromSourceList.RemoveAt(i);
        }

        /// <summary>
        /// Extracts the specified underlying datasource from the FROM clause
        /// </summary>
        public SQLFromSource Extract(SQLFromSource _sql)
        {
            // Throws when the source is absent, because IndexOf then returns -1.
            SQLFromSource result = (SQLFromSource)FFromSourceList[FFromSourceList.IndexOf(_sql)];
            FFromSourceList.Remove(_sql);
            return result;
        }

        /// <summary>
        /// Extracts the underlying datasource with specified index from the FROM clause
        /// </summary>
        public SQLFromSource Extract(int i)
        {
            SQLFromSource result = (SQLFromSource)FFromSourceList[i];
            FFromSourceList.RemoveAt(i);
            return result;
        }

        /// <summary>
        /// Removes all underlying datasources from the FROM clause
        /// </summary>
        public void Clear()
        {
            FFromSourceList.Clear();
        }

        /// <summary>
        /// Always leaves the field list empty; the arguments are ignored.
        /// </summary>
        public override void CalcFieldList(ArrayList ACTEList, ArrayList AFromSourceList, bool AMetadataContainer)
        {
            FieldList.Clear();
        }
    }
}
