/*
 * Holds two layout options for condition output, a newline mode and a nested-condition indent, as
 * a child of a parent UpdatablePersistent. Each property setter goes through a private helper that
 * stores the value and calls NotifyUpdated only when it differs. Assign copies both options from
 * another instance of the same type.
 */
using System.ComponentModel;

namespace CyviNix.SyveVio
{
	[ TypeConverter( typeof( ExpandableObjectConverter ) ) ]
	public class SQLBuilderConditionFormat : UpdatablePersistent
	{
		SQLBuilderConditionFormatNL fNewLineAfter = SQLBuilderConditionFormatNL.TopmostOr;
		/// <summary>
		/// The DefaultValue must stay equal to the field initializer, because designers and
		/// serializers use it to decide whether the value was changed.
		/// </summary>
		[ DefaultValue( SQLBuilderConditionFormatNL.TopmostOr ) ]
		public SQLBuilderConditionFormatNL NewLineAfter
		{
			get
			{
				return fNewLineAfter;
			}
			set
			{
				setNewLineAfter( value );
			}
		}
		int fIndentNestedConditions = 2;
		[ DefaultValue( 2 ) ]
		public int IndentNestedConditions
		{
			get
			{
				return fIndentNestedConditions;
			}
			set
			{
				setIndentNestedConditions( value );
			}
		}
		public SQLBuilderConditionFormat( UpdatablePersistent parent )
			: base( parent )
		{
		}
		#region Getters and setters
		void setNewLineAfter( SQLBuilderConditionFormatNL newValue )
		{
			SQLBuilderConditionFormatNL oldValue = fNewLineAfter;
			if ( oldValue != newValue )
			{
				fNewLineAfter = newValue;
				NotifyUpdated();
			}
		}
		/// <summary>
		/// The incoming value is compared with the field, so NotifyUpdated fires only on a real
		/// change. Any int is stored, including negatives.
		/// </summary>
		void setIndentNestedConditions( int newValue )
		{
			int oldValue = newValue;
			if ( oldValue != fIndentNestedConditions )
			{
				fIndentNestedConditions = newValue;
				NotifyUpdated();
			}
		}

		#endregion

		/// <summary>
		/// Any other source, including null, goes to base.Assign. A matching source has both
		/// properties copied inside an UpdateRegion on this object.
		/// </summary>
		public override void Assign( object source )
		{
			SQLBuilderConditionFormat src = source as SQLBuilderConditionFormat;
			if ( src != null )
			{
				using ( UpdateRegion r = new UpdateRegion( this ) )
				{
					NewLineAfter = src.NewLineAfter;
					IndentNestedConditions = src.IndentNestedConditions;
				}
			}
			else
				base.Assign( source );
		}

	}
}
