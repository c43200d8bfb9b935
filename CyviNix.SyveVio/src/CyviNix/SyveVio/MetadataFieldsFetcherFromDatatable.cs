/*
 * Supplies field metadata from the rows of a DataTable to the base fetcher, with one row for each
 * field. The caller sets Datatable and the column-name properties. Init then maps each name to a
 * column index, and uses -1 for a name that is left empty or not found. NextRecord steps a shared
 * row cursor, each Calc or Get override reads the current row's cell at its mapped index, and each
 * CanCalc override reports whether that index was found. Unmapped or DBNull numeric values defer
 * to the base class, while an unmapped name, default value or description becomes an empty string.
 */
using System;
using System.Data;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Fetcher for metadata fields from <see cref="System.Data.DataTable"/>.
	/// </summary>
	public class MetadataFieldsFetcherFromDatatable : BaseMetadataFieldsFetcherVariants
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MetadataFieldsFetcherFromDatatable"/> class.
		/// </summary>
		/// <param name="sqlContext">sql context.</param>
		public MetadataFieldsFetcherFromDatatable(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		private DataTable _Datatable;
		/// <summary>
		/// Gets or sets the datatable containing metadata fields.
		/// </summary>
		public DataTable Datatable
		{
			get { return _Datatable; }
			set { _Datatable = value; }
		}

		/// <summary>
		/// Column index of the field name in Datatable, filled by Init; this and the other int
		/// column properties below hold -1 when the value is not read from the table.
		/// </summary>
		private int _NameField;
		protected int NameField
		{
			get { return _NameField; }
			set { _NameField = value; }
		}

		private int _PrimaryField;
		protected int PrimaryField
		{
			get { return _PrimaryField; }
			set { _PrimaryField = value; }
		}

		private int _NullableField;
		protected int NullableField
		{
			get { return _NullableField; }
			set { _NullableField = value; }
		}

		private int _ReadOnlyField;
		protected int ReadOnlyField
		{
			get { return _ReadOnlyField; }
			set { _ReadOnlyField = value; }
		}

		private int _ServerTypeField;
		protected int ServerTypeField
		{
			get { return _ServerTypeField; }
			set { _ServerTypeField = value; }
		}

		private int _SizeField;
		protected int SizeField
		{
			get { return _SizeField; }
			set { _SizeField = value; }
		}

		private int _PrecisionField;
		protected int PrecisionField
		{
			get { return _PrecisionField; }
			set { _PrecisionField = value; }
		}

		private int _ScaleField;
		protected int ScaleField
		{
			get { return _ScaleField; }
			set { _ScaleField = value; }
		}

		private int _DefaultValueField;
		protected int DefaultValueField
		{
			get { return _DefaultValueField; }
			set { _DefaultValueField = value; }
		}

		private int _DescriptionField;
		protected int DescriptionField
		{
			get { return _DescriptionField; }
			set { _DescriptionField = value; }
		}

		/// <summary>
		/// Column names set by the caller before Init; for every one except this name, a null or
		/// empty value skips the lookup and leaves the matching index at -1.
		/// </summary>
		private string _NameFieldName;
		public string NameFieldName
		{
			get { return _NameFieldName; }
			set { _NameFieldName = value; }
		}

		private string _PrimaryFieldName;
		public string PrimaryFieldName
		{
			get { return _PrimaryFieldName; }
			set { _PrimaryFieldName = value; }
		}

		private string _NullableFieldName;
		public string NullableFieldName
		{
			get { return _NullableFieldName; }
			set { _NullableFieldName = value; }
		}

		private string _ReadOnlyFieldName;
		public string ReadOnlyFieldName
		{
			get { return _ReadOnlyFieldName; }
			set { _ReadOnlyFieldName = value; }
		}

		private string _ServerTypeFieldName;
		public string ServerTypeFieldName
		{
			get { return _ServerTypeFieldName; }
			set { _ServerTypeFieldName = value; }
		}

		private string _SizeFieldName;
		public string SizeFieldName
		{
			get { return _SizeFieldName; }
			set { _SizeFieldName = value; }
		}

		private string _PrecisionFieldName;
		public string PrecisionFieldName
		{
			get { return _PrecisionFieldName; }
			set { _PrecisionFieldName = value; }
		}

		private string _ScaleFieldName;
		public string ScaleFieldName
		{
			get { return _ScaleFieldName; }
			set { _ScaleFieldName = value; }
		}

		private string _DefaultValueFieldName;
		public string DefaultValueFieldName
		{
			get { return _DefaultValueFieldName; }
			set { _DefaultValueFieldName = value; }
		}

		private string _DescriptionFieldName;
		public string DescriptionFieldName
		{
			get { return _DescriptionFieldName; }
			set { _DescriptionFieldName = value; }
		}

		/// <summary>
		/// Index of the current row in Datatable; it stays -1 until the first NextRecord call, so
		/// every cell read is valid only after NextRecord has returned true.
		/// </summary>
		private int _row = -1;

		#region Metadata support

		public override void Init()
		{
			base.Init();

			// Resetting the cursor lets a second Init start again from the first row.
			_row = -1;

			// Datatable must be set before Init because it is dereferenced here; the name column
			// gets no empty-name check, and DataColumnCollection.IndexOf returns -1 for a name the
			// table lacks, which CalcFieldName then turns into an empty name.
			NameField = Datatable.Columns.IndexOf(NameFieldName);

			if (!string.IsNullOrEmpty(PrimaryFieldName))
				PrimaryField = Datatable.Columns.IndexOf(PrimaryFieldName);
			else
				PrimaryField = -1;

			if (!string.IsNullOrEmpty(NullableFieldName))
				NullableField = Datatable.Columns.IndexOf(NullableFieldName);
			else
				NullableField = -1;

			if (!string.IsNullOrEmpty(ReadOnlyFieldName))
				ReadOnlyField = Datatable.Columns.IndexOf(ReadOnlyFieldName);
			else
				ReadOnlyField = -1;

			if (!string.IsNullOrEmpty(ServerTypeFieldName))
				ServerTypeField = Datatable.Columns.IndexOf(ServerTypeFieldName);
			else
				ServerTypeField = -1;

			if (!string.IsNullOrEmpty(SizeFieldName))
				SizeField = Datatable.Columns.IndexOf(SizeFieldName);
			else
				SizeField = -1;

			if (!string.IsNullOrEmpty(PrecisionFieldName))
				PrecisionField = Datatable.Columns.IndexOf(PrecisionFieldName);
			else
				PrecisionField = -1;

			if (!string.IsNullOrEmpty(ScaleFieldName))
				ScaleField = Datatable.Columns.IndexOf(ScaleFieldName);
			else
				ScaleField = -1;

			if (!string.IsNullOrEmpty(DefaultValueFieldName))
				DefaultValueField = Datatable.Columns.IndexOf(DefaultValueFieldName);
			else
				DefaultValueField = -1;

			if (!string.IsNullOrEmpty(DescriptionFieldName))
				DescriptionField = Datatable.Columns.IndexOf(DescriptionFieldName);
			else
				DescriptionField = -1;
		}

		protected override bool CanCalcPrimaryKey()
		{
			return PrimaryField != -1;
		}

		protected override object GetPrimary()
		{
			// The raw cell is returned without conversion, so a DBNull cell reaches the caller as
			// DBNull.Value.
			if (PrimaryField != -1)
				return Datatable.Rows[_row][PrimaryField];
			else
				return base.GetPrimary();
		}

		protected override bool CanCalcIsNullable()
		{
			return NullableField != -1;
		}

		protected override object GetNullable()
		{
			if (NullableField != -1)
				return Datatable.Rows[_row][NullableField];
			else
				return base.GetNullable();
		}

		protected override bool CanCalcIsReadOnly()
		{
			return ReadOnlyField != -1;
		}

		protected override object GetReadOnly()
		{
			if (ReadOnlyField != -1)
				return Datatable.Rows[_row][ReadOnlyField];
			else
				return base.GetReadOnly();
		}

		protected override string CalcFieldName()
		{
			if (NameField != -1)
				return TrimName(Convert.ToString(Datatable.Rows[_row][NameField]));
			else
				return "";
		}

		protected override bool CanCalcTypeOnServer()
		{
			return ServerTypeField != -1;
		}

		protected override string CalcTypeOnServer()
		{
			if (ServerTypeField != -1)
				return TrimName(Convert.ToString(Datatable.Rows[_row][ServerTypeField]));
			else
				return base.CalcTypeOnServer();
		}

		protected override bool CanCalcSize()
		{
			return SizeField != -1;
		}

		protected override long CalcSize()
		{
			// A missing column and a DBNull cell both fall back to the base size; otherwise the
			// cell is converted with Convert.ToInt64, which throws on text that is not a number.
			if (SizeField != -1 && Datatable.Rows[_row][SizeField] != DBNull.Value)
				return Convert.ToInt64(Datatable.Rows[_row][SizeField]);
			else
				return base.CalcSize();
		}

		protected override bool CanCalcPrecision()
		{
			return PrecisionField != -1;
		}

		protected override int CalcPrecision()
		{
			// Follows the same rule as CalcSize but converts to int, so a value beyond the Int32
			// range raises an OverflowException.
			if (PrecisionField != -1 && Datatable.Rows[_row][PrecisionField] != DBNull.Value)
				return Convert.ToInt32(Datatable.Rows[_row][PrecisionField]);
			else
				return base.CalcPrecision();
		}

		protected override bool CanCalcScale()
		{
			return ScaleField != -1;
		}

		protected override int CalcScale()
		{
			if (ScaleField != -1 && Datatable.Rows[_row][ScaleField] != DBNull.Value)
				return Convert.ToInt32(Datatable.Rows[_row][ScaleField]);
			else
				return base.CalcScale();
		}

		protected override bool CanCalcDefaultValue()
		{
			return DefaultValueField != -1;
		}

		protected override string CalcDefaultValue()
		{
			// Unlike CalcTypeOnServer, an unmapped default value yields an empty string rather
			// than the base result.
			if (DefaultValueField != -1)
				return TrimName(Convert.ToString(Datatable.Rows[_row][DefaultValueField]));
			else
				return "";
		}

		protected override bool CanCalcDescription()
		{
			return DescriptionField != -1;
		}

		protected override string CalcDescription()
		{
			// The description is returned without TrimName, unlike the name, server type and
			// default value.
			if (DescriptionField != -1)
				return Convert.ToString(Datatable.Rows[_row][DescriptionField]);
			else
				return "";
		}

		protected override bool NextRecord()
		{
			// The loop body returns on its first pass, so this works as a single bounds test: with
			// 3 rows the cursor moves from -1 to 0, 1 and 2, and the fourth call finds 2 < 2 false
			// and returns false; an empty table returns false at once.
			while (_row < Datatable.Rows.Count-1)
			{
				_row++;
				return true;
			}
			
			return false;
		}

		#endregion
	}
}
