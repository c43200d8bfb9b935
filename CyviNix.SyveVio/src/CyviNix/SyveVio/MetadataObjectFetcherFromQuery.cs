/*
 * Reads object metadata from an IDataReader opened by running a SQL query, reusing the column-name
 * properties and the -1 convention of the DataTable fetcher it derives from. Init checks that the
 * metadata provider can execute SQL, substitutes the objects filter into the query, runs it and
 * maps each column name to an ordinal. NextRecord then advances the reader, and every getter reads
 * the reader's current row instead of Datatable. Close closes and releases the reader.
 */
using System;
using System.Data;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Fetcher for metadata objects from <see cref="System.Data.IDataReader"/>.
	/// </summary>
	public class MetadataObjectFetcherFromQuery : MetadataObjectFetcherFromDatatable
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MetadataObjectFetcherFromQuery"/> class.
		/// </summary>
		/// <param name="objects">metadata objects list.</param>
		/// <param name="loadingOptions">metadata loading options.</param>
		public MetadataObjectFetcherFromQuery(MetadataList objects, MetadataLoadingOptions loadingOptions) : base(objects, loadingOptions)
		{
		}

		/// <summary>
		/// SQL text run by Init; it may contain the objects filter macro, which Init replaces
		/// before execution.
		/// </summary>
		private string _Query;
		public string Query
		{
			get { return _Query; }
			set { _Query = value; }
		}

		private IDataReader _DataReader;
		public IDataReader DataReader
		{
			get { return _DataReader; }
		}


		#region Metadata support

		public override void Init()
		{
			// Without SQL execution support there is no reader to fetch from, so Init stops with a
			// localized AstException.
			if (!Objects.Parent.SQLContext.MetadataProvider.CanExecSQL)
			{
				throw new AstException(Helpers.Localizer.GetString("S_00018", Constants.strMetadataProviderCantExecSQL));
			}

			string query = Query;
			// The loop body runs once and leaves through the break at its end.
			while (true)
			{
				string sql = query;
				// When the query holds the macro, the filter built from the loading options for
				// the object-name column replaces every occurrence, and an empty filter is
				// replaced by Constants.strSQLTrue instead.
				int pos = sql.IndexOf(Constants.strObjectsFilterMacro);
				if (pos != -1)
				{
					string strWhereForObjects = LoadingOptions.GenerateFilterSQLForObjects(Objects.Parent.SQLContext, Objects, MetadataType.Objects, NameFieldName);
					sql = sql.Replace(Constants.strObjectsFilterMacro, !string.IsNullOrEmpty(strWhereForObjects) ? strWhereForObjects : Constants.strSQLTrue);
				}

				// A null reader leaves every index at -1, so NextRecord returns false and no row
				// is read.
				_DataReader = Objects.Parent.SQLContext.MetadataProvider.ExecSQL(sql, false);
				if (_DataReader != null && !string.IsNullOrEmpty(NameFieldName))
					NameField = _DataReader.GetOrdinal(NameFieldName);
				else
					NameField = -1;

				if (_DataReader != null && !string.IsNullOrEmpty(TypeFieldName))
					TypeField = _DataReader.GetOrdinal(TypeFieldName);
				else
					TypeField = -1;

				if (_DataReader != null && !string.IsNullOrEmpty(SystemFieldName))
					SystemField = _DataReader.GetOrdinal(SystemFieldName);
				else
					SystemField = -1;

				if (_DataReader != null && !string.IsNullOrEmpty(UserFieldName))
					UserField = _DataReader.GetOrdinal(UserFieldName);
				else
					UserField = -1;

				if (_DataReader != null && !string.IsNullOrEmpty(DescriptionFieldName))
					DescriptionField = Helpers.FindFieldIndexInDataReader(_DataReader, DescriptionFieldName);
				else
					DescriptionField = -1;

				if (_DataReader != null && !string.IsNullOrEmpty(ReferencedObjectNameFieldName))
					ReferencedObjectNameField = _DataReader.GetOrdinal(ReferencedObjectNameFieldName);
				else
					ReferencedObjectNameField = -1;

				if (_DataReader != null && !string.IsNullOrEmpty(ReferencedNameFieldName))
					ReferencedNameField = _DataReader.GetOrdinal(ReferencedNameFieldName);
				else
					ReferencedNameField = -1;

				if (_DataReader != null && !string.IsNullOrEmpty(ReferencedSchemaFieldName))
					ReferencedSchemaField = _DataReader.GetOrdinal(ReferencedSchemaFieldName);
				else
					ReferencedSchemaField = -1;

				if (_DataReader != null && !string.IsNullOrEmpty(ReferencedDatabaseFieldName))
					ReferencedDatabaseField = _DataReader.GetOrdinal(ReferencedDatabaseFieldName);
				else
					ReferencedDatabaseField = -1;

				if (_DataReader != null && !string.IsNullOrEmpty(ReferencedServerFieldName))
					ReferencedServerField = _DataReader.GetOrdinal(ReferencedServerFieldName);
				else
					ReferencedServerField = -1;

				break;
			}
		}

		protected override object GetKind()
		{
			if (TypeField != -1)
				return Convert.ToString(_DataReader[TypeField]);
			else
				return base.GetKind();
		}

		protected override object GetUser()
		{
			if (UserField != -1)
				return Convert.ToString(_DataReader[UserField]);
			else
				return base.GetUser();
		}

		protected override object GetSystem()
		{
			if (SystemField != -1)
				return Convert.ToString(_DataReader[SystemField]);
			else
				return base.GetSystem();
		}

		protected override bool NextRecord()
		{
			// The row cursor of the base class is not used here, because the reader's own position
			// is the current record.
			return _DataReader != null && _DataReader.Read();
		}

		protected override void Close()
		{
			// Setting the field to null after closing makes a second Close do nothing and makes
			// NextRecord return false.
			if (_DataReader != null)
			{
				_DataReader.Close();
				_DataReader = null;
			}
		}

		protected override string CalcObjectName()
		{
			if (NameField != -1)
				return TrimName(Convert.ToString(_DataReader[NameField]));
			else
				return "";
		}

		protected override MetadataQualifiedName CalcReferencedObjectName()
		{
			// Uses the same part-building rules as the DataTable version, reading from the
			// reader's current row.
			if (ReferencedNameField != -1)
			{
				MetadataQualifiedName result = new MetadataQualifiedName();
				result.Add(TrimName(Convert.ToString(_DataReader[ReferencedNameField])), MetadataType.Objects);

				if (ReferencedSchemaField != -1 && _DataReader[ReferencedSchemaField] != DBNull.Value)
					result.Add(TrimName(Convert.ToString(_DataReader[ReferencedSchemaField])), MetadataType.Schema);

				if (ReferencedDatabaseField != -1 && _DataReader[ReferencedDatabaseField] != DBNull.Value)
					result.Add(TrimName(Convert.ToString(_DataReader[ReferencedDatabaseField])), MetadataType.Database);

				if (ReferencedServerField != -1 && _DataReader[ReferencedServerField] != DBNull.Value)
					result.Add(TrimName(Convert.ToString(_DataReader[ReferencedServerField])), MetadataType.Server);

				return result;
			}
			else
				if (ReferencedObjectNameField != -1)
				{
					string constraintTable = TrimName(Convert.ToString(_DataReader[ReferencedObjectNameField]));
					SQLQualifiedName parsedConstraintTable = Objects.Parent.SQLContext.ParseQualifiedNameQuoteIfNeed(constraintTable);
					try
					{
						return Objects.SQLContext.SyntaxProvider.GetMetadataQualifiedNameFromSQLQualifiedName(parsedConstraintTable);
					}
					finally
					{
						if (parsedConstraintTable != null)
							parsedConstraintTable.Dispose();
					}
				}
				else
					return new MetadataQualifiedName(); // empty
		}
		
		/// <summary>
		/// An unmapped description defers to the base class.
		/// </summary>
		protected override string GetDescription()
		{
			if (DescriptionField != -1)
				return Convert.ToString(_DataReader[DescriptionField]);
			else
				return base.GetDescription();
		}

		#endregion //Metadata support
	}
}
