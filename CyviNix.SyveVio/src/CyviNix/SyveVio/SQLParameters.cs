/*
 * Turns the parameter nodes of a parsed SQL expression tree into a list of read-only Parameter
 * records and keeps that list in step with the query builder. ReloadParameterListFromAST rebuilds
 * the list from a tree. SetParametersInvalid empties it and marks it stale, after which Count, the
 * indexer and enumeration each call QueryBuilder.SyncParameterList before reading the items.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace CyviNix.SyveVio
{
    public class Parameter
    {
        private string paramSymbol, paramName;
        private DbType paramType; // e.g. @param1 = 'abc' -> symbol: @, name: param1, sqlType: integer...
        private string paramCompareOperatorSQL;
        private string comparedField;
        private string comparedObject;
        private MetadataObject fMetadataObject;
        private MetadataField fMetadataField;

        public string Symbol
        {
            get { return paramSymbol; }
        }

        public string Name
        {
            get { return paramName; }
        }

        public string FullName
        {
            get { return GetName(); }
        }

        public DbType DataType
        {
            get { return paramType; }
        }

        public string CompareOperator
        {
            get { return paramCompareOperatorSQL; }
        }

        public string ComparedField
        {
            get { return comparedField; }
        }

        public string ComparedObject
        {
            get { return comparedObject; }
        }

        public MetadataObject MetadataObject
        {
            get { return fMetadataObject; }
        }

        public MetadataField MetadataField
        {
            get { return fMetadataField; }
        }

        public Parameter(SQLExpressionParameter param)
        {
            // A missing symbol or name is stored as an empty string rather than null. Present ones
            // are rendered with the context's non-quoted SQL builder.
            if (param.Symbol != null)
                paramSymbol = param.Symbol.GetSQL(param.SQLContext.SQLBuilderExpressionNonQuoted);
            else
                paramSymbol = "";
            if (param.Name != null)
                paramName = param.Name.GetSQL(param.SQLContext.SQLBuilderExpressionNonQuoted);
            else
                paramName = "";
            paramCompareOperatorSQL = param.CompareOperator;
            comparedField = param.ComparedField;
            comparedObject = param.ComparedObject;
            paramType = param.DataType;
            fMetadataObject = param.MetadataObject;
            fMetadataField = param.MetadataField;
        }

        private string GetName()
        {
            return paramSymbol + paramName;
        }
    }

    public class ParameterList: IEnumerable<Parameter>
    {
        /// <summary>
        /// This list is internal, so code in the same assembly can read or fill it directly,
        /// bypassing the validity check that the public accessors perform.
        /// </summary>
        internal readonly List<Parameter> Items = new List<Parameter>();
        QueryBuilder FQueryBuilder;
        /// <summary>
        /// Scratch list of nodes gathered during one traversal. It is cleared and refilled at each
        /// reload with a non-null tree.
        /// </summary>
        ArrayList fParamNodes = new ArrayList();
        /// <summary>
        /// Starts true, so a new list counts as valid and empty until SetParametersInvalid is
        /// called.
        /// </summary>
        bool FParametersValid = true;

        public QueryBuilder QueryBuilder
        {
            get { return FQueryBuilder; }
        }

        public int Count
        {
            get { return GetCount(); }
        }

        public Parameter this [int index]
        {
            get { return GetItem(index); }
        }

        public bool ParametersValid
        {
            get { return FParametersValid; }
        }

        public ParameterList(QueryBuilder queryBuilder)
        {
            FQueryBuilder = queryBuilder;
        }

        /// <summary>
        /// When the list is invalid, QueryBuilder.SyncParameterList runs before the count is read.
        /// </summary>
        private int GetCount()
        {
            // Items is read right after the sync call, with no second validity check.
            if (!ParametersValid)
                QueryBuilder.SyncParameterList();
            return Items.Count;
        }

        private Parameter GetItem(int a)
        {
            if (!ParametersValid)
                QueryBuilder.SyncParameterList();
            // The List indexer throws ArgumentOutOfRangeException for an index outside 0 to Count
            // minus 1.
            return Items[a];
        }

        private void GetParameterHandler(AstNodeBase node)
        {
            if (node is SQLExpressionParameter)
                fParamNodes.Add(node);
        }

        /// <summary>
        /// Rebuilds Items in depth-first traversal order, one Parameter per parameter node, so a
        /// parameter used twice in the query appears twice. A null tree leaves the list empty but
        /// still marks it valid.
        /// </summary>
        public void ReloadParameterListFromAST(AstNode ast)
        {
            Items.Clear();
            if (ast != null)
            {
                fParamNodes.Clear();
                // GetParameterHandler keeps only SQLExpressionParameter nodes and ignores every
                // other node type.
                ast.TraverseASTTreeDepthFirst(GetParameterHandler);
                for (int i = 0; i < fParamNodes.Count; i++)
                    Items.Add(new Parameter((SQLExpressionParameter)fParamNodes[i]));
            }
            SetParametersValid();
        }

        protected virtual void SetParametersInvalidInternal()
        {
            // Virtual, so an override can replace this clearing step. It runs after the valid flag
            // has been set to false.
            Items.Clear();
        }

        public void SetParametersInvalid()
        {
            FParametersValid = false;
            SetParametersInvalidInternal();
        }

        public void SetParametersValid()
        {
            FParametersValid = true;
        }

        public IEnumerator<Parameter> GetEnumerator()
        {
            if (!ParametersValid)
                QueryBuilder.SyncParameterList();
            return Items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
