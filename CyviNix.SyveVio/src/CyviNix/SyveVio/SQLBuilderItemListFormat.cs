/*
 * Holds two item-list layout flags: a newline after each item and a newline before the comma.
 * SQLBuilderSelectFormat uses this type for its select list, GROUP BY, window and ORDER BY parts.
 * Setters notify only on a change, and Assign copies both flags from a source of the same type.
 */
using System.ComponentModel;

namespace CyviNix.SyveVio
{
	[ TypeConverter( typeof( ExpandableObjectConverter ) ) ]
	public class SQLBuilderItemListFormat : UpdatablePersistent
	{
		bool fNewLineAfterItem = true;
		[ DefaultValue( true ) ]
		public bool NewLineAfterItem
		{
			get
			{
				return fNewLineAfterItem;
			}
			set
			{
				setNewLineAfterItem( value );
			}
		}
		bool fNewLineBeforeComma = false;
		[ DefaultValue( false ) ]
		public bool NewLineBeforeComma
		{
			get
			{
				return fNewLineBeforeComma;
			}
			set
			{
				setNewLineBeforeComma( value );
			}
		}
		public SQLBuilderItemListFormat( UpdatablePersistent parent )
			: base( parent )
		{
		}

		/// <summary>
		/// A non-matching source, including null, goes to base.Assign. A matching source has both
		/// flags copied inside one UpdateRegion.
		/// </summary>
		public override void Assign( object source )
		{
			SQLBuilderItemListFormat src = source as SQLBuilderItemListFormat;
			if ( src != null )
			{
				using ( UpdateRegion r = new UpdateRegion( this ) )
				{
					NewLineAfterItem = src.NewLineAfterItem;
					NewLineBeforeComma = src.NewLineBeforeComma;
				}
			}
			else
				base.Assign( source );
		}
		#region Getters and setters
		void setNewLineAfterItem( bool newValue )
		{
			bool oldValue = fNewLineAfterItem;
			if ( oldValue != newValue )
			{
				fNewLineAfterItem = newValue;
				NotifyUpdated();
			}
		}
		void setNewLineBeforeComma( bool newValue )
		{
			bool oldValue = fNewLineBeforeComma;
			if ( oldValue != newValue )
			{
				fNewLineBeforeComma = newValue;
				NotifyUpdated();
			}
		}

		#endregion
	}
}
