/*
 * Renders a full-text query function used as a FROM source, in the form FuncName ( Name ,
 * column-or-star , What [, Count] ). The column is a child node, so GetASTFields adds FromCol to
 * the field list. Assign copies only the plain values (function name, search text, count flag and
 * count), on top of whatever the base Assign copies.
 */
namespace CyviNix.SyveVio
{
    public class OracleSQLFromFullTextQuery : SQLFromObject
    {
        public string FuncName;
        public SQLObjectColumn FromCol;
        public string What;
        /// <summary>
        /// Controls whether Count is written at all, so a Count of 0 is emitted only when this flag
        /// is true.
        /// </summary>
        public bool CountSpecified;
        public int Count;

        public OracleSQLFromFullTextQuery(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
            
        }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            l.Add(GetType().GetField("FromCol", Helpers.ReflectionBindingFlags));
        }

        public override void Assign(object source)
        {
            base.Assign(source);
            // A source of any other type still goes through base.Assign and then returns here,
            // leaving the four Oracle-specific values unchanged.
            var casted = source as OracleSQLFromFullTextQuery;
            if (null == casted)
                return;
            FuncName = casted.FuncName;
            What = casted.What;
            CountSpecified = casted.CountSpecified;
            Count = casted.Count;
        }

        public override void BuildExpression(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            builder.WriteKeyword(FuncName);
            builder.WriteSymbol("(");
            Name.BuildSQL(builder, format);
            builder.WriteSymbol(",");
            // With no FromCol, a star takes the second argument slot, so the argument count stays
            // the same.
            if (FromCol != null)
                FromCol.BuildSQL(builder, format);
            else
                builder.WriteSymbol("*");
            builder.WriteSymbol(",");
            builder.WriteString(What);
            // Count is written as a symbol from its decimal ToString text. For example, Count 5
            // with the flag set appends the tokens , and 5 before the closing parenthesis.
            if (CountSpecified)
            {
                builder.WriteSymbol(",");
                builder.WriteSymbol(Count.ToString());
            }
            builder.WriteSymbol(")");
        }
    }
}
