using System.ComponentModel;
using System.Xml.Serialization;

namespace CyviNix.SyveVio
{
	#region SQLBuilderFromClauseFormat Class

	/// <summary>
	/// Layout for the FROM list and its joins. It owns a condition format for ON clauses and
	/// disposes it with itself.
	/// </summary>
	public class SQLBuilderFromClauseFormat : UpdatablePersistent
	{
		#region Fields

		private bool _NewLineAfterDatasource = true;
		private bool _NewLineAfterJoin;
		private bool _NewLineBeforeComma;
		private bool _NewLineBeforeJoinExpression;
		private SQLBuilderConditionFormat _JoinConditionFormat;

		#endregion

		#region Properties

		/// <summary>
		/// Build a new line after each data source in the FROM part of SQL builder
		/// </summary>
		[DefaultValue(true)]
		public bool NewLineAfterDatasource
		{
			get { return _NewLineAfterDatasource; }

			set { SetNewLineAfterDatasource(value); }
		}

		/// <summary>
		/// Build a new line after Join clause
		/// </summary>
		[DefaultValue(false)]
		public bool NewLineAfterJoin
		{
			get { return _NewLineAfterJoin; }

			// NewLineAfterJoin is stored by SetLineAfterDatasourceJoin, despite the differing
			// name.
			set { SetLineAfterDatasourceJoin(value); }
		}

		/// <summary>
		/// Break to a new line before each FROM list comma symbol
		/// </summary>
		[DefaultValue(false)]
		public bool NewLineBeforeComma
		{
			get { return _NewLineBeforeComma; }
			set { SetNewLineBeforeComma(value); }
		}

		/// <summary>
		/// Build a new line in a link expression before the join expression
		/// </summary>
		[DefaultValue(false)]
		public bool NewLineBeforeJoinExpression
		{
			get { return _NewLineBeforeJoinExpression; }
			set { SetNewLineBeforeJoinExpression(value); }
		}

		/// <summary>
		/// Format options for the <b>On</b> condition of the join expression
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SQLBuilderConditionFormat JoinConditionFormat
		{
			get { return _JoinConditionFormat; }
			set { SetJoinConditionFormat(value); }
		}

		#endregion

		#region Methods

		public SQLBuilderFromClauseFormat(UpdatablePersistent parent) : base(parent)
		{
			// The join condition format uses this object as its parent, so its changes reach this
			// object's owner.
			_JoinConditionFormat = new SQLBuilderConditionFormat(this);
		}

		/// <summary>
		/// The null check covers disposal when the join format was never created.
		/// </summary>
		public override void Dispose()
		{
			if (_JoinConditionFormat != null)
				_JoinConditionFormat.Dispose();

			base.Dispose();
		}

		private void SetNewLineAfterDatasource(bool value)
		{
			if (_NewLineAfterDatasource != value)
			{
				_NewLineAfterDatasource = value;
				NotifyUpdated();
			}
		}

		private void SetNewLineBeforeComma(bool value)
		{
			if (_NewLineBeforeComma != value)
			{
				_NewLineBeforeComma = value;
				NotifyUpdated();
			}
		}

		private void SetLineAfterDatasourceJoin(bool value)
		{
			if (_NewLineAfterJoin != value)
			{
				_NewLineAfterJoin = value;
				NotifyUpdated();
			}
		}

		private void SetNewLineBeforeJoinExpression(bool value)
		{
			if (_NewLineBeforeJoinExpression != value)
			{
				_NewLineBeforeJoinExpression = value;
				NotifyUpdated();
			}
		}

		/// <summary>
		/// Keeps the owned instance and copies the incoming settings into it, so the parent link is
		/// kept.
		/// </summary>
		private void SetJoinConditionFormat(SQLBuilderConditionFormat value)
		{
			_JoinConditionFormat.Assign(value);
		}

		/// <summary>
		/// Copies the four flags and the join condition settings as one batched update. Unrelated
		/// sources fall through to the base.
		/// </summary>
		public override void Assign(object source)
		{
			if (source is SQLBuilderFromClauseFormat)
			{
				BeginUpdate();
				try
				{
					SQLBuilderFromClauseFormat f = (SQLBuilderFromClauseFormat) source;
					NewLineAfterDatasource = f.NewLineAfterDatasource;
					NewLineAfterJoin = f.NewLineAfterJoin;
					NewLineBeforeComma = f.NewLineBeforeComma;
					NewLineBeforeJoinExpression = f.NewLineBeforeJoinExpression;
					JoinConditionFormat = f.JoinConditionFormat;
				}
				finally
				{
					EndUpdate();
				}
			}
			else
			{
				base.Assign(source);
			}
		}

		#endregion
	}

	#endregion
}
