/*
 * Represents a query parameter node. Symbol and Name are the tokens BuildSQLDirect writes. The
 * private-backed properties hold a DbType and comparison context: an operator, the compared field
 * and object, and metadata object and field. Only Symbol and Name are registered as AST fields,
 * and Assign carries the six properties over to copies.
 */
using System.Data;
namespace CyviNix.SyveVio {
    public class SQLExpressionParameter : SQLExpressionItem {
        /// <summary>
        /// DataType stays DbType.Object until a caller sets it.
        /// </summary>
        private DbType ddk = System.Data.DbType.Object;
        private string ddl;
        private string ddm;
        private string ddn;
        private MetadataObject ddo;
        private MetadataField ddp;
        public AstTokenSymbol Symbol;
        public AstToken Name;
        public DbType DataType {
            get {
                return ddk;
            }
            set {
                ddk = value;
            }
        }
        public string CompareOperator {
            get {
                return ddl;
            }
            set {
                ddl = value;
            }
        }
        public string ComparedField {
            get {
                return ddm;
            }
            set {
                ddm = value;
            }
        }
        public string ComparedObject {
            get {
                return ddn;
            }
            set {
                ddn = value;
            }
        }
        public MetadataObject MetadataObject {
            get {
                return ddo;
            }
            set {
                ddo = value;
            }
        }
        public MetadataField MetadataField {
            get {
                return ddp;
            }
            set {
                ddp = value;
            }
        }
        public SQLExpressionParameter(BaseSQLContext sqlContext)
            : base(sqlContext) {
        }
        /// <summary>
        /// Only Name is set here; Symbol remains null unless a caller assigns it.
        /// </summary>
        public SQLExpressionParameter(BaseSQLContext sqlContext, AstTokenIdentifier name)
            : base(sqlContext) {
            Name = name;
        }
        protected override void GetASTFields(AstFieldList l) {
            base.GetASTFields(l);
            l.Add(typeof(SQLExpressionParameter).GetField("Symbol", Helpers.ReflectionBindingFlags));
            l.Add(typeof(SQLExpressionParameter).GetField("Name", Helpers.ReflectionBindingFlags));
        }
        /// <summary>
        /// Symbol and Name are written back to back, with nothing between them.
        /// </summary>
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format) {
            BuildASTField(Symbol, builder, format, false);
            BuildASTField(Name, builder, format, false);
        }
        /// <summary>
        /// The six properties are copied only when the source is a SQLExpressionParameter; this
        /// override does not set Symbol or Name.
        /// </summary>
        public override void Assign(object source) {
            base.Assign(source);
            if (source is SQLExpressionParameter) {
                DataType = ((SQLExpressionParameter)source).DataType;
                CompareOperator = ((SQLExpressionParameter)source).CompareOperator;
                ComparedField = ((SQLExpressionParameter)source).ComparedField;
                ComparedObject = ((SQLExpressionParameter)source).ComparedObject;
                MetadataObject = ((SQLExpressionParameter)source).MetadataObject;
                MetadataField = ((SQLExpressionParameter)source).MetadataField;
            }
        }
    }
}
