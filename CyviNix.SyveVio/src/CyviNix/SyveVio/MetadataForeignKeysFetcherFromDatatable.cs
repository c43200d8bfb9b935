/*
 * Reads foreign-key metadata from the rows of a DataTable, one key column pair at a time. Init
 * turns the configured column names into column indexes, and FIndex then walks the rows. It works
 * in one of two modes. When FieldsSeparator is empty, each row holds one parent/child column pair
 * and FIndex moves forward per pair. When it is set, one row holds ';'-separated lists of columns,
 * CurrentOrdinal walks those lists and NextRecord moves to the next row.
 * MetadataForeignKeysFetcherFromQuery first fills the table from a SQL query and then uses the
 * same logic.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	#region MetadataForeignKeysFetcherFromDatatable

	/// <summary>
	/// Fethes foreign keys from any datatable
	/// </summary>
	public class MetadataForeignKeysFetcherFromDatatable : BaseMetadataForeignKeysFetcher
	{
		#region Fields

		/// <summary>
		/// Current row in Datatable, starting at 0. NextForeignKeyFields moves it forward in
		/// row-per-pair mode, and NextRecord moves it forward in list mode.
		/// </summary>
		private int FIndex;

		private System.Data.DataTable datatable;

		/// <summary>
		/// This and the index fields below are set by Init from the matching *FieldName properties.
		/// The value -1 means the name was not given or is not a column of the table.
		/// </summary>
		private int FPkServerField;

		private int FPkDatabaseField;

		private int FPkSchemaField;

		private int FPkNameField;

		private int FPkField;

		private int FFkField;

		private int FOrdinalField;

		private int FForeignKeyIdField;

		/// <summary>
		/// A non-empty value switches to list mode. The lists themselves are always split on ';',
		/// whatever this holds.
		/// </summary>
		private string FFieldsSeparator;

		private string fPkServerFieldName;

		private string fPkDatabaseFieldName;

		private string fPkSchemaFieldName;

		private string fPkNameFieldName;

		private string fPkFieldName;

		private string fFkFieldName;

		private string fOrdinalFieldName;

		private string foreignKeyIdFieldName;

		/// <summary>
		/// Id of the key now being read, taken from the row in BeginForeignKey. IsEndOfForeignKey
		/// ends the key at the first row whose id differs from it.
		/// </summary>
		private object currentForeignKeyId= null;

		/// <summary>
		/// Parent column names for the current row in list mode. BeginCalcFields fills it, and
		/// CurrentOrdinal indexes it.
		/// </summary>
		protected string[] CurrentKeyFields;

		protected string[] CurrentChildFields;

		/// <summary>
		/// Starts at int.MaxValue. BeginForeignKey resets it to int.MinValue and BeginCalcFields
		/// resets it to 0.
		/// </summary>
		private int fCurrentOrdinal = int.MaxValue;

		#endregion

		#region Fields Indexes

		public int PkServerField
		{
			get{return this.FPkServerField;}
			set{this.FPkServerField = value;}
		}

		public int PkDatabaseField
		{
			get{return this.FPkDatabaseField;}
			set{this.FPkDatabaseField = value;}
		}

		public int PkSchemaField
		{
			get{return this.FPkSchemaField;}
			set{this.FPkSchemaField = value;}
		}

		public int PkNameField
		{
			get{return this.FPkNameField;}
			set{this.FPkNameField = value;}
		}

		public int PkField
		{
			get{return this.FPkField;}
			set{this.FPkField = value;}
		}

		public int FkField
		{
			get{return this.FFkField;}
			set{this.FFkField = value;}
		}

		public int OrdinalField
		{
			get{return this.FOrdinalField;}
			set{this.FOrdinalField = value;}
		}

		public int ForeignKeyIdField
		{
			get{return this.FForeignKeyIdField;}
			set{this.FForeignKeyIdField = value;}
		}

		#endregion

		#region Datatable Fields Names

		public string FieldsSeparator
		{
			get{return this.FFieldsSeparator;}
			set{this.FFieldsSeparator = value;}
		}

		public string PkServerFieldName
		{
			get{return this.fPkServerFieldName;}
			set{this.fPkServerFieldName = value;}
		}

		public string PkDatabaseFieldName
		{
			get{return this.fPkDatabaseFieldName;}
			set{this.fPkDatabaseFieldName = value;}
		}

		public string PkSchemaFieldName
		{
			get{return this.fPkSchemaFieldName;}
			set{this.fPkSchemaFieldName = value;}
		}

		public string PkNameFieldName
		{
			get{return this.fPkNameFieldName;}
			set{this.fPkNameFieldName = value;}
		}

		public string PkFieldName
		{
			get{return this.fPkFieldName;}
			set{this.fPkFieldName = value;}
		}

		public string FkFieldName
		{
			get{return this.fFkFieldName;}
			set{this.fFkFieldName = value;}
		}

		public string OrdinalFieldName
		{
			get{return this.fOrdinalFieldName;}
			set{this.fOrdinalFieldName = value;}
		}

		public string ForeignKeyIdFieldName
		{
			get{return this.foreignKeyIdFieldName;}
			set{this.foreignKeyIdFieldName = value;}
		}

		#endregion

		#region Datatable

		public System.Data.DataTable Datatable
		{
			get{return this.datatable;}
			set{this.datatable = value;}
		}

		/// <summary>
		/// Used for column Lists Foreign Keys
		/// </summary>
		public int CurrentOrdinal
		{
			get{return this.fCurrentOrdinal;}
			set{this.fCurrentOrdinal = value;}
		}

		#endregion

		#region  Create

		/// <summary>
		/// Creates an instance of the MetadataForeignKeysFetcherFromDatatable class
		/// </summary>
		public MetadataForeignKeysFetcherFromDatatable(MetadataList foreignKeys, MetadataLoadingOptions metadataLoadingOptions) : base(foreignKeys, metadataLoadingOptions) {}

		#endregion

		#region Descendant implementation

		/// <summary>
		/// DataColumnCollection.IndexOf returns -1 for a name that is not in the table, so an empty
		/// name and an unknown name both end up as -1. Datatable must be set before this runs
		/// whenever any name is given.
		/// </summary>
		protected override void Init()
		{
			if (!string.IsNullOrEmpty(this.PkServerFieldName))
			{
				this.PkServerField = this.Datatable.Columns.IndexOf(this.PkServerFieldName);
			}
			else
				this.PkServerField = -1;

			if (!string.IsNullOrEmpty(this.PkDatabaseFieldName))
			{
				this.PkDatabaseField = this.Datatable.Columns.IndexOf(this.PkDatabaseFieldName);
			}
			else
				this.PkDatabaseField = -1;

			if (!string.IsNullOrEmpty(this.PkSchemaFieldName))
			{
				this.PkSchemaField = this.Datatable.Columns.IndexOf(this.PkSchemaFieldName);
			}
			else
				this.PkSchemaField = -1;

			if (!string.IsNullOrEmpty(this.PkNameFieldName))
			{
				this.PkNameField = this.Datatable.Columns.IndexOf(this.PkNameFieldName);
			}
			else
				this.PkNameField = -1;


			if (!string.IsNullOrEmpty(this.PkFieldName))
			{
				this.PkField = this.Datatable.Columns.IndexOf(this.PkFieldName);
			}
			else
				this.PkField = -1;

			if (!string.IsNullOrEmpty(this.FkFieldName))
			{
				this.FkField = this.Datatable.Columns.IndexOf(this.FkFieldName);
			}
			else
				this.FkField = -1;

			if(!string.IsNullOrEmpty(this.OrdinalFieldName))
			{
				this.OrdinalField = this.Datatable.Columns.IndexOf(this.OrdinalFieldName);
			}
			else
				this.OrdinalField = -1;
	
			if(!string.IsNullOrEmpty(this.ForeignKeyIdFieldName))
			{
				this.ForeignKeyIdField =  this.Datatable.Columns.IndexOf(this.ForeignKeyIdFieldName);
			}else
				this.ForeignKeyIdField = -1;
		}

		/// <summary>
		/// A key ends when there is no table, when the rows have run out, when list mode has passed
		/// the end of either list, when the ordinal stops rising, or when the id column changes.
		/// For example, with ordinals 1, 2, 1: reading row 1 sets CurrentOrdinal to 1, and row 2
		/// gives 1&gt;=2, which is false, so the key goes on. Reading row 2 sets it to 2, and row 3
		/// gives 2&gt;=1, so the key ends.
		/// </summary>
		protected override bool IsEndOfForeignKey()
		{
			if(this.datatable != null)
			{
				if(this.FIndex < this.Datatable.Rows.Count)
				{
					if(!string.IsNullOrEmpty(this.FieldsSeparator))
					{
						if(this.CurrentOrdinal >= this.CurrentKeyFields.Length || this.CurrentOrdinal >= this.CurrentChildFields.Length)
							return true;
					}

					if(this.OrdinalField != -1)
					{
						if(this.CurrentOrdinal >= Convert.ToInt32(this.Datatable.Rows[this.FIndex][this.OrdinalField]))
							return true;
					}

					// BeginForeignKey must have run first so that currentForeignKeyId holds this
					// key's id.
					if(this.ForeignKeyIdField != -1)
						return !this.currentForeignKeyId.Equals(this.Datatable.Rows[this.FIndex][this.ForeignKeyIdField]);
					else
						return false;
				}
				else
					return true;
			}
			else
				return true;
		}

		/// <summary>
		/// Starts the name with the table and then adds schema, database and server, in that order.
		/// Each part is added only if the syntax provider supports that level, its column is
		/// configured and its value is non-empty. Returns null when no table-name column is
		/// configured.
		/// </summary>
		protected override MetadataQualifiedName CalcParentObjectName()
		{
			if(this.PkNameField != -1)
			{
				MetadataQualifiedName qualifier =  new MetadataQualifiedName();

				qualifier.Add(TrimName(Convert.ToString(this.Datatable.Rows[this.FIndex][this.PkNameField])), MetadataType.Table);

				if(this.ForeignKeys.SQLContext.SyntaxProvider.IsSupportSchemas() && this.PkSchemaField != -1)
				{
					string tmp = TrimName(Convert.ToString(this.Datatable.Rows[this.FIndex][this.PkSchemaField]));
					if(!string.IsNullOrEmpty(tmp))
						qualifier.Add(tmp, MetadataType.Schema);
				}

				if(this.ForeignKeys.SQLContext.SyntaxProvider.IsSupportDatabases() && this.PkDatabaseField != -1)
				{
					string tmp = TrimName(Convert.ToString(this.Datatable.Rows[this.FIndex][this.PkDatabaseField]));
					if(!string.IsNullOrEmpty(tmp))
						qualifier.Add(tmp, MetadataType.Database);
				}

				if(this.ForeignKeys.SQLContext.SyntaxProvider.IsSupportServers() && this.PkServerField != -1)
				{
					string tmp = TrimName(Convert.ToString(this.Datatable.Rows[this.FIndex][this.PkServerField]));
					if(!string.IsNullOrEmpty(tmp))
						qualifier.Add(tmp, MetadataType.Server);
				}

				return qualifier;
			}
			else
				return null;
		}

		/// <summary>
		/// Moves to the next row only in list mode. In row-per-pair mode NextForeignKeyFields
		/// already does that.
		/// </summary>
		protected override void NextRecord()
		{
			if(!string.IsNullOrEmpty(this.FieldsSeparator))
				this.FIndex++;
		}

		/// <summary>
		/// Unlike IsEndOfForeignKey, this reads Datatable without a null check, so a table must be
		/// present.
		/// </summary>
		protected override bool IsEof()
		{
			return this.FIndex >= this.Datatable.Rows.Count;
		}

		/// <summary>
		/// In list mode the ordinal rises only while it is inside both lists, so it stops at the
		/// length of the shorter list. For lists "A;B" and "X;Y;Z" it goes 0, 1, 2 and then stays
		/// at 2, and IsEndOfForeignKey sees 2&gt;=2.
		/// </summary>
		protected override void NextForeignKeyFields()
		{
			base.NextForeignKeyFields ();

			if(string.IsNullOrEmpty(this.FieldsSeparator))
				this.FIndex++;
			else
			{
				if(this.CurrentOrdinal < this.CurrentKeyFields.Length)
					if(this.CurrentOrdinal < this.CurrentChildFields.Length)
						this.CurrentOrdinal++;
			}
		}


		/// <summary>
		/// In row-per-pair mode this also reloads CurrentOrdinal from the ordinal column, so that
		/// IsEndOfForeignKey can compare it with the next row's ordinal.
		/// </summary>
		protected override string CalcForeignKeyParentField()
		{
			string FieldName;
			if(string.IsNullOrEmpty(this.FieldsSeparator))
			{
				FieldName = TrimName(Convert.ToString(this.Datatable.Rows[this.FIndex][this.PkField]));
				if(this.OrdinalField != -1)
					this.CurrentOrdinal = Convert.ToInt32(this.Datatable.Rows[this.FIndex][this.OrdinalField]);
			}
			else
				FieldName = this.CurrentKeyFields[this.CurrentOrdinal];

			return FieldName;
		}

		/// <summary>
		/// Mirrors CalcForeignKeyParentField for the child side. Either call refreshes
		/// CurrentOrdinal from the same row.
		/// </summary>
		protected override string CalcForeignKeyChildField()
		{
			string FieldName;

			if(string.IsNullOrEmpty(this.FieldsSeparator))
			{
				FieldName = TrimName(Convert.ToString(this.Datatable.Rows[this.FIndex][this.FkField]));
				if(this.OrdinalField != -1)
					this.CurrentOrdinal = Convert.ToInt32(this.Datatable.Rows[this.FIndex][this.OrdinalField]);
			}
			else
				FieldName = this.CurrentChildFields[this.CurrentOrdinal];

			return FieldName;
		}

		/// <summary>
		/// Runs only in list mode, and only when both key columns exist. It restarts the ordinal at
		/// 0 and splits the row's values, so "ID;Code" becomes ["ID", "Code"].
		/// </summary>
		protected override void BeginCalcFields()
		{
			if(!string.IsNullOrEmpty(this.FieldsSeparator) && this.PkField != -1 && this.FkField != -1)
			{
				this.CurrentOrdinal = 0;
			    string tmpStr = TrimName(Convert.ToString(this.Datatable.Rows[this.FIndex][this.PkField]));
	            this.CurrentKeyFields = tmpStr.Split(';');
	            tmpStr = TrimName(Convert.ToString(this.Datatable.Rows[this.FIndex][this.FkField]));
	            this.CurrentChildFields = tmpStr.Split(';');
			}
		}

		/// <summary>
		/// int.MinValue keeps the ordinal check in IsEndOfForeignKey from ending the key before a
		/// first field has been read.
		/// </summary>
		protected override void BeginForeignKey()
		{
			this.CurrentOrdinal = int.MinValue;
			if(this.ForeignKeyIdField != -1)
				this.currentForeignKeyId = this.Datatable.Rows[this.FIndex][this.ForeignKeyIdField];
		}
		

		#endregion
	}

	#endregion

	#region MetadataForeignKeysFetcherFromQuery

	/// <summary>
	/// Fethes foreign keys from query
	/// </summary>
	public class MetadataForeignKeysFetcherFromQuery : MetadataForeignKeysFetcherFromDatatable
	{
		#region Fields

        /// <summary>
        /// Set by Init from the provider's ExecSQL and exposed read-only through DataReader.
        /// </summary>
        private System.Data.IDataReader dataReader = null;

		private string query;

		#endregion

		#region Properties

		public string Query
		{
			get{return this.query;}
			set{this.query = value;}
		}
		
				
		public System.Data.IDataReader DataReader
		{
			get{return this.dataReader;}
		}
		#endregion
		
		#region Creat

		/// <summary>
		/// Creates an instance of the MetadataForeignKeysFetcherFromQuery class
		/// </summary>
		public MetadataForeignKeysFetcherFromQuery(MetadataList foreignKeys, MetadataLoadingOptions metadataLoadingOptions) : base(foreignKeys, metadataLoadingOptions) {}

		#endregion

		#region Overrides

		/// <summary>
		/// Throws AstException when the metadata provider cannot run SQL. The table is placed in a
		/// DataSet with EnforceConstraints off before Load, so that constraint checks on the loaded
		/// rows are not enforced. base.Init has to come last, because column indexes can only be
		/// resolved once the table has its columns.
		/// </summary>
		protected override void Init()
		{
			if(this.ForeignKeys.SQLContext.MetadataProvider.CanExecSQL)
				this.dataReader = this.ForeignKeys.SQLContext.MetadataProvider.ExecSQL(this.Query, false);
			else
				throw new AstException(Helpers.Localizer.GetString("ForeginKeysSupport1", Constants.strMetadataProviderCantExecSQL));


			this.Datatable = new System.Data.DataTable();
			System.Data.DataSet tmpDataSet = new System.Data.DataSet();
			tmpDataSet.Tables.Add(this.Datatable);
			tmpDataSet.EnforceConstraints = false;
			this.Datatable.Load(this.DataReader);
			
			base.Init ();
		}
		#endregion
	}

	#endregion
}
