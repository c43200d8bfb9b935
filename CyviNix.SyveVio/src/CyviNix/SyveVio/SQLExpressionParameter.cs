/*
 * A parameter reference written as its Symbol token directly followed by its Name token. Only
 * Symbol and Name are AST fields. The comparison details (operator, compared field and object) and
 * the metadata object and field are plain properties that are not written out. Assign carries
 * those properties over along with the base state.
 */
using System.Windows.Forms;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	public class SQLExpressionParameter: SQLExpressionItem
	{

		private string fCompareOperator = null;
		/// <summary>
		/// Compare operator tied to this parameter; not part of the generated SQL.
		/// </summary>
		public string CompareOperator
		{
			get
			{
				return fCompareOperator;
			}
			set
			{
				fCompareOperator = value;
			}
		}

		private string fComparedField = null;
		/// <summary>
		/// Compared field tied to this parameter; not part of the generated SQL.
		/// </summary>
		public string ComparedField
		{
			get
			{
				return fComparedField;
			}
			set
			{
				fComparedField = value;
			}
		}
		private string fComparedObject = null;
		/// <summary>
		/// Compared object tied to this parameter; not part of the generated SQL.
		/// </summary>
		public string ComparedObject
		{
			get
			{
				return fComparedObject;
			}
			set
			{
				fComparedObject = value;
			}
		}

		private MetadataObject fMetadataObject = null;
		public MetadataObject MetadataObject
		{
			get
			{
				return fMetadataObject;
			}
			set
			{
				fMetadataObject = value;
			}
		}

		private MetadataField fMetadataField = null;
		public MetadataField MetadataField
		{
			get
			{
				return fMetadataField;
			}
			set
			{
				fMetadataField = value;
			}
		}

		/// <summary>
		/// Symbol is written before Name; both are written by BuildSQLDirect.
		/// </summary>
		public AstTokenSymbol Symbol;
		public AstToken Name;

	
		public SQLExpressionParameter(BaseSQLContext sqlContext):base(sqlContext)
		{
		}
	
		/// <summary>
		/// Sets only Name; Symbol stays unset.
		/// </summary>
		public SQLExpressionParameter(BaseSQLContext sqlContext, AstTokenIdentifier name):base(sqlContext)
		{
		    this.Name = name;
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);

			l.Add(typeof(SQLExpressionParameter).GetField("Symbol", CyviNix.SyveVio.Helpers.ReflectionBindingFlags));
			l.Add(typeof(SQLExpressionParameter).GetField("Name", CyviNix.SyveVio.Helpers.ReflectionBindingFlags));
		}

	    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
	    {
	        // No space or separator is written between the two tokens here.
	        BuildASTField(Symbol, builder, format, false);
	        BuildASTField(Name, builder, format, false);
	    }

	    /// <summary>
	    /// The five extra values are copied only when the source is a SQLExpressionParameter; for
	    /// any other source they keep their current values. The metadata values are assigned as is,
	    /// so both nodes then share the same objects.
	    /// </summary>
	    public override void Assign(object source)
	    {
	        base.Assign(source);

            if (source is SQLExpressionParameter)
	        {
	            this.fCompareOperator = ((SQLExpressionParameter) source).CompareOperator;
	            this.fComparedField = ((SQLExpressionParameter) source).ComparedField;
	            this.fComparedObject = ((SQLExpressionParameter) source).ComparedObject;

	            this.fMetadataObject = ((SQLExpressionParameter)source).MetadataObject;
                this.fMetadataField = ((SQLExpressionParameter)source).MetadataField;
            }
	    }
	}
}
