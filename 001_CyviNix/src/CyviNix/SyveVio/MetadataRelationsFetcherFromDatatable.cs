using System;
using System.Text;
using System.Data;

namespace CyviNix.SyveVio
{
    public class MetadataRelationsFetcherFromDatatable : BaseMetadataRelationsFetcher
    {
		#region Members
        protected string[] CurrentKeyFields;
        protected string[] CurrentChildFields;

		private int currentRecordIndex = -1;
		private DataTable datatable;
		private int pkDatabaseField;
		private int pkSchemaField;
		private int pkNameField;
		private int fkDatabaseField;
		private int fkSchemaField;
		private int fkNameField;
		private int pkField;
		private int fkField;
		private int ordinalField;
		private int foreignKeyIdField = -1;
		private string fieldsSeparator;
		private int currentOrdinal = int.MaxValue;
		private int currentRelationIndex;
		private string pkDatabaseFieldName;
		private string pkSchemaFieldName;
		private string pkNameFieldName;
		private string fkDatabaseFieldName;
		private string fkSchemaFieldName;
		private string fkNameFieldName;
		private string pkFieldName;
		private string fkFieldName;
		private string ordinalFieldName;
		private string foreignKeyIdFieldName;
		#endregion

		#region Properties
		public int CurrentOrdinal
		{
			get
			{
				return currentOrdinal;
			}
			set
			{
				currentOrdinal = value;
			}
		}

		public int PkDatabaseField
		{
			get
			{
				return pkDatabaseField;
			}
			set
			{
				pkDatabaseField = value;
			}
		}

		public int PkSchemaField
		{
			get
			{
				return pkSchemaField;
			}
			set
			{
				pkSchemaField = value;
			}
		}

		public int PkNameField
		{
			get
			{
				return pkNameField;
			}
			set
			{
				pkNameField = value;
			}
		}

		public int FkDatabaseField
		{
			get
			{
				return fkDatabaseField;
			}
			set
			{
				fkDatabaseField = value;
			}
		}

		public int FkSchemaField
		{
			get
			{
				return fkSchemaField;
			}
			set
			{
				fkSchemaField = value;
			}
		}

		public int FkNameField
		{
			get
			{
				return fkNameField;
			}
			set
			{
				fkNameField = value;
			}
		}

		public int PkField
		{
			get
			{
				return pkField;
			}
			set
			{
				pkField = value;
			}
		}

		public int FkField
		{
			get
			{
				return fkField;
			}
			set
			{
				fkField = value;
			}
		}

		public int OrdinalField
		{
			get
			{
				return ordinalField;
			}
			set
			{
				ordinalField = value;
			}
		}

		public int ForeignKeyIdField
		{
			get
			{
				return foreignKeyIdField;
			}
			set
			{
				foreignKeyIdField = value;
			}
		}

		public string FieldsSeparator
		{
			get
			{
				return fieldsSeparator;
			}
			set
			{
				fieldsSeparator = value;
			}
		}

		public string PkDatabaseFieldName
		{
			get
			{
				return pkDatabaseFieldName;
			}
			set
			{
				pkDatabaseFieldName = value;
			}
		}

		public string PkSchemaFieldName
		{
			get
			{
				return pkSchemaFieldName;
			}
			set
			{
				pkSchemaFieldName = value;
			}
		}

		public string PkNameFieldName
		{
			get
			{
				return pkNameFieldName;
			}
			set
			{
				pkNameFieldName = value;
			}
		}

		public string PkFieldName
		{
			get
			{
				return pkFieldName;
			}
			set
			{
				pkFieldName = value;
			}
		}

		public string FkDatabaseFieldName
		{
			get
			{
				return fkDatabaseFieldName;
			}
			set
			{
				fkDatabaseFieldName = value;
			}
		}

		public string FkSchemaFieldName
		{
			get
			{
				return fkSchemaFieldName;
			}
			set
			{
				fkSchemaFieldName = value;
			}
		}

		public string FkNameFieldName
		{
			get
			{
				return fkNameFieldName;
			}
			set
			{
				fkNameFieldName = value;
			}
		}

		public string FkFieldName
		{
			get
			{
				return fkFieldName;
			}
			set
			{
				fkFieldName = value;
			}
		}

		public string OrdinalFieldName
		{
			get
			{
				return ordinalFieldName;
			}
			set
			{
				ordinalFieldName = value;
			}
		}

		public string ForeignKeyIdFieldName
		{
			get
			{
				return foreignKeyIdFieldName;
			}
			set
			{
				foreignKeyIdFieldName = value;
			}
		}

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
		#endregion 

		public MetadataRelationsFetcherFromDatatable(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }

        public override void Init()
        {
            InitDefault();
            if (!string.IsNullOrEmpty(PkDatabaseFieldName))
                PkDatabaseField = Datatable.Columns.IndexOf(PkDatabaseFieldName);
            else
                PkDatabaseField = -1;

            if (!string.IsNullOrEmpty(PkSchemaFieldName))
                PkSchemaField = Datatable.Columns.IndexOf(PkSchemaFieldName);
            else
                PkSchemaField = -1;

            if (!string.IsNullOrEmpty(PkNameFieldName))
                PkNameField = Datatable.Columns.IndexOf(PkNameFieldName);
            else
                PkNameField = -1;

            if (!string.IsNullOrEmpty(PkFieldName))
                PkField = Datatable.Columns.IndexOf(PkFieldName);
            else
                PkField = -1;

            if (!string.IsNullOrEmpty(FkDatabaseFieldName))
                FkDatabaseField = Datatable.Columns.IndexOf(FkDatabaseFieldName);
            else
                FkDatabaseField = -1;

            if (!string.IsNullOrEmpty(FkSchemaFieldName))
                FkSchemaField = Datatable.Columns.IndexOf(FkSchemaFieldName);
            else
                FkSchemaField = -1;

            if (!string.IsNullOrEmpty(FkNameFieldName))
                FkNameField = Datatable.Columns.IndexOf(FkNameFieldName);
            else
                FkNameField = -1;

            if (!string.IsNullOrEmpty(FkFieldName))
                FkField = Datatable.Columns.IndexOf(FkFieldName);
            else
                FkField = -1;

            if (!string.IsNullOrEmpty(OrdinalFieldName))
                OrdinalField = Datatable.Columns.IndexOf(OrdinalFieldName);
            else
                OrdinalField = -1;

            if (!string.IsNullOrEmpty(ForeignKeyIdFieldName))
                ForeignKeyIdField = Datatable.Columns.IndexOf(ForeignKeyIdFieldName);
            else
                ForeignKeyIdField = -1;
        }

        protected override bool IsEndOfRelation()
        {
            if (Datatable == null)
                return true;
            if ((OrdinalField != -1)
                && (CurrentOrdinal >= Convert.ToInt32(Datatable.Rows[currentRecordIndex][OrdinalField])))
                return true;
            if (ForeignKeyIdField != -1)
                return currentRelationIndex != Convert.ToInt32(Datatable.Rows[currentRecordIndex][ForeignKeyIdField]);
            return false;
        }

        protected override void CalcPrimaryObjectName(SQLQualifiedName database, AstTokenIdentifier schema, AstTokenIdentifier name)
        {
            CalcPrimaryObjectNameDefault(database, schema, name);

            if (PkNameField != -1)
            {
                name.Token = TrimName(Convert.ToString(Datatable.Rows[currentRecordIndex][PkNameField]));
                name.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();
            }

            if (PkSchemaField != -1)
            {
                schema.Token = TrimName(Convert.ToString(Datatable.Rows[currentRecordIndex][PkSchemaField]));
                schema.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();
            }

            if (PkDatabaseField != -1)
            {
                AstTokenIdentifier token = new AstTokenIdentifier(SQLContext, TrimName(Convert.ToString(Datatable.Rows[currentRecordIndex][PkDatabaseField])), SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
                database.Add(token);
            }
        }

        protected override void CalcChildObjectName(SQLQualifiedName database, AstTokenIdentifier schema, AstTokenIdentifier name)
        {
            CalcChildObjectNameDefault(database, schema, name);

            if (FkNameField != -1)
            {
                name.Token = TrimName(Convert.ToString(Datatable.Rows[currentRecordIndex][FkNameField]));
                name.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();
            }

            if (FkSchemaField != -1)
            {
                schema.Token = TrimName(Convert.ToString(Datatable.Rows[currentRecordIndex][FkSchemaField]));
                schema.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();
            }

            if (FkDatabaseField != -1)
            {
                AstTokenIdentifier token = new AstTokenIdentifier(SQLContext, TrimName(Convert.ToString(Datatable.Rows[currentRecordIndex][FkDatabaseField])), SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
                database.Add(token);
            }
        }

        protected override bool NextRecord()
        {
            if (currentRecordIndex < Datatable.Rows.Count - 1)
            {
                currentRecordIndex++;
                return true;
            }
            return false;
        }

        protected override void CalcRelationFieldNames(MetadataObject metadataObject, MetadataRelation relation, SQLQualifiedName parentField, SQLQualifiedName childField)
        {
            base.CalcRelationFieldNames(metadataObject, relation, parentField, childField);
            if (!string.IsNullOrEmpty(FieldsSeparator))
            {
                if (!string.IsNullOrEmpty(CurrentKeyFields[CurrentOrdinal]))
                    parentField.AddName(CurrentKeyFields[CurrentOrdinal], SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
                if (!string.IsNullOrEmpty(CurrentChildFields[CurrentOrdinal]))
                    childField.AddName(CurrentChildFields[CurrentOrdinal], SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
            }
            else if (PkField != -1 && FkField != -1)
            {
                string parentValue = TrimName(Convert.ToString(Datatable.Rows[currentRecordIndex][PkField]));
                if (!string.IsNullOrEmpty(parentValue))
                    parentField.AddName(parentValue, SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());

                parentValue = TrimName(Convert.ToString(Datatable.Rows[currentRecordIndex][FkField]));
                if (!string.IsNullOrEmpty(parentValue))
                    childField.AddName(parentValue, SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
                
                if (OrdinalField != -1)
                    CurrentOrdinal = Convert.ToInt32(Datatable.Rows[currentRecordIndex][OrdinalField]);
            }
          }

        protected override void BeginCalcFields(MetadataObject metadataObject, MetadataRelation relation)
        {
            base.BeginCalcFields(metadataObject, relation);
            if (metadataObject != null && relation != null
                && !string.IsNullOrEmpty(FieldsSeparator) && PkField != -1 && FkField != -1)
            {
                CurrentOrdinal = 0;

                string fields = TrimName(Convert.ToString(Datatable.Rows[currentRecordIndex][PkField]));
                CurrentKeyFields = fields.Split(new char[] { ';' });

                fields = TrimName(Convert.ToString(Datatable.Rows[currentRecordIndex][FkField]));
                CurrentChildFields = fields.Split(new char[] { ';' });
            }
        }

        protected override void BeginRelation(MetadataObject metadataObject, MetadataRelation relation)
        {
            base.BeginRelation(metadataObject, relation);
            
            CurrentOrdinal = int.MinValue;
            if (ForeignKeyIdField != -1)
                currentRelationIndex = Convert.ToInt32(Datatable.Rows[currentRecordIndex][ForeignKeyIdField]);
        }
    }
    
    public class MetadataSchemasFetcherFromDatatable : BaseMetadataSchemasFetcher
    {
        private int currentRecordIndex = -1;
        private DataTable datatable;
		private int nameField;
		private string nameFieldName;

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

		public string NameFieldName
		{
			get
			{
				return nameFieldName;
			}
			set
			{
				nameFieldName = value;
			}
		}

   		public MetadataSchemasFetcherFromDatatable(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }

        protected override void Init()
        {
            currentRecordIndex = -1;
            if (!string.IsNullOrEmpty(NameFieldName))
                NameField = Datatable.Columns.IndexOf(NameFieldName);
            else
                NameField = -1;
        }

        protected override bool NextRecord()
        {
            if (currentRecordIndex < Datatable.Rows.Count - 1)
            {
                currentRecordIndex++;
                return true;
            }
            return false;
        }

        protected override void CalcSchemaName(AstTokenIdentifier name)
        {
            base.CalcSchemaName(name);
            if (NameField != -1)
            {
                name.Token = TrimName(Convert.ToString(Datatable.Rows[currentRecordIndex][NameField]));
                name.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();
            }
        }
   }

    public class MetadataSchemasFetcherFromQuery : MetadataSchemasFetcherFromDatatable
	{
		private string query;
		private IDataReader dataReader;

		public IDataReader DataReader
		{
			get
			{
				return dataReader;
			}
		}

		public string Query
		{
			get
			{
				return query;
			}
			set
			{
				query = value;
			}
		}

		public MetadataSchemasFetcherFromQuery(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }

        protected override void CalcSchemaName(AstTokenIdentifier name)
        {
            if (NameField != -1)
            {
                name.Token = TrimName(Convert.ToString(DataReader[NameField]));
                name.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();
            }
        }

        public bool ValidateQuery()
        {
            bool res = true;

            IDataReader reader = null;
            try
            {
                reader = SQLContext.MetadataProvider.ExecSQL(Query, true);
            }
            catch
            {
                res = false;
            }
            finally
            {
                if ((reader != null) && !reader.IsClosed)
                    reader.Close();
            }
            return res;
        }

        protected override void Init()
        {
            if (SQLContext.MetadataProvider.CanExecSQL)
            {
                dataReader = SQLContext.MetadataProvider.ExecSQL(Query, false);
                if ((DataReader != null) && !string.IsNullOrEmpty(NameFieldName))
                    NameField = DataReader.GetOrdinal(NameFieldName);
                else
                    NameField = -1;
                return;
            }

            throw new AstException(Helpers.Localizer.GetString("strErrCannotExecuteQuery", Helpers.strMetadataProviderCantExecSQL));
        }


        protected override bool NextRecord()
        {
            return DataReader != null && DataReader.Read();
        }
    }
}
