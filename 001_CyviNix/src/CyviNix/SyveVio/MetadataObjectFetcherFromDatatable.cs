using System;
#if VER16
#endif
using System.Data;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// MetadataObjectsFetcher which works with a DataTable object as a metadata source.
	/// </summary>
	public class MetadataObjectFetcherFromDatatable : BaseMetadataObjectsFetcherVariants
	{
		private DataTable datatable;
		private int schemaField;
		private int nameField;
		private int typeField;
		private int systemField;
		private int userField;
		private int shortDescriptionField;
		private int longDescriptionField;
		private int referencedObjectNameField;
		private int referencedNameField;
		private int referencedSchemaField;
		private int referencedDatabaseField;
		/// <summary>
		/// A datatable with metadata.
		/// </summary>
		public DataTable Datatable
		{
			get
			{
				return datatable;
			}
			set
			{
				datatable = value;
			}
		}
		/// <summary>
		/// The index of DataColumn in the Datatable.Columns which contains schema names of metadata objects.
		/// </summary>
		protected int SchemaField
		{
			get
			{
				return schemaField;
			}
			set
			{
				schemaField = value;
			}
		}
		/// <summary>
		/// The index of DataColumn in the Datatable.Columns which contains names of metadata objects.
		/// </summary>
		protected int NameField
		{
			get
			{
				return nameField;
			}
			set
			{
				nameField = value;
			}
		}
		/// <summary>
		/// The index of DataColumn in the Datatable.Columns which contains types of metadata objects.
		/// </summary>
		protected int TypeField
		{
			get
			{
				return typeField;
			}
			set
			{
				typeField = value;
			}
		}
		/// <summary>
		/// The index of DataColumn in the Datatable.Columns which contains flags which are true only if this metadata object is a system object.
		/// </summary>
		protected int SystemField
		{
			get
			{
				return systemField;
			}
			set
			{
				systemField = value;
			}
		}
		/// <summary>
		/// The index of DataColumn in the Datatable.Columns which contains flags which are true only if this metadata object is a user object.
		/// </summary>
		protected int UserField
		{
			get
			{
				return userField;
			}
			set
			{
				userField = value;
			}
		}
		/// <summary>
		/// The index of DataColumn in the Datatable.Columns which contains short descriptions of metadata objects.
		/// </summary>
		protected int ShortDescriptionField
		{
			get
			{
				return shortDescriptionField;
			}
			set
			{
				shortDescriptionField = value;
			}
		}
		/// <summary>
		/// The index of DataColumn in the Datatable.Columns which contains long descriptions of metadata objects.
		/// </summary>
		protected int LongDescriptionField
		{
			get
			{
				return longDescriptionField;
			}
			set
			{
				longDescriptionField = value;
			}
		}
		/// <summary>
		/// The index of DataColumn in the Datatable.Columns which contains full names of referenced metadata objects.
		/// </summary>
		/// <remarks>For example, <para>"Northwind.dbo.Files"</para>
		/// This property is used only if ReferencedNameField property has been set to -1.</remarks>
		protected int ReferencedObjectNameField
		{
			get
			{
				return referencedObjectNameField;
			}
			set
			{
				referencedObjectNameField = value;
			}
		}
		/// <summary>
		/// The index of DataColumn in the Datatable.Columns which contains names of referenced databases.
		/// </summary>
		/// <remarks>This property is used only if ReferencedNameField property is not -1.</remarks> 
		protected int ReferencedDatabaseField
		{
			get
			{
				return referencedDatabaseField;
			}
			set
			{
				referencedDatabaseField = value;
			}
		}
		/// <summary>
		/// The index of DataColumn in the Datatable.Columns which contains names of referenced schemas.
		/// </summary>
		/// <remarks>This property is used only if ReferencedNameField property is not -1.</remarks> 
		protected int ReferencedSchemaField
		{
			get
			{
				return referencedSchemaField;
			}
			set
			{
				referencedSchemaField = value;
			}
		}
		/// <summary>
		/// The index of DataColumn in the Datatable.Columns which contains names of referenced names.
		/// </summary>
		/// <remarks>See also ReferencedObjectNameField.</remarks> 
		protected int ReferencedNameField
		{
			get
			{
				return referencedNameField;
			}
			set
			{
				referencedNameField = value;
			}
		}
		/// <summary>
		/// The name of DataColumn in the Datatable.Columns which contains schema names of metadata objects.
		/// </summary>
		public string SchemaFieldName { get; set; }
		/// <summary>
		/// The name of DataColumn in the Datatable.Columns which contains names of metadata objects.
		/// </summary>
		public string NameFieldName { get; set; }
		/// <summary>
		/// The name of DataColumn in the Datatable.Columns which contains types of metadata objects.
		/// </summary>
		public string TypeFieldName { get; set; }
		/// <summary>
		/// The name of DataColumn in the Datatable.Columns which contains flags which are true only if this metadata object is a system object.
		/// </summary>
		public string SystemFieldName { get; set; }
		/// <summary>
		/// The name of DataColumn in the Datatable.Columns which contains flags which are true only if this metadata object is a user object.
		/// </summary>
		public string UserFieldName { get; set; }
		/// <summary>
		/// The name of DataColumn in the Datatable.Columns which contains short descriptions of metadata objects.
		/// </summary>
		public string ShortDescriptionFieldName { get; set; }
		/// <summary>
		/// The name of DataColumn in the Datatable.Columns which contains long descriptions of metadata objects.
		/// </summary>
		public string LongDescriptionFieldName { get; set; }
		/// <summary>
		/// The name of DataColumn in the Datatable.Columns which contains full names of referenced metadata objects.
		/// </summary>
		/// <remarks>For example, <para>"Northwind.dbo.Files"</para>
		/// This property is used only if ReferencedNameFieldName is empty string.</remarks>
		public string ReferencedObjectNameFieldName { get; set; }
		/// <summary>
		/// The name of DataColumn in the Datatable.Columns which contains names of referenced databases.
		/// </summary>
		/// <remarks>This property is used only if ReferencedNameFieldName is not empty string.</remarks> 
		public string ReferencedDatabaseFieldName { get; set; }
		/// <summary>
		/// The name of DataColumn in the Datatable.Columns which contains names of referenced schemas.
		/// </summary>
		/// <remarks>This property is used only if ReferencedNameFieldName is not empty string.</remarks> 
		public string ReferencedSchemaFieldName { get; set; }
		/// <summary>
		/// The name of DataColumn in the Datatable.Columns which contains names of referenced names.
		/// </summary>
		/// <remarks>See also ReferencedObjectNameFieldName.</remarks> 
		public string ReferencedNameFieldName { get; set; }
		/// <summary>
		/// Creates an instance of the MetadataObjectFetcherFromDatatable.
		/// </summary>
		/// <param name="sqlContext">The instance of BaseSQLContext class.</param>
		public MetadataObjectFetcherFromDatatable(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}
		/// <summary>
		/// Initializes the state of MetadataObjectFetcher before exploring of metadata.
		/// </summary>
		public override void Init()
		{
			row = -1;
			if (!string.IsNullOrEmpty(SchemaFieldName))
				SchemaField = Datatable.Columns.IndexOf(SchemaFieldName);
			else
				SchemaField = -1;
			if (!string.IsNullOrEmpty(NameFieldName))
				NameField = Datatable.Columns.IndexOf(NameFieldName);
			else
				NameField = -1;
			if (!string.IsNullOrEmpty(TypeFieldName))
				TypeField = Datatable.Columns.IndexOf(TypeFieldName);
			else
				TypeField = -1;
			if (!string.IsNullOrEmpty(SystemFieldName))
				SystemField = Datatable.Columns.IndexOf(SystemFieldName);
			else
				SystemField = -1;
			if (!string.IsNullOrEmpty(UserFieldName))
				UserField = Datatable.Columns.IndexOf(UserFieldName);
			else
				UserField = -1;
			if (!string.IsNullOrEmpty(ShortDescriptionFieldName))
				ShortDescriptionField = Datatable.Columns.IndexOf(ShortDescriptionFieldName);
			else
				ShortDescriptionField = -1;
			if (!string.IsNullOrEmpty(LongDescriptionFieldName))
				LongDescriptionField = Datatable.Columns.IndexOf(LongDescriptionFieldName);
			else
				LongDescriptionField = -1;
			if (!string.IsNullOrEmpty(ReferencedObjectNameFieldName))
				ReferencedObjectNameField = Datatable.Columns.IndexOf(ReferencedObjectNameFieldName);
			else
				ReferencedObjectNameField = -1;
			if (!string.IsNullOrEmpty(ReferencedDatabaseFieldName))
				ReferencedDatabaseField = Datatable.Columns.IndexOf(ReferencedDatabaseFieldName);
			else
				ReferencedDatabaseField = -1;
			if (!string.IsNullOrEmpty(ReferencedSchemaFieldName))
				ReferencedSchemaField = Datatable.Columns.IndexOf(ReferencedSchemaFieldName);
			else
				ReferencedSchemaField = -1;
			if (!string.IsNullOrEmpty(ReferencedNameFieldName))
				ReferencedNameField = Datatable.Columns.IndexOf(ReferencedNameFieldName);
			else
				ReferencedNameField = -1;
		}


		protected int row = -1;

		protected override object GetKind()
		{
			if (TypeField != -1)
                return Convert.ToString(datatable.Rows[row][TypeField]);
			else
				return base.GetKind();
		}

		protected override object GetUser()
		{
			if (UserField != -1)
				return Convert.ToString(datatable.Rows[row][UserField]);
			else
				return base.GetUser();
		}

		protected override object GetSystem()
		{
			if (SystemField != -1)
				return Convert.ToString(datatable.Rows[row][SystemField]);
			else
				return base.GetSystem();
		}

		protected override void CalcObjectName(AstTokenIdentifier schema, AstTokenIdentifier name)
		{
			if (NameField != -1)
			{
				name.Token = TrimName(Convert.ToString(Datatable.Rows[row][NameField]));
				name.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();
				if ((SchemaField != -1) && (Datatable.Rows[row][SchemaField] != DBNull.Value))
				{
					schema.Token = TrimName(Convert.ToString(Datatable.Rows[row][SchemaField]));
					schema.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();
				}
			}
		}

		protected override void CalcReferencedObjectName(SQLQualifiedName database, AstTokenIdentifier schema, AstTokenIdentifier name)
		{
			if (ReferencedNameField != -1)
			{
				name.Token = TrimName(Convert.ToString(Datatable.Rows[row][ReferencedNameField]));
				name.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();
				if (ReferencedSchemaField != -1 && (Datatable.Rows[row][ReferencedSchemaField] != DBNull.Value))
				{
					schema.Token = TrimName(Convert.ToString(Datatable.Rows[row][ReferencedSchemaField]));
					schema.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();
				}
				if (ReferencedDatabaseField != -1 && (Datatable.Rows[row][ReferencedDatabaseField] != DBNull.Value))
				{
					AstTokenIdentifier token = new AstTokenIdentifier(SQLContext);
					token.Token = TrimName(Convert.ToString(Datatable.Rows[row][ReferencedDatabaseField]));
					token.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();
					database.Add(token);
				}
			}
			else
			{
				if (ReferencedObjectNameField != -1)
				{
					string refName = TrimName(Convert.ToString(Datatable.Rows[row][ReferencedObjectNameField]));
					SQLQualifiedName refQQname = SQLContext.ParseQualifiedNameQuoteIfNeed(refName);
					try
					{
						if (refQQname.Count > 0)
						{
							name.Assign(refQQname[0]);
							refQQname.Delete(0);
						}
						if ((SQLContext.SyntaxProvider.IsSupportSchemas()) && (refQQname.Count > 0))
						{
							schema.Assign(refQQname[0]);
							refQQname.Delete(0);
						}
						database.Assign(refQQname);
					}
					finally
					{
						refQQname.Dispose();
					}
				}
			}
		}

		protected override bool NextRecord()
		{
			if (row < datatable.Rows.Count - 1)
			{
				row++;
				return true;
			}
			else
				return false;
		}

		protected override string GetShortDescription()
		{
			if (ShortDescriptionField != -1)
				return Convert.ToString(datatable.Rows[row][ShortDescriptionField]);
			else
				return base.GetShortDescription();
		}

		protected override string GetLongDescription()
		{
			if (LongDescriptionField != -1)
				return Convert.ToString(datatable.Rows[row][LongDescriptionField]);
			else
				return base.GetLongDescription();
		}

	}
}
