/*
 * Holds one piece of SQL text as a tree node and writes it as an identifier by default. Subclasses
 * change how the text is written by overriding BuildSQLDirect. They can intercept changes to the
 * text by overriding SetToken, which both the Token setter and the text constructor go through.
 */
namespace CyviNix.SyveVio
{
    public class AstToken : AstNode
    {
        private string tokenText = "";

        public string Token
        {
            get
            {
                return tokenText;
            }
            set
            {
                SetToken(value);
            }
        }

        public AstToken(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }
        
        public AstToken(BaseSQLContext sqlContext, string token)
            : base(sqlContext)
        {
            // Goes through the property rather than the field, so a subclass SetToken override
            // also handles the initial text.
            this.Token = token;
        }

        /// <summary>
        /// Called when the token's SQL context has changed (e.g. its syntax provider); tokens
        /// that cache context-dependent state refresh it here.
        /// </summary>
        internal virtual void OnContextSet(object value)
        {
        }
        
        public override void Dispose()
        {
            // After disposal IsEmpty reports true and ToString returns null, because the text
            // field is cleared here.
            tokenText = null;
            base.Dispose();
        }
        
        public override void Assign(object source)
        {
            base.Assign(source);
            if (source is AstToken)
            {
                // Writes the field directly, so a SetToken override is not run when copying text
                // from another token.
                tokenText = ((AstToken)source).Token;
            }
        }

        public AstToken Clone(BaseSQLContext sqlContext)
        {
            return (AstToken)base.Clone(sqlContext);
        }

        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(this.Token);
        }

        protected virtual void SetToken(string value)
        {
            tokenText = value;
        }

        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            builder.WriteIdentifier(this.Token);
        }

        public override string ToString()
        {
            return tokenText;
        }
    }
}
