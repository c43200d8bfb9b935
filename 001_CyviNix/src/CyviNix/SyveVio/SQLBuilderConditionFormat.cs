/*
 * Holds two layout options for conditions: which operator nesting gets a line break, and how far
 * nested conditions are indented. It reports changes through NotifyUpdated from the
 * UpdatablePersistent base. Each property setter goes to a private Set method that stores the
 * value and notifies only when it differs. Assign copies both values from another instance between
 * BeginUpdate and EndUpdate.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace CyviNix.SyveVio
{
	#region SQLBuilderConditionFormat Class

	public class SQLBuilderConditionFormat : UpdatablePersistent
	{
		#region Fields

		private SQLBuilderConditionFormatNL _NewLineAfter = SQLBuilderConditionFormatNL.TopmostOr;
		private int _IndentNestedConditions = 2;

		#endregion


		#region Properties

		/// <summary>
		/// Specifies whether to build a line after the condition operator, depending on the nesting
		/// </summary>
		[DefaultValue(SQLBuilderConditionFormatNL.TopmostOr)]
		public SQLBuilderConditionFormatNL NewLineAfter
		{
			get { return _NewLineAfter; }
			set { SetNewLineAfter(value); }
		}

		/// <summary>
		/// Specifies indentation level for nested conditions
		/// </summary>
		[DefaultValue(2)]
		public int IndentNestedConditions
		{
			get { return _IndentNestedConditions; }
			set { SetIndentNestedConditions(value); }
		}

		#endregion


		#region Methods

		public SQLBuilderConditionFormat(UpdatablePersistent parent) : base(parent)
		{
		}

		private void SetNewLineAfter(SQLBuilderConditionFormatNL value)
		{
			if (_NewLineAfter != value)
			{
				_NewLineAfter = value;
				NotifyUpdated();
			}
		}

		private void SetIndentNestedConditions(int value)
		{
			// Equal values return early. Setting IndentNestedConditions to 2 while it is already 2
			// makes no NotifyUpdated call.
			if (_IndentNestedConditions != value)
			{
				_IndentNestedConditions = value;
				NotifyUpdated();
			}
		}

		public override void Assign(object source)
		{
			if (source is SQLBuilderConditionFormat)
			{
				BeginUpdate();
				try
				{
					NewLineAfter = ((SQLBuilderConditionFormat) source).NewLineAfter;
					IndentNestedConditions = ((SQLBuilderConditionFormat) source).IndentNestedConditions;
				}
				finally
				{
					// This is in finally, so EndUpdate runs even when a setter throws.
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
