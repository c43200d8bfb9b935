using System.ComponentModel;
using System.Xml.Serialization;

namespace CyviNix.SyveVio
{
	#region SQLBuilderItemListFormat Class

	/// <summary>
	/// Line-break rules for a comma-separated list such as SELECT, GROUP BY or ORDER BY items. By
	/// default each item gets its own line, with the comma at the line end.
	/// </summary>
	public class SQLBuilderItemListFormat : UpdatablePersistent
	{
		#region Fields

		private bool _NewLineAfterItem = true;

		private bool _NewLineBeforeComma;

		#endregion


		#region Properties

		/// <summary>
		/// Specifies whether to build each item list item on a new line
		/// </summary>
		[DefaultValue(true)]
		public bool NewLineAfterItem
		{
			get { return _NewLineAfterItem; }
			set { SetNewLineAfterItem(value); }
		}

		/// <summary>
		/// Specifies whether to build each item in the item list on a new line before every comma
		/// </summary>
		[DefaultValue(false)]
		public bool NewLineBeforeComma
		{
			get { return _NewLineBeforeComma; }
			set { SetNewLineBeforeComma(value); }
		}

		#endregion


		#region Methods

		public SQLBuilderItemListFormat(UpdatablePersistent parent) : base(parent)
		{
		}

		/// <summary>
		/// Both flags are copied inside BeginUpdate/EndUpdate, so observers see one change. Other
		/// types go to the base.
		/// </summary>
		public override void Assign(object source)
		{
			if (source is SQLBuilderItemListFormat)
			{
				BeginUpdate();
				try
				{
					NewLineAfterItem = ((SQLBuilderItemListFormat) source).NewLineAfterItem;
					NewLineBeforeComma = ((SQLBuilderItemListFormat) source).NewLineBeforeComma;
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

		/// <summary>
		/// Notifies only when the value changes.
		/// </summary>
		private void SetNewLineAfterItem(bool value)
		{
			if (_NewLineAfterItem != value)
			{
				_NewLineAfterItem = value;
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

		#endregion
	}

	#endregion
}
