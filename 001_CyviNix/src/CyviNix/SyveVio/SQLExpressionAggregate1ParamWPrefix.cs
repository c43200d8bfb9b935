using System;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Type of SQLExpressionAggregate1Param with support for Prefix parameter
    /// </summary>
    public class SQLExpressionAggregate1ParamWPrefix : SQLExpressionAggregate1Param
    {
        /// <summary>
        /// Optional DISTINCT or UNIQUE keyword written before the parameter; any other value writes
        /// nothing.
        /// </summary>
        public SQLAggregateParamPrefixes Prefix;
            
        public SQLExpressionAggregate1ParamWPrefix(BaseSyntaxProvider sp)
            : base(sp)
        {
        }
        /// <summary>
        /// Assigns the specified object to the current object
        /// </summary>
        public override void Assign(object Source)
        {
            // The prefix is copied only from a source of this same type; other sources leave it
            // unchanged.
            base.Assign(Source);
            if (Source is SQLExpressionAggregate1ParamWPrefix)
                Prefix = ((SQLExpressionAggregate1ParamWPrefix)Source).Prefix;
        }

        /// <summary>
        /// Generates the SQL representation for the current object
        /// </summary>
        /// <param name="Builder"></param>
        /// <param name="Format"></param>
        public override void BuildSQLDirect(SQLBuilder Builder, SQLBuilderSelectFormat Format)
        {
            BuildFunctionName(Builder, Format);
            Builder.WriteSymbol(SYMBOLS.LPAREN);
            // Writes the prefix keyword followed by a space, giving for example DISTINCT x inside
            // the parentheses.
            switch (Prefix)
            {
                case SQLAggregateParamPrefixes.Distinct: 
                    Builder.WriteKeyword(ActiveQueryKeywords.DISTINCT);
                    Builder.Space(3);
                    break;
                case SQLAggregateParamPrefixes.Unique:
                    Builder.WriteKeyword(ActiveQueryKeywords.UNIQUE);
                    Builder.Space(3);
                    break;
            }
            BuildASTField(Param, Builder, Format, false);
            Builder.WriteSymbol(SYMBOLS.RPAREN);
        }
    }
}
