/*
 * Holds the OUTER part of a join kind as two flags. BuildOuter decides whether the outer keyword
 * is written, from these flags, the builder's OuterKeywordInLinks mode and the syntax provider.
 * Assign copies both flags from another SQLJoinKindOuter.
 */
using System;
using System.Windows.Forms;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{

	public class SQLJoinKindOuter: SQLJoinKind
	{
	    public bool Outer = false;
	    public bool Exception = false;
	
		public SQLJoinKindOuter(BaseSQLContext sqlContext): base(sqlContext)
		{
		}

	    public override void Assign(object source)
	    {
	        base.Assign(source);

            SQLJoinKindOuter src = source as SQLJoinKindOuter;
            if (src != null)
	        {
	            this.Outer = src.Outer;
	            this.Exception = src.Exception;
	        }
	    }

        protected void BuildOuter(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // Exception writes uppercase OUTER and returns, ignoring the builder mode and the
            // provider.
            if (this.Exception)
            {
                builder.WriteKeyword("OUTER");
                builder.Space();
                return;
            }

            BaseSyntaxProvider Syntax = this.SQLContext.SyntaxProvider;
            // The keyword is written when Outer is set and the builder is not SkipIfPossible, or
            // when the provider makes it mandatory, or when the builder is PrintAlways. Example:
            // Outer true, SkipIfPossible, provider not mandatory: omitted.
            if ((this.Outer && builder.OuterKeywordInLinks != SkipKeywordMode.SkipIfPossible)
                || (Syntax != null && Syntax.IsOuterKeywordInLinksMandatory()) 
                || builder.OuterKeywordInLinks == SkipKeywordMode.PrintAlways)
            {
                builder.WriteKeyword("outer");
                builder.Space();
            }
        }
	}

}
