/*
 * Runs a configured SQL query through the metadata provider and reads metadata objects one row at
 * a time from the resulting data reader. The query may contain table, view, procedure and synonym
 * filter macros. Init replaces each macro present with a prefilter condition built from
 * MetadataFilter, or with Helpers.strSQLTrue when no condition results. Init then executes the
 * query and turns each configured column name into an ordinal. The per-row overrides read the
 * current row at those ordinals and fall back to the base class when a column is not configured.
 * Query must be set and Init called before NextRecord, and Close releases the reader.
 */
using System.Data;

namespace CyviNix.SyveVio
{
    public class MetadataObjectFetcherFromQuery : MetadataObjectFetcherFromDatatable
	{
		/// <summary>
		/// Raw SQL text that may contain filter macros; Init and ValidateQuery substitute a local
		/// copy, so this value keeps its macros and Init can be repeated.
		/// </summary>
		private string _query;
		/// <summary>
		/// Reader opened by Init and shared by every per-row accessor; it is null before Init and
		/// after Close.
		/// </summary>
		private IDataReader _innerDataReader = null;

		public IDataReader DataReader
		{
			get { return this._innerDataReader; }
		}

		public string Query
		{
			get
			{
				return this._query;
			}
			set
			{
				this._query = value;
			}
		}


        public MetadataObjectFetcherFromQuery(BaseSQLContext sqlContext) : base(sqlContext)
        {
		}

        /// <summary>
        /// Checks the query by executing it with every macro replaced by the true condition, so it
        /// runs unfiltered; any exception, including a null Query rejected by string.Copy, makes
        /// the result false rather than propagating.
        /// </summary>
        public bool ValidateQuery()
		{
			bool res = true;
			IDataReader tmpReader = null;
			try
			{
				string sql = string.Copy(Query);
				sql = sql.Replace(Helpers.strTableFilterMacro, Helpers.strSQLTrue);
				sql = sql.Replace(Helpers.strViewFilterMacro, Helpers.strSQLTrue);
				sql = sql.Replace(Helpers.strProcedureFilterMacro, Helpers.strSQLTrue);
				sql = sql.Replace(Helpers.strSynonymFilterMacro, Helpers.strSQLTrue);
				// The reader is opened only to prove the SQL executes; no rows are read, and
				// finally closes it.
				tmpReader = SQLContext.MetadataProvider.ExecSQL(sql, true);
			}
			catch (System.Exception)
			{
				res = false;
			}
			finally
			{
				// The null check covers failures that occur before ExecSQL returns a reader.
				if((tmpReader != null) && !tmpReader.IsClosed)
					tmpReader.Close();
			}
			return res;
		}

        public override void Init()
        {
            // Fails early with a localized AstException when the provider cannot run arbitrary
            // SQL, before any substitution is attempted.
            if (!SQLContext.MetadataProvider.CanExecSQL)
                throw new AstException(Helpers.Localizer.GetString("strMetadataProviderCantExecSQL", Helpers.strMetadataProviderCantExecSQL));
            string sql = Query;

            // A macro is replaced only when present; the filter builds a condition over the schema
            // and name columns for tables, using the filter wildcard characters. An empty
            // condition, or no MetadataFilter, inserts the true condition so the surrounding SQL
            // stays syntactically complete.
            if (sql.IndexOf(Helpers.strTableFilterMacro) != -1)
            {
                string strCond;
                if (MetadataFilter != null)
                    strCond = MetadataFilter.CreatePrefilterCondition(SQLContext, SchemaFieldName, NameFieldName, MetadataFilterApplyFor.Tables, Helpers.chrFilterManyChars.ToString(), Helpers.chrFilterSingleChar.ToString());
                else strCond = "";

                if (!string.IsNullOrEmpty(strCond))
                    sql = sql.Replace(Helpers.strTableFilterMacro, strCond);
                else
                    sql = sql.Replace(Helpers.strTableFilterMacro, Helpers.strSQLTrue);
            }

            // Same substitution for the view macro, with the filter scoped to views.
            if (sql.IndexOf(Helpers.strViewFilterMacro) != -1)
            {
                string strCond;
                if (MetadataFilter != null)
                    strCond = MetadataFilter.CreatePrefilterCondition(SQLContext, SchemaFieldName, NameFieldName, MetadataFilterApplyFor.Views, Helpers.chrFilterManyChars.ToString(), Helpers.chrFilterSingleChar.ToString());
                else strCond = "";

                if (!string.IsNullOrEmpty(strCond))
                    sql = sql.Replace(Helpers.strViewFilterMacro, strCond);
                else
                    sql = sql.Replace(Helpers.strViewFilterMacro, Helpers.strSQLTrue);
            }

            // Same substitution for the procedure macro, with the filter scoped to procedures.
            if (sql.IndexOf(Helpers.strProcedureFilterMacro) != -1)
            {

                string strCond;
                if (MetadataFilter != null)
                    strCond = MetadataFilter.CreatePrefilterCondition(SQLContext, SchemaFieldName, NameFieldName, MetadataFilterApplyFor.Procedures, Helpers.chrFilterManyChars.ToString(), Helpers.chrFilterSingleChar.ToString());
                else strCond = "";

                if (!string.IsNullOrEmpty(strCond))
                    sql = sql.Replace(Helpers.strProcedureFilterMacro, strCond);
                else
                    sql = sql.Replace(Helpers.strProcedureFilterMacro, Helpers.strSQLTrue);
            }

            // Same substitution for the synonym macro, with the filter scoped to synonyms.
            if (sql.IndexOf(Helpers.strSynonymFilterMacro) != -1)
            {

                string strCond;
                if (MetadataFilter != null)
                    strCond = MetadataFilter.CreatePrefilterCondition(SQLContext, SchemaFieldName, NameFieldName, MetadataFilterApplyFor.Synonyms, Helpers.chrFilterManyChars.ToString(), Helpers.chrFilterSingleChar.ToString());
                else strCond = "";

                if (!string.IsNullOrEmpty(strCond))
                    sql = sql.Replace(Helpers.strSynonymFilterMacro, strCond);
                else
                    sql = sql.Replace(Helpers.strSynonymFilterMacro, Helpers.strSQLTrue);
            }

            // The reader stays open across all NextRecord calls until Close.
            _innerDataReader = SQLContext.MetadataProvider.ExecSQL(sql, false);

            // Each column name is resolved to an ordinal once, so row reads use indexes. A value
            // of -1 marks an unset name or a missing reader and makes the matching accessor fall
            // back or skip. GetOrdinal throws when a configured name is absent from the result.
            if ((DataReader != null) && (!string.IsNullOrEmpty(SchemaFieldName)))
            {
                SchemaField = DataReader.GetOrdinal(SchemaFieldName);
            }
            else SchemaField = -1;

            if ((DataReader != null) && (!string.IsNullOrEmpty(NameFieldName)))
            {
                NameField = DataReader.GetOrdinal(NameFieldName);
            }
            else NameField = -1;

            if ((DataReader != null) && (!string.IsNullOrEmpty(TypeFieldName)))
            {
                TypeField = DataReader.GetOrdinal(TypeFieldName);
            }
            else TypeField = -1;

            if ((DataReader != null) && (!string.IsNullOrEmpty(SystemFieldName)))
            {
                SystemField = DataReader.GetOrdinal(SystemFieldName);
            }
            else SystemField = -1;

            if ((DataReader != null) && (!string.IsNullOrEmpty(UserFieldName)))
            {
                UserField = DataReader.GetOrdinal(UserFieldName);
            }
            else UserField = -1;

            if ((DataReader != null) && (!string.IsNullOrEmpty(ShortDescriptionFieldName)))
            {
                ShortDescriptionField = DataReader.GetOrdinal(ShortDescriptionFieldName);
            }
            else ShortDescriptionField = -1;

            if ((DataReader != null) && (!string.IsNullOrEmpty(LongDescriptionFieldName)))
            {
                LongDescriptionField = DataReader.GetOrdinal(LongDescriptionFieldName);
            }
            else LongDescriptionField = -1;


            if ((DataReader != null) && (!string.IsNullOrEmpty(ReferencedObjectNameFieldName)))
            {
                ReferencedObjectNameField = DataReader.GetOrdinal(ReferencedObjectNameFieldName);
            }
            else ReferencedObjectNameField = -1;

            if ((DataReader != null) && (!string.IsNullOrEmpty(ReferencedDatabaseFieldName)))
            {
                ReferencedDatabaseField = DataReader.GetOrdinal(ReferencedDatabaseFieldName);
            }
            else ReferencedDatabaseField = -1;

            if ((DataReader != null) && (!string.IsNullOrEmpty(ReferencedSchemaFieldName)))
            {
                ReferencedSchemaField = DataReader.GetOrdinal(ReferencedSchemaFieldName);
            }
            else ReferencedSchemaField = -1;

            if ((DataReader != null) && (!string.IsNullOrEmpty(ReferencedNameFieldName)))
            {
                ReferencedNameField = DataReader.GetOrdinal(ReferencedNameFieldName);
            }
            else ReferencedNameField = -1;

        }		
  
        /// <summary>
        /// Returns the type column as a string when configured, otherwise the base kind.
        /// </summary>
        protected override object GetKind()
        {
			if (TypeField != -1)
                return System.Convert.ToString(DataReader[TypeField]);
            else
				return base.GetKind();
		}

        /// <summary>
        /// Returns the user column as a string when configured, otherwise the base value.
        /// </summary>
        protected override object GetUser()
        {
			if (UserField != -1)
				return System.Convert.ToString(DataReader[UserField]);
			else
				return base.GetUser();
		}

        /// <summary>
        /// Returns the system column as a string when configured, otherwise the base value.
        /// </summary>
        protected override object GetSystem()
        {
			if (SystemField != -1)
				return System.Convert.ToString(DataReader[SystemField]);
			else
				return base.GetSystem();
		}

        protected override bool NextRecord()
        {
            // Returns false rather than throwing when Init never opened a reader, which ends
            // enumeration.
            return (DataReader != null) && (DataReader.Read());
		}

        protected override void Close()
        {
            if (DataReader != null)
                DataReader.Close();

            // Clearing the field makes a later NextRecord return false instead of reading a closed
            // reader.
            this._innerDataReader = null;
        }

        /// <summary>
        /// Without a name column, the name token is left as passed in. The schema is set only when
        /// its column exists and the row value is not DBNull, so schema-less rows keep the incoming
        /// schema. Case sensitivity follows the syntax provider.
        /// </summary>
        protected override void CalcObjectName(AstTokenIdentifier schema, AstTokenIdentifier name)
        {
			if (NameField != -1)
			{
                name.Token = TrimName(System.Convert.ToString(DataReader[NameField]));
                name.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();
			}
			if (SchemaField != -1 && DataReader[SchemaField] != System.DBNull.Value)
			{
                schema.Token = TrimName(System.Convert.ToString(DataReader[SchemaField]));
                schema.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();
			}
		}


        /// <summary>
        /// Fills the referenced object's name and schema the same way. A non-null referenced
        /// database value is appended to the qualified name as a new identifier, so repeated calls
        /// on the same qualified name keep adding parts.
        /// </summary>
        protected override void CalcReferencedObjectName(SQLQualifiedName database, AstTokenIdentifier schema, AstTokenIdentifier name)
        {
			if (ReferencedNameField != -1)
			{
                name.Token = TrimName(System.Convert.ToString(DataReader[ReferencedNameField]));
                name.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();
			}
			if (ReferencedSchemaField != -1 && DataReader[ReferencedSchemaField] != System.DBNull.Value)
			{
                schema.Token = TrimName(System.Convert.ToString(DataReader[ReferencedSchemaField]));
                schema.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();
			}
			if (ReferencedDatabaseField != -1 && DataReader[ReferencedDatabaseField] != System.DBNull.Value)
			{
				AstTokenIdentifier db = new AstTokenIdentifier(SQLContext);
                db.Token = TrimName(System.Convert.ToString(DataReader[ReferencedDatabaseField]));
                db.CaseSensitive = SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive();
				database.Add(db);
			}
		}



        /// <summary>
        /// Returns the short description column as a string when configured, otherwise the base
        /// value.
        /// </summary>
        protected override string GetShortDescription()
        {
			if (ShortDescriptionField != -1)
                return System.Convert.ToString(DataReader[ShortDescriptionField]);
			else
				return base.GetShortDescription();
		}

        /// <summary>
        /// Returns the long description column as a string when configured, otherwise the base
        /// value.
        /// </summary>
        protected override string GetLongDescription()
        {
			if (LongDescriptionField != -1)
                return System.Convert.ToString(DataReader[LongDescriptionField]);
			else
				return base.GetLongDescription();
		}
	}
}
