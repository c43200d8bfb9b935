/*
 * Groups the formatting options for a whole SELECT statement: global and per-part indents, two
 * line-break switches, and one owned format object for each clause. The constructor creates six
 * child formats with this instance as parent. The clause properties never replace those children;
 * their setters copy the given object's values into the existing child through Assign. Scalar
 * setters store the value and call NotifyUpdated only on a real change. Assign copies every option
 * from another SQLBuilderSelectFormat inside BeginUpdate/EndUpdate, and Dispose releases the
 * children before the base.
 */
using System.ComponentModel;

namespace CyviNix.SyveVio
{
	#region SQLBuilderSelectFormat Class

	public class SQLBuilderSelectFormat : UpdatablePersistent
	{
		private bool _MainPartsFromNewLine = true;
		private bool _NewLineAfterPartKeywords;
		/// <summary>
		/// Select list, Group By and Order By use SQLBuilderItemListFormat, while Where and Having
		/// use SQLBuilderConditionFormat.
		/// </summary>
		private SQLBuilderItemListFormat _SelectListFormat;
		private SQLBuilderFromClauseFormat _FromClauseFormat;
		private SQLBuilderConditionFormat _WhereFormat;
		private SQLBuilderItemListFormat _GroupByFormat;
		private SQLBuilderConditionFormat _HavingFormat;
		/// <summary>
		/// The initial values, 2 for IndentInPart and 0 for IndentGlobal, match the DefaultValue
		/// attributes on their properties.
		/// </summary>
		private int _IndentInPart = 2;
		private int _IndentGlobal;
		private SQLBuilderItemListFormat _OrderByFormat;

		/// <summary>
		/// Indent to the <see cref="SQLBuilderSelectFormat"/> parts of the builder
		/// </summary>
		[DefaultValue(0)]
		public int IndentGlobal
		{
			get { return _IndentGlobal; }
			set { SetIndentGlobal(value); }
		}

		/// <summary>
		/// Build a new line for each part (Select Item, From, Where, Join, etc)
		/// </summary>
		[DefaultValue(true)]
		public bool MainPartsFromNewLine
		{
			get { return _MainPartsFromNewLine; }
			// The setter goes to SetLineAfterPartKeywords, which writes _MainPartsFromNewLine.
			// NewLineAfterPartKeywords uses SetNewLineAfterPartKeywords instead.
			set { SetLineAfterPartKeywords(value); }
		}

		/// <summary>
		/// Indent for sub items within main parts (Select Item, From, Where, Join, etc)
		/// </summary>
		[DefaultValue(2)]
		public int IndentInPart
		{
			get { return _IndentInPart; }
			set { SetIndentInPart(value); }
		}

		/// <summary>
		/// Build a line after each main part keyword
		/// </summary>
		[DefaultValue(false)]
		public bool NewLineAfterPartKeywords
		{
			get { return _NewLineAfterPartKeywords; }
			set { SetNewLineAfterPartKeywords(value); }
		}

		/// <summary>
		/// Format options for the <b>Select</b> items section
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SQLBuilderItemListFormat SelectListFormat
		{
			get { return _SelectListFormat; }
			// Setting this copies the given object's values into the owned child, so the getter
			// keeps returning the same instance.
			set { SetSelectFormat(value); }
		}

		/// <summary>
		/// Format options for the <b>From</b> section
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SQLBuilderFromClauseFormat FromClauseFormat
		{
			get { return _FromClauseFormat; }
			set { SetFromClauseFormat(value); }
		}

		/// <summary>
		/// Format options for the <b>Where</b> section
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SQLBuilderConditionFormat WhereFormat
		{
			get { return _WhereFormat; }
			set { SetWhereFormat(value); }
		}

		/// <summary>
		/// Format options for the <b>Group By</b> section
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SQLBuilderItemListFormat GroupByFormat
		{
			get { return _GroupByFormat; }
			set { SetGroupByFormat(value); }
		}

		/// <summary>
		/// Format options for the <b>Having</b> section
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SQLBuilderConditionFormat HavingFormat
		{
			get { return _HavingFormat; }
			set { SetHavingFormat(value); }
		}

		/// <summary>
		/// Format options for the <b>Order By</b> section
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SQLBuilderItemListFormat OrderByFormat
		{
			get { return _OrderByFormat; }
			set { SetOrderByFormat(value); }
		}

		/// <summary>
		/// Each child gets this instance as its parent through its UpdatablePersistent base
		/// constructor.
		/// </summary>
		public SQLBuilderSelectFormat(UpdatablePersistent parent) : base(parent)
		{
			_SelectListFormat = new SQLBuilderItemListFormat(this);
			_FromClauseFormat = new SQLBuilderFromClauseFormat(this);
			_WhereFormat = new SQLBuilderConditionFormat(this);
			_GroupByFormat = new SQLBuilderItemListFormat(this);
			_HavingFormat = new SQLBuilderConditionFormat(this);
			_OrderByFormat = new SQLBuilderItemListFormat(this);
		}

		public override void Dispose()
		{
			// Children are released in reverse of the constructor's creation order, and the base
			// is disposed last.
			_OrderByFormat.Dispose();
			_HavingFormat.Dispose();
			_GroupByFormat.Dispose();
			_WhereFormat.Dispose();
			_FromClauseFormat.Dispose();
			_SelectListFormat.Dispose();
			
			base.Dispose();
		}

		/// <summary>
		/// For example, setting IndentGlobal from 0 to 4 stores 4 and notifies, while setting it to
		/// 4 again returns without notifying.
		/// </summary>
		private void SetIndentGlobal(int value)
		{
			if (_IndentGlobal != value)
			{
				_IndentGlobal = value;
				NotifyUpdated();
			}
		}

		private void SetFromClauseFormat(SQLBuilderFromClauseFormat value)
		{
			_FromClauseFormat.Assign(value);
		}

		private void SetGroupByFormat(SQLBuilderItemListFormat value)
		{
			_GroupByFormat.Assign(value);
		}

		private void SetHavingFormat(SQLBuilderConditionFormat value)
		{
			_HavingFormat.Assign(value);
		}

		private void SetIndentInPart(int value)
		{
			if (_IndentInPart != value)
			{
				_IndentInPart = value;
				NotifyUpdated();
			}
		}

		private void SetLineAfterPartKeywords(bool value)
		{
			if (_MainPartsFromNewLine != value)
			{
				_MainPartsFromNewLine = value;
				NotifyUpdated();
			}
		}

		private void SetSelectFormat(SQLBuilderItemListFormat value)
		{
			_SelectListFormat.Assign(value);
		}

		private void SetWhereFormat(SQLBuilderConditionFormat value)
		{
			_WhereFormat.Assign(value);
		}

		private void SetNewLineAfterPartKeywords(bool value)
		{
			if (_NewLineAfterPartKeywords != value)
			{
				_NewLineAfterPartKeywords = value;
				NotifyUpdated();
			}
		}

		public override void Assign(object source)
		{
			if (source is SQLBuilderSelectFormat)
			{
				BeginUpdate();
				try
				{
					// These locals shadow the fields of the same name. Each value still reaches
					// its field only through the property setter and its change check.
					bool _MainPartsFromNewLine = ((SQLBuilderSelectFormat) source).MainPartsFromNewLine;
					MainPartsFromNewLine = _MainPartsFromNewLine;
					bool _NewLineAfterPartKeywords = ((SQLBuilderSelectFormat) source).NewLineAfterPartKeywords;
					NewLineAfterPartKeywords = _NewLineAfterPartKeywords;
					IndentInPart = ((SQLBuilderSelectFormat) source).IndentInPart;
					IndentGlobal = ((SQLBuilderSelectFormat) source).IndentGlobal;
					// Each nested format is copied value by value through the child's own Assign,
					// not shared with the source. Later edits to the source's children therefore
					// do not reach this instance.
					SelectListFormat = ((SQLBuilderSelectFormat) source).SelectListFormat;
					FromClauseFormat = ((SQLBuilderSelectFormat) source).FromClauseFormat;
					WhereFormat = ((SQLBuilderSelectFormat) source).WhereFormat;
					GroupByFormat = ((SQLBuilderSelectFormat) source).GroupByFormat;
					HavingFormat = ((SQLBuilderSelectFormat) source).HavingFormat;
					OrderByFormat = ((SQLBuilderSelectFormat) source).OrderByFormat;
				}
				finally
				{
					// This is in finally, so EndUpdate runs even if a copy throws partway.
					EndUpdate();
				}
			}

			base.Assign(source);
		}

		private void SetOrderByFormat(SQLBuilderItemListFormat value)
		{
			_OrderByFormat.Assign(value);
		}
	}

	#endregion
}
