/*
 * Reads column metadata from the rows that a SQL query returns, using a data reader opened through
 * the metadata provider. Init runs Query and turns each configured column name into an ordinal,
 * storing -1 for a column whose name is empty. The Calc and Get overrides then read the reader's
 * current row, or fall back to null, an empty string or 0 when the ordinal is -1. Init must
 * therefore run before NextRecord and the overrides, and Close ends the reader they share.
 * ValidateQuery works on its own: it only checks that the query executes and closes whatever
 * reader it opened.
 */
using System;
using System.Text;
using System.Data;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Metadata fields fetcher from a query.
	/// </summary>
	public class MetadataFieldsFetcherFromQuery : MetadataFieldsFetcherFromDatatable
	{
		/// <summary>
		/// Query.
		/// </summary>
		string query;
		/// <summary>
		/// Data reader.
		/// </summary>
		private IDataReader dataReader;
		/// <summary>
		/// Returns a <see cref="System.Data.IDataReader">data reader</see>.
		/// </summary>
		public IDataReader DataReader
		{
			get
			{
				return this.dataReader;
			}
		}
		/// <summary>
		/// Returns/sets a query.
		/// </summary>
		public string Query
		{
			get
			{
				return this.query;
			}
			set
			{
				this.query = value;
			}
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sqlContext">SQL context.</param>
		public MetadataFieldsFetcherFromQuery(BaseSQLContext sqlContext)
			: base(sqlContext)
		{}
		/// <summary>
		/// Validates a query.
		/// </summary>
		/// <returns></returns>
		public bool ValidateQuery()
		{
			// res stays true unless ExecSQL throws, and any exception becomes false instead of
			// reaching the caller.
			bool res = true;
			IDataReader reader = null;
			try
			{
				// The reader is opened only to prove the query runs; no rows are read from it.
				reader = this.SQLContext.MetadataProvider.ExecSQL(this.Query, true);                    
			}
			catch
			{
				res = false;                    
			}
			finally
			{
				// The finally block closes the reader after a successful run so that validation
				// leaves nothing open, and it skips the null reader left by a failed execution.
				if (reader != null && !reader.IsClosed)
				{
					reader.Close();
				}
			}
			return res;
		}
		/// <summary>
		/// Inits the fetcher.
		/// </summary>
		public override void Init()
		{
			// When the provider cannot execute SQL, no reader is opened and the else branch throws
			// AstException with a localized message.
			if (this.SQLContext.MetadataProvider.CanExecSQL)
			{
				// The reader is kept in a field and stays open across NextRecord and the Calc and
				// Get methods until Close is called.
				this.dataReader = this.SQLContext.MetadataProvider.ExecSQL(this.Query, false);

				// NameFieldName is looked up without an emptiness check, so it must name a column
				// the query returns; GetOrdinal throws for an unknown name.
				this.NameField = this.DataReader != null ? this.DataReader.GetOrdinal(NameFieldName) : -1;

				// Each optional column is looked up only when the reader exists and its name is
				// non-empty, and -1 marks it absent; for example, an empty PrimaryFieldName gives
				// PrimaryField -1, so GetPrimary returns null.
				if (this.DataReader != null && !string.IsNullOrEmpty(this.PrimaryFieldName))
				{
                    this.PrimaryField = this.DataReader.GetOrdinal(this.PrimaryFieldName);
                }
				else
				{
					this.PrimaryField = -1;
				}

				if (this.DataReader != null && !string.IsNullOrEmpty(this.NullableFieldName))
				{
                    this.NullableField = this.DataReader.GetOrdinal(this.NullableFieldName);
                }
				else
				{
					this.NullableField = -1;
				}

                if (this.DataReader != null && !string.IsNullOrEmpty(this.ReadOnlyFieldName))
				{
                    this.ReadOnlyField = this.DataReader.GetOrdinal(this.ReadOnlyFieldName);
                }
				else
				{
					this.ReadOnlyField = -1;
				}

				if (this.DataReader != null && !string.IsNullOrEmpty(this.ServerTypeFieldName))
				{
					this.ServerTypeField = this.DataReader.GetOrdinal(this.ServerTypeFieldName);
				}
				else
				{
					this.ServerTypeField = -1;
				}

                if (this.DataReader != null && !string.IsNullOrEmpty(this.SizeFieldName))
				{
					this.SizeField = this.DataReader.GetOrdinal(this.SizeFieldName);
				}
				else
				{
					this.SizeField = -1;
				}

				if (this.DataReader != null && !string.IsNullOrEmpty(this.PrecisionFieldName))
				{
					this.PrecisionField = this.DataReader.GetOrdinal(this.PrecisionFieldName);
				}
				else
				{
					this.PrecisionField = -1;
				}

				if (this.DataReader != null && !string.IsNullOrEmpty(this.ScaleFieldName))
				{
					this.ScaleField = this.DataReader.GetOrdinal(this.ScaleFieldName);
				}
				else
				{
					this.ScaleField = -1;
				}

				if (this.DataReader != null && !string.IsNullOrEmpty(this.DefaultValueFieldName))
				{
					this.DefaultValueField = this.DataReader.GetOrdinal(this.DefaultValueFieldName);
				}
				else
				{
					this.DefaultValueField = -1;
				}

                if (this.DataReader != null && !string.IsNullOrEmpty(this.DescriptionFieldName))
				{
                    this.DescriptionField = this.DataReader.GetOrdinal(this.DescriptionFieldName);
                }
				else
				{
					this.DescriptionField = -1;
				}
			}
			else
			{
				throw new AstException(
					Helpers.Localizer.GetString("strMetadataProviderCantExecSQL", Helpers.strMetadataProviderCantExecSQL));
			}
		}
		/// <summary>
		/// Returns a field's read only state.
		/// </summary>
		/// <returns></returns>
		protected override object GetReadOnly()
        {
            if (this.ReadOnlyField != -1)
            {
				// The raw cell value is returned unconverted, so it may be DBNull; null means the
				// column is not configured at all.
				return this.DataReader[this.ReadOnlyField];
            }
            return null;
        }
		/// <summary>
		/// Returns a field's nullable state.
		/// </summary>
		/// <returns></returns>
        protected override object GetNullable()
        {
            if (this.NullableField != -1)
            {
				return this.DataReader[this.NullableField];
            }
            return null;
        }
		/// <summary>
		/// Returns a field's primary key state.
		/// </summary>
		/// <returns></returns>
        protected override object GetPrimary()
        {
            if (this.PrimaryField != -1)
            {
				return this.DataReader[this.PrimaryField];
            }
            return null;
        }
		/// <summary>
		/// Returns a field's default value.
		/// </summary>
		/// <returns></returns>
		protected override string CalcDefaultValue()
		{
            if (this.DefaultValueField != -1)
            {
				// Convert.ToString turns a DBNull cell into an empty string before TrimName runs.
				return this.TrimName(System.Convert.ToString(this.DataReader[this.DefaultValueField]));
            }
			return "";
		}
		/// <summary>
		/// Returns a field's name.
		/// </summary>
		protected override string CalcFieldName()
        {
            if (this.NameField != -1)
            {
                // Some providers return the name as a byte array, which is decoded as ASCII; bytes
                // above 127 become '?'.
                if (this.DataReader[this.NameField] is byte[])
                {
                    return this.TrimName(System.Text.Encoding.ASCII.GetString((byte[])this.DataReader[this.NameField]));
                }
                else
                {
					return this.TrimName(System.Convert.ToString(this.DataReader[this.NameField]));
                }
            }
            return "";
        }
		/// <summary>
		/// Returns a field's precision.
		/// </summary>
		/// <returns></returns>
		protected override int CalcPrecision()
		{
			if (this.PrecisionField != -1)
			{
				// DBNull is tested first because Convert.ToInt32 throws on DBNull; a NULL
				// precision therefore yields 0, the same as an absent column.
				if (this.DataReader[this.PrecisionField] != System.DBNull.Value)
				{
					return System.Convert.ToInt32(this.DataReader[this.PrecisionField]);
				}
			}
			return 0;
		}
		/// <summary>
		/// Returns a field's scale.
		/// </summary>
		/// <returns></returns>
		protected override int CalcScale()
		{
			if (this.ScaleField != -1)
			{
				if (this.DataReader[this.ScaleField] != System.DBNull.Value)
				{
					return System.Convert.ToInt32(this.DataReader[this.ScaleField]);
				}
			}
			return 0;
		}
		/// <summary>
		/// Returns a field's size.
		/// </summary>
		/// <returns></returns>
		protected override long CalcSize()
		{
			if (this.SizeField != -1)
			{
				if (this.DataReader[this.SizeField] != System.DBNull.Value)
				{
					// Size is read as Int64, so values beyond the Int32 range survive; a NULL or
					// absent size gives 0.
					return System.Convert.ToInt64(this.DataReader[this.SizeField]);
				}
			}
			return 0;
		}
		/// <summary>
		/// Returns a field's type on server.
		/// </summary>
		/// <returns></returns>
		protected override string CalcTypeOnServer()
		{
			if (this.ServerTypeField != -1)
			{
				// A server type delivered as bytes is decoded as ASCII, the same way as the name
				// column.
				if (this.DataReader[this.ServerTypeField] is byte[])
				{
                    return this.TrimName(System.Text.Encoding.ASCII.GetString((byte[])this.DataReader[this.ServerTypeField]));
				}    
                return this.TrimName(System.Convert.ToString(this.DataReader[this.ServerTypeField]));			                
			}			
			return "";
		}
		/// <summary>
		/// Returns a field's description.
		/// </summary>
		/// <returns></returns>
		protected override string CalcDescription()
		{
            if (this.DescriptionField != -1)
            {
                return this.TrimName(System.Convert.ToString(this.DataReader[this.DescriptionField]));
            }
			return "";
		}
		/// <summary>
		/// Advances a cursor to a next record.
		/// </summary>
		/// <returns></returns>
		protected override bool NextRecord()
		{
			// This returns false when Init produced no reader, so iteration ends at once instead
			// of failing on a null reader.
			return ((this.DataReader != null) && this.DataReader.Read());
		}
		/// <summary>
		/// Closes a data reader.
		/// </summary>
		protected override void Close()
		{
			// This closes only the reader opened by Init; ValidateQuery closes its own reader.
			if (this.DataReader != null)
			{
				this.DataReader.Close();
			}
		}
	}
}
