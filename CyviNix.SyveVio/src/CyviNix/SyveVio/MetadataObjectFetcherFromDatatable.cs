/*
 * Supplies object metadata from the rows of a DataTable to the base objects fetcher, with one row
 * for each object. The caller sets Datatable and the column-name properties, and Init turns each
 * non-empty name into a column index, or -1, and resets the row cursor. NextRecord then advances
 * the cursor, and the overrides read the current row. For unmapped columns they fall back to the
 * base class or to an empty value. The referenced object name is built either from separate name,
 * schema, database and server columns or by parsing one qualified-name column through the SQL
 * context.
 */
using System;
using System.Data;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Fetcher for metadata objects from <see cref="System.Data.DataTable"/>.
	/// </summary>
	public class MetadataObjectFetcherFromDatatable : BaseMetadataObjectsFetcherVariants
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MetadataObjectFetcherFromDatatable"/> class.
		/// </summary>
		/// <param name="objects">metadata objects list.</param>
		/// <param name="loadingOptions">metadata loading options.</param>
		public MetadataObjectFetcherFromDatatable(MetadataList objects, MetadataLoadingOptions loadingOptions) : base(objects, loadingOptions)
		{
		}

		private DataTable _Datatable;
		/// <summary>
		/// Gets or sets the datatable containing metadata objects.
		/// </summary>
		public DataTable Datatable
		{
			get { return _Datatable; }
			set { _Datatable = value; }
		}

		/// <summary>
		/// Column indexes filled by Init; -1 means the value is not read from Datatable.
		/// </summary>
		private int _NameField;
		protected int NameField
		{
			get { return _NameField; }
			set { _NameField = value; }
		}

		private int _TypeField;
		protected int TypeField
		{
			get { return _TypeField; }
			set { _TypeField = value; }
		}

		private int _SystemField;
		protected int SystemField
		{
			get { return _SystemField; }
			set { _SystemField = value; }
		}

		private int _UserField;
		protected int UserField
		{
			get { return _UserField; }
			set { _UserField = value; }
		}

		private int _DescriptionField;
		protected int DescriptionField
		{
			get { return _DescriptionField; }
			set { _DescriptionField = value; }
		}

		private int _ReferencedObjectNameField;
		protected int ReferencedObjectNameField
		{
			get { return _ReferencedObjectNameField; }
			set { _ReferencedObjectNameField = value; }
		}

		private int _ReferencedNameField;
		protected int ReferencedNameField
		{
			get { return _ReferencedNameField; }
			set { _ReferencedNameField = value; }
		}

		private int _ReferencedSchemaField;
		protected int ReferencedSchemaField
		{
			get { return _ReferencedSchemaField; }
			set { _ReferencedSchemaField = value; }
		}

		private int _ReferencedDatabaseField;
		protected int ReferencedDatabaseField
		{
			get { return _ReferencedDatabaseField; }
			set { _ReferencedDatabaseField = value; }
		}

		private int _ReferencedServerField;
		protected int ReferencedServerField
		{
			get { return _ReferencedServerField; }
			set { _ReferencedServerField = value; }
		}

		/// <summary>
		/// Column names set by the caller before Init; a null or empty name skips the lookup and
		/// leaves the matching index at -1.
		/// </summary>
		private string _NameFieldName;
		public string NameFieldName
		{
			get { return _NameFieldName; }
			set { _NameFieldName = value; }
		}

		private string _TypeFieldName;
		public string TypeFieldName
		{
			get { return _TypeFieldName; }
			set { _TypeFieldName = value; }
		}

		private string _SystemFieldName;
		public string SystemFieldName
		{
			get { return _SystemFieldName; }
			set { _SystemFieldName = value; }
		}

		private string _UserFieldName;
		public string UserFieldName
		{
			get { return _UserFieldName; }
			set { _UserFieldName = value; }
		}
		
		private string _DescriptionFieldName;
		/// <summary>
		/// The field name of the object description.
		/// </summary>
		public string DescriptionFieldName
		{
			get { return _DescriptionFieldName; }
			set { _DescriptionFieldName = value; }
		}

		private string _ReferencedObjectNameFieldName;
		public string ReferencedObjectNameFieldName
		{
			get { return _ReferencedObjectNameFieldName; }
			set { _ReferencedObjectNameFieldName = value; }
		}

		private string _ReferencedNameFieldName;
		public string ReferencedNameFieldName
		{
			get { return _ReferencedNameFieldName; }
			set { _ReferencedNameFieldName = value; }
		}

		private string _ReferencedSchemaFieldName;
		public string ReferencedSchemaFieldName
		{
			get { return _ReferencedSchemaFieldName; }
			set { _ReferencedSchemaFieldName = value; }
		}

		private string _ReferencedDatabaseFieldName;
		public string ReferencedDatabaseFieldName
		{
			get { return _ReferencedDatabaseFieldName; }
			set { _ReferencedDatabaseFieldName = value; }
		}

		private string _ReferencedServerFieldName;
		public string ReferencedServerFieldName
		{
			get { return _ReferencedServerFieldName; }
			set { _ReferencedServerFieldName = value; }
		}

		/// <summary>
		/// Current row index in Datatable, protected for subclasses; it stays -1 until NextRecord
		/// first succeeds, and every cell read needs a row that NextRecord has reached.
		/// </summary>
		protected int row = -1;

		#region Metadata support

		public override void Init()
		{
			// Every name here, including the object name, gets an empty-name check, and a name the
			// table lacks also yields -1 from IndexOf.
			row = -1;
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

			if (!string.IsNullOrEmpty(DescriptionFieldName))
				DescriptionField = Datatable.Columns.IndexOf(DescriptionFieldName);
			else
				DescriptionField = -1;

			if (!string.IsNullOrEmpty(ReferencedObjectNameFieldName))
				ReferencedObjectNameField = Datatable.Columns.IndexOf(ReferencedObjectNameFieldName);
			else
				ReferencedObjectNameField = -1;

			if (!string.IsNullOrEmpty(ReferencedNameFieldName))
				ReferencedNameField = Datatable.Columns.IndexOf(ReferencedNameFieldName);
			else
				ReferencedNameField = -1;

			if (!string.IsNullOrEmpty(ReferencedSchemaFieldName))
				ReferencedSchemaField = Datatable.Columns.IndexOf(ReferencedSchemaFieldName);
			else
				ReferencedSchemaField = -1;

			if (!string.IsNullOrEmpty(ReferencedDatabaseFieldName))
				ReferencedDatabaseField = Datatable.Columns.IndexOf(ReferencedDatabaseFieldName);
			else
				ReferencedDatabaseField = -1;

			if (!string.IsNullOrEmpty(ReferencedServerFieldName))
				ReferencedServerField = Datatable.Columns.IndexOf(ReferencedServerFieldName);
			else
				ReferencedServerField = -1;
		}

		protected override object GetKind()
		{
			// Kind, user and system values are converted to strings, so a DBNull cell becomes an
			// empty string rather than DBNull.Value.
			if (TypeField != -1)
				return Convert.ToString(_Datatable.Rows[row][TypeField]);
			else
				return base.GetKind();
		}

		protected override object GetUser()
		{
			if (UserField != -1)
				return Convert.ToString(_Datatable.Rows[row][UserField]);
			else
				return base.GetUser();
		}

		protected override object GetSystem()
		{
			if (SystemField != -1)
				return Convert.ToString(_Datatable.Rows[row][SystemField]);
			else
				return base.GetSystem();
		}

		protected override string CalcObjectName()
		{
			if (NameField != -1)
				return TrimName(Convert.ToString(Datatable.Rows[row][NameField]));
			else
				return "";
		}

		protected override MetadataQualifiedName CalcReferencedObjectName()
		{
			// The separate part columns take priority: when the referenced-name column is mapped,
			// the single qualified-name column is ignored even if it is mapped too; with neither
			// mapped, the result is an empty name, not null.
			if (ReferencedNameField != -1)
			{
				MetadataQualifiedName result = new MetadataQualifiedName();
				// The object part is always added, even for a DBNull cell, which Convert.ToString
				// turns into an empty string; the outer parts follow in schema, database, server
				// order.
				result.Add(TrimName(Convert.ToString(Datatable.Rows[row][ReferencedNameField])), MetadataType.Objects);

				// Each outer part is added only when its column is mapped and its cell is not
				// DBNull; for example, name Orders, schema dbo and a DBNull database give a
				// two-part name of Orders and dbo.
				if (ReferencedSchemaField != -1 && Datatable.Rows[row][ReferencedSchemaField] != DBNull.Value)
					result.Add(TrimName(Convert.ToString(Datatable.Rows[row][ReferencedSchemaField])), MetadataType.Schema);

				if (ReferencedDatabaseField != -1 && Datatable.Rows[row][ReferencedDatabaseField] != DBNull.Value)
					result.Add(TrimName(Convert.ToString(Datatable.Rows[row][ReferencedDatabaseField])), MetadataType.Database);

				if (ReferencedServerField != -1 && Datatable.Rows[row][ReferencedServerField] != DBNull.Value)
					result.Add(TrimName(Convert.ToString(Datatable.Rows[row][ReferencedServerField])), MetadataType.Server);

				return result;
			}
			else
				if (ReferencedObjectNameField != -1)
				{
					// The whole cell holds one name that may be qualified; it is parsed with the
					// parent's SQL context and then converted to a metadata name by the syntax
					// provider.
					string constraintTable = TrimName(Convert.ToString(Datatable.Rows[row][ReferencedObjectNameField]));
					SQLQualifiedName parsedConstraintTable = Objects.Parent.SQLContext.ParseQualifiedNameQuoteIfNeed(constraintTable);
					try
					{
						return Objects.SQLContext.SyntaxProvider.GetMetadataQualifiedNameFromSQLQualifiedName(parsedConstraintTable);
					}
					finally
					{
						// The parsed name is disposed in the finally block, so it is released
						// whether or not the conversion throws.
						if (parsedConstraintTable != null)
							parsedConstraintTable.Dispose();
					}
				}
				else
					return new MetadataQualifiedName(); // empty
		}

		protected override bool NextRecord()
		{
			// The loop body returns on its first pass, so this works as a single bounds test: each
			// call advances the cursor one row and returns true until the last row has been
			// reached.
			while (row < Datatable.Rows.Count-1)
			{
				row++;
				return true;
			}
			
			return false;
		}

		protected override string GetDescription()
		{
			// Unlike CalcObjectName, an unmapped description defers to the base class rather than
			// returning an empty string.
			if (DescriptionField != -1)
				return Convert.ToString(Datatable.Rows[row][DescriptionField]);
			else
				return base.GetDescription();
		}
		#endregion //Metadata support
	}
}
