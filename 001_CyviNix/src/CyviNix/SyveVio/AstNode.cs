using System;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Base class for most AST nodes.
    /// </summary>
    public class AstNode : AstExtender
    {
        public AstExtender fExtender;
        /// <summary>
        /// Syntax extender of the node.
        /// </summary>
        public AstExtender Extender
        {
            get
            {
                return fExtender;
            }
            set
            {
                fExtender = value;
            }
        }

        /// <summary>
        /// Creates a new instance of AstNode.
        /// </summary>
        /// <param name="sqlContext">SQLContext for the node.</param>
        public AstNode(BaseSQLContext sqlContext) : base(sqlContext)
        {
            UpdateExtender();
            SQLContext.RegisterNode(this);
        }

        /// <summary>
        /// Releases this AST node instance.
        /// </summary>
        public override void Dispose()
        {
            SQLContext.UnregisterNode(this);
            base.Dispose();
        }

        internal virtual void OnContextChanged(object context)
        {
            UpdateExtender();
        }
        /// <summary>
        /// Returns a copy of the given parse tree branch.
        /// </summary>
        /// <param name="sqlContext">The SQLContext for the clone nodes.</param>
        /// <returns>Returns a copy of the given parse tree branch.</returns>
        public new AstNode Clone(BaseSQLContext sqlContext)
        {
            return (AstNode)base.Clone(sqlContext);
        }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            l.Add(typeof(AstNode).GetField(nameof(fExtender), Helpers.ReflectionBindingFlags));
        }

        /// <summary>
        /// Updates node extender.
        /// </summary>
        protected void UpdateExtender()
        {
            if (!IsAlive())
                return;

            BaseSyntaxProvider sd =  SQLContext.SyntaxProvider;
            System.Type type = null;
            if (sd != null)
                type = SQLContext.SyntaxProvider.FindExtenderClass(GetType(), true);

            if (type == null)
            {
                fExtender = null;
            }
            else if (Extender == null)
            {
                fExtender = (AstExtender)AstNodeBase.FastConstructor(type, SQLContext);
            }
            else if (Extender.GetType() != type)
            {
                AstExtender ce = fExtender;
                fExtender = (AstExtender)AstNodeBase.FastConstructor(type, SQLContext);
                fExtender.Assign(ce);
                ce = null;
            }
        }

        /// <summary>
        /// Override this method to provide an implementation of a node edit dialog.
        /// </summary>
        /// <param name="n">The node to edit properties.</param>
        /// <param name="parameter">An additional parameter for the edit dialog.</param>
        /// <returns>Returns true if the node was edited.</returns>
        public virtual bool EditPropsInternal(AstNode n, object parameter)
        {
            return false;
        }

        /// <summary>
        /// Outputs an SQL fragment rendered from the specified branch of AST.
        /// </summary>
        /// <param name="builder">Use builder to write the rendered fragment.</param>
        /// <param name="format">Provides query building options.</param>
        public virtual void BuildSQL(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            builder.RaiseBeginBuildSQLForNode(this);
            try
            {
                if (fExtender != null)
                    fExtender.BuildSQLForNode(this, builder, format);
                else
                    BuildSQLDirect(builder, format);
            }
            finally
            {
                builder.RaiseEndBuildSQLForNode(this);
            }
        }

        /// <summary>
        /// Override to implement the BuildSQL method.
        /// </summary>
        /// <param name="builder">Use builder to write the rendered fragment.</param>
        /// <param name="format">Provides query building options.</param>
        public virtual void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {

        }

        /// <summary>
        /// Returns an SQL fragment rendered from the specified branch of AST.
        /// </summary>
        /// <param name="sqlBuilder">Use builder to write the rendered fragment.</param>
        /// <returns>Returns SQL fragment.</returns>
        public string SimpleSQL(SQLBuilder sqlBuilder)
        {
            sqlBuilder.BeginBuild();
            try
            {
                BuildSQL(sqlBuilder,sqlBuilder.MainQueryFormat);
            }
            finally
            {
                sqlBuilder.EndBuild();
            }

            return sqlBuilder.Result;
        }

        /// <summary>
        /// Returns an SQL fragment rendered from the specified branch of AST (the 2.x name of SimpleSQL).
        /// </summary>
        /// <param name="sqlBuilder">Use builder to write the rendered fragment.</param>
        /// <returns>Returns SQL fragment.</returns>
        public string GetSQL(SQLBuilder sqlBuilder)
        {
            return SimpleSQL(sqlBuilder);
        }

        /// <summary>
        /// <code>
        /// EditProps(object parameter);
        /// </code>
        /// Shows dialog to edit this AST node instance.
        /// </summary>
        /// <param name="parameter">A parameter param. Type: System.Object, parameter.</param>
        public void EditProps(object parameter)
        {
            AstNode n = (AstNode)this.Clone(this.SQLContext);
            if (Extender != null)
            {
                if (!Extender.EditPropsForNode(n, parameter))
                    return;
            }
            else if (!EditPropsInternal(n, parameter))
                return;

            Assign(n);
        }
    }
}
