using System;
using System.Text;
using System.Data;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Metadata container, that gets relations from an sql query.
	/// </summary>
	public class MetadataRelationsFetcherFromQuery: MetadataRelationsFetcherFromDatatable
	{

		/// <summary>
		/// The query, that is executed to get the relations information.
		/// </summary>
		public string Query
		{
			get
			{
				return m_Query;
			}
			set
			{
				m_Query = value;
			}
		}


		private IDataReader m_DataReader;
		public IDataReader DataReader
		{
			get
			{
				return m_DataReader;
			}
		}

		private string m_Query;

		/// <summary>
		/// Initializes a new instance of the MetadataRelationsFetcherFromQuery class with the specified SQLContext.
		/// </summary>
		/// <param name="sqlContext">Specifies the SQLContext that should load and store items metadata.</param>
		public MetadataRelationsFetcherFromQuery(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		/// <summary>
		/// Validates the query.
		/// </summary>
		public bool ValidateQuery()
		{
			bool res = true;
			IDataReader rdr = null;
			try
			{
				rdr = SQLContext.MetadataProvider.ExecSQL(Query,true);

			}
			catch
			{
				res = false;
			}
			finally
			{
				if ((rdr != null) && (!rdr.IsClosed)) rdr.Close();
			}
			return res;
		}
		
		/// <summary>
		/// Initializes some required properies based on the current metadata provider
		/// </summary>
		public override void Init()
		{
			InitDefault();

			if (SQLContext.MetadataProvider.CanExecSQL)
				m_DataReader = SQLContext.MetadataProvider.ExecSQL(Query, false);
			else
				throw new AstException(Helpers.Localizer.GetString("TheCurrentMetadataProviderCannotPerformTheTask", Helpers.strMetadataProviderCantExecSQL));

			int fc = DataReader.FieldCount;
			if ((fc > 0) && (!string.IsNullOrEmpty(PkDatabaseFieldName)))
				this.PkDatabaseField = DataReader.GetOrdinal(PkDatabaseFieldName);
			else
				this.PkDatabaseField = -1;
			
			if ((DataReader.FieldCount > 0) && (!(string.IsNullOrEmpty(this.PkSchemaFieldName))))
				this.PkSchemaField = DataReader.GetOrdinal(PkSchemaFieldName);
			else
				this.PkSchemaField = -1; 
			
			if ((DataReader.FieldCount > 0) && (!(string.IsNullOrEmpty(this.PkNameFieldName))))
				this.PkNameField= DataReader.GetOrdinal(PkNameFieldName);
			else
				this.PkNameField = -1; 
			
			if ((DataReader.FieldCount > 0) && (!(string.IsNullOrEmpty(this.PkFieldName))))
				this.PkField= DataReader.GetOrdinal(PkFieldName);
			else
				this.PkField = -1;

			if ((DataReader.FieldCount > 0) && (!(string.IsNullOrEmpty(this.FkDatabaseFieldName))))
				this.FkDatabaseField = DataReader.GetOrdinal(FkDatabaseFieldName);
			else
				this.FkDatabaseField = -1;

			if ((DataReader.FieldCount > 0) && (!(string.IsNullOrEmpty(this.FkSchemaFieldName))))
				this.FkSchemaField = DataReader.GetOrdinal(FkSchemaFieldName);
			else
				this.FkSchemaField = -1;

			if ((DataReader.FieldCount > 0) && (!(string.IsNullOrEmpty(this.FkNameFieldName))))
				this.FkNameField = DataReader.GetOrdinal(FkNameFieldName);
			else
				this.FkNameField = -1;

			if ((DataReader.FieldCount > 0) && (!(string.IsNullOrEmpty(this.FkFieldName))))
				this.FkField = DataReader.GetOrdinal(FkFieldName);
			else
				this.FkField = -1;

			if ((DataReader.FieldCount > 0) && (!(string.IsNullOrEmpty(OrdinalFieldName))))
				OrdinalField = DataReader.GetOrdinal(OrdinalFieldName);
			else
				OrdinalField = -1;
		}

		/// <summary>
		/// Checks if the relations metadata has been fetched to the end
		/// </summary>
		protected override bool IsEndOfRelation()
		{
			if (DataReader != null)
			{
				if (OrdinalField != -1)
				{
					return (CurrentOrdinal >= Convert.ToInt32(DataReader.GetValue(OrdinalField)));
				}
				else
					return false;
			}
			else
				return true;
		}

		/// <summary>
		/// Calculates a name of a primary object
		/// </summary>
		/// <param name="database">Specifies a database/catalog object</param>
		/// <param name="schema">Specifies a schema object</param>
		/// <param name="name">Specifies a name object, representing the part of full name, that identifies an object in it's schema or database.</param>
		protected override void CalcPrimaryObjectName(SQLQualifiedName database, AstTokenIdentifier schema, AstTokenIdentifier name)
		{
			CalcPrimaryObjectNameDefault(database, schema, name);
			if (DataReader != null)
			{
				if (PkNameField != -1)
					if (DataReader[PkNameField] != DBNull.Value)
					{
						name.Token = TrimName(Convert.ToString(DataReader.GetValue(PkNameField)));
						name.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();
					}
				if ((DataReader != null) && (PkSchemaField != -1))
					if (DataReader[PkSchemaField] != DBNull.Value)
					{
						schema.Token = TrimName(Convert.ToString(DataReader.GetValue(PkSchemaField)));
						schema.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();
					}
				if ((DataReader != null) && (PkDatabaseField != -1))
					if (DataReader[PkDatabaseField] != DBNull.Value)
					{
						AstTokenIdentifier oname = new AstTokenIdentifier(SQLContext, Convert.ToString(DataReader.GetValue(PkDatabaseField)), SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
						database.Add(oname);
					}
			}
		}

		/// <summary>
		/// Calculates the name of a child object
		/// </summary>
		/// <param name="database">Specifies a database/catalog object</param>
		/// <param name="schema">Specifies a schema object</param>
		/// <param name="name">Specifies a name object, representing the part of full name, that identifies an object in it's schema or database.</param>
		protected override void CalcChildObjectName(SQLQualifiedName database, AstTokenIdentifier schema, AstTokenIdentifier name)
		{
			CalcChildObjectNameDefault(database, schema, name);
			if (FkNameField != -1)
			{
				name.Token = TrimName(Convert.ToString(DataReader.GetValue(FkNameField)));
				name.CaseSensitive = true;
			}
			if (FkSchemaField != -1)
			{
				schema.Token = TrimName(Convert.ToString(DataReader.GetValue(FkSchemaField)));
				schema.CaseSensitive = true;

			}
			if (FkDatabaseField != -1)
			{
				AstTokenIdentifier oname = new AstTokenIdentifier(SQLContext, Convert.ToString(DataReader.GetValue(FkDatabaseField)), SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
				database.Add(oname);
			}
		}

		/// <summary>
		/// Move to the next data item
		/// </summary>
		protected override bool NextRecord()
		{
			if (DataReader != null)
				return DataReader.Read();
			return false;
		}

		/// <summary>
		/// Clears resources associated with the metadata container.
		/// </summary>
		public override void Close()
		{
			if (DataReader != null)
				DataReader.Close();
		}

		/// <summary>
		/// Calculates the fields names for the relation
		/// </summary>
		/// <param name="metadataObject">The metadataObject that is to be updated</param>
		/// <param name="relation">The relation being operated with</param>
		/// <param name="parentField">The primary object field's name</param>
		/// <param name="childField">The foreign object field's name</param>
		protected override void CalcRelationFieldNames(MetadataObject metadataObject, MetadataRelation relation, SQLQualifiedName parentField, SQLQualifiedName childField)
		{
			if (string.IsNullOrEmpty(FieldsSeparator))
			{
				if ((PkField != -1) && (FkField != -1))
				{
					string s = TrimName(Convert.ToString(DataReader.GetValue(PkField)));
					if (!string.IsNullOrEmpty(s)) parentField.AddName(s, SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
					s = TrimName(Convert.ToString(DataReader.GetValue(FkField)));
					if (!string.IsNullOrEmpty(s)) childField.AddName(s, SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
					if (OrdinalField != -1)
						CurrentOrdinal = Convert.ToInt32(DataReader.GetValue(OrdinalField));
				}
			}
			else
			{
				parentField.AddName(CurrentKeyFields[CurrentOrdinal], SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
				childField.AddName(CurrentChildFields[CurrentOrdinal], SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
			}
		}

		/// <summary>
		/// Prepares the lists of key and child field names of the current relation.
		/// </summary>
		protected override void BeginCalcFields(MetadataObject metadataObject, MetadataRelation relation)
		{
			if ((metadataObject != null) && (relation != null) && (!(string.IsNullOrEmpty(FieldsSeparator))))
			{
				if ((PkField != -1) && (FkField != -1))
				{
					CurrentOrdinal = 0;
					string s = TrimName(Convert.ToString(DataReader.GetValue(PkField)));
					CurrentKeyFields = s.Split(new string[] { FieldsSeparator }, StringSplitOptions.None);
					s = TrimName(Convert.ToString(DataReader.GetValue(FkField)));
					CurrentChildFields = s.Split(new string[] { FieldsSeparator }, StringSplitOptions.None);
				}
			}
		}
	}
}
