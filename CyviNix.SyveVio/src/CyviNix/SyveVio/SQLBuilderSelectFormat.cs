/*
 * Collects layout options for a SELECT statement: whether main parts start on new lines, per-part
 * and global indents, and a newline after part keywords. It also owns sub-formats for the select
 * list, FROM, WHERE, GROUP BY, HAVING, window and ORDER BY parts. The constructor creates every
 * sub-format with this object as parent, and none is ever replaced, because their setters copy
 * into the existing instance through Assign. Scalar setters call NotifyUpdated only when the value
 * changes, and Dispose releases all seven sub-formats before the base.
 */
using System.ComponentModel;

namespace CyviNix.SyveVio
{
	[ TypeConverter( typeof( ExpandableObjectConverter ) ) ]
	public class SQLBuilderSelectFormat : UpdatablePersistent
	{
		bool fMainPartsFromNewLine = true;
		[ DefaultValue( true ) ]
		public bool MainPartsFromNewLine
		{
			get
			{
				return fMainPartsFromNewLine;
			}
			set
			{
				setMainPartsFromNewLine( value );
			}
		}
		int fIndentInPart = 2;
		[ DefaultValue( 2 ) ]
		public int IndentInPart
		{
			get
			{
				return fIndentInPart;
			}
			set
			{
				setIndentInPart( value );
			}
		}
		bool fNewLineAfterPartKeywords = false;
		[ DefaultValue( false ) ]
		public bool NewLineAfterPartKeywords
		{
			get
			{
				return fNewLineAfterPartKeywords;
			}
			set
			{
				setNewLineAfterPartKeywords( value );
			}
		}
		SQLBuilderItemListFormat fSelectListFormat;
		/// <summary>
		/// Content serialization writes the sub-format's own properties rather than an object
		/// reference, and every sub-format property below carries the same attributes.
		/// </summary>
		[ TypeConverter( typeof( ExpandableObjectConverter ) ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
		public SQLBuilderItemListFormat SelectListFormat
		{
			get
			{
				return fSelectListFormat;
			}
			set
			{
				setSelectListFormat( value );
			}
		}
		SQLBuilderFromClauseFormat fFromClauseFormat;
		[ TypeConverter( typeof( ExpandableObjectConverter ) ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
		public SQLBuilderFromClauseFormat FromClauseFormat
		{
			get
			{
				return fFromClauseFormat;
			}
			set
			{
				setFromClauseFormat( value );
			}
		}
		SQLBuilderConditionFormat fWhereFormat;
		[ TypeConverter( typeof( ExpandableObjectConverter ) ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
		public SQLBuilderConditionFormat WhereFormat
		{
			get
			{
				return fWhereFormat;
			}
			set
			{
				setWhereFormat( value );
			}
		}
		SQLBuilderItemListFormat fGroupByFormat;
		[ TypeConverter( typeof( ExpandableObjectConverter ) ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
		public SQLBuilderItemListFormat GroupByFormat
		{
			get
			{
				return fGroupByFormat;
			}
			set
			{
				setGroupByFormat( value );
			}
		}
		SQLBuilderConditionFormat fHavingFormat;
		[ TypeConverter( typeof( ExpandableObjectConverter ) ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
		public SQLBuilderConditionFormat HavingFormat
		{
			get
			{
				return fHavingFormat;
			}
			set
			{
				setHavingFormat( value );
			}
		}
		SQLBuilderItemListFormat fWindowFormat;
		[ TypeConverter( typeof( ExpandableObjectConverter ) ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
		public SQLBuilderItemListFormat WindowFormat
		{
			get
			{
				return fWindowFormat;
			}
			set
			{
				setWindowFormat( value );
			}
		}
		SQLBuilderItemListFormat fOrderByFormat;
		[ TypeConverter( typeof( ExpandableObjectConverter ) ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
		public SQLBuilderItemListFormat OrderByFormat
		{
			get
			{
				return fOrderByFormat;
			}
			set
			{
				setOrderByFormat( value );
			}
		}
		/// <summary>
		/// Any int is stored, including negatives, and the DefaultValue of 0 must match this
		/// initializer.
		/// </summary>
		int fIndentGlobal = 0;
		[ DefaultValue( 0 ) ]
		public int IndentGlobal
		{
			get
			{
				return fIndentGlobal;
			}
			set
			{
				setIndentGlobal( value );
			}
		}
		public SQLBuilderSelectFormat( UpdatablePersistent parent )
			: base( parent )
		{
			// Parts of the same type still get separate instances, so changing the WHERE format
			// leaves HAVING untouched, and the four item-list parts are independent.
			fSelectListFormat = new SQLBuilderItemListFormat( this );
			fFromClauseFormat = new SQLBuilderFromClauseFormat( this );
			fWhereFormat = new SQLBuilderConditionFormat( this );
			fGroupByFormat = new SQLBuilderItemListFormat( this );
			fHavingFormat = new SQLBuilderConditionFormat( this );
			fOrderByFormat = new SQLBuilderItemListFormat( this );
			fWindowFormat = new SQLBuilderItemListFormat( this );
		}

		public override void Dispose()
		{
			fWindowFormat.Dispose();
			fOrderByFormat.Dispose();
			fHavingFormat.Dispose();
			fGroupByFormat.Dispose();
			fWhereFormat.Dispose();
			fFromClauseFormat.Dispose();
			fSelectListFormat.Dispose();

			base.Dispose();
		}

		public override void Assign( object source )
		{
			SQLBuilderSelectFormat src = source as SQLBuilderSelectFormat;
			if ( src != null )
			{
				using ( UpdateRegion r = new UpdateRegion( this ) )
				{
					MainPartsFromNewLine = src.MainPartsFromNewLine;
					NewLineAfterPartKeywords = src.NewLineAfterPartKeywords;
					IndentInPart = src.IndentInPart;
					IndentGlobal = src.IndentGlobal;
					// Each of these setters copies the source's values into this object's own
					// sub-format, so no instance is shared with src.
					SelectListFormat = src.SelectListFormat;
					FromClauseFormat = src.FromClauseFormat;
					WhereFormat = src.WhereFormat;
					GroupByFormat = src.GroupByFormat;
					HavingFormat = src.HavingFormat;
					OrderByFormat = src.OrderByFormat;
				}
			}
			// Runs for every source, matching or not, after the region has closed.
			base.Assign( source );
		}

		#region Getters and setters
		void setIndentGlobal( int newValue )
		{
			int oldValue = fIndentGlobal;
			if ( oldValue != newValue )
			{
				fIndentGlobal = newValue;
				NotifyUpdated();
			}
		}
		/// <summary>
		/// Copies into the owned FROM format, which in turn copies its nested join-condition
		/// format.
		/// </summary>
		void setFromClauseFormat( SQLBuilderFromClauseFormat newValue )
		{
			fFromClauseFormat.Assign( newValue );
		}
		void setGroupByFormat( SQLBuilderItemListFormat newValue )
		{
			fGroupByFormat.Assign( newValue );
		}
		void setHavingFormat( SQLBuilderConditionFormat newValue )
		{
			fHavingFormat.Assign( newValue );
		}
		/// <summary>
		/// The reference check skips the copy when the argument is this object's own instance, as
		/// when WindowFormat is assigned back to itself.
		/// </summary>
		void setWindowFormat( SQLBuilderItemListFormat newValue )
		{
			if ( fWindowFormat != newValue )
				fWindowFormat.Assign( newValue );
		}
		/// <summary>
		/// The incoming value is compared with the field, so NotifyUpdated fires only on a real
		/// change; the next two setters follow the same pattern.
		/// </summary>
		void setIndentInPart( int newValue )
		{
			int oldValue = newValue;
			if ( oldValue != fIndentInPart )
			{
				fIndentInPart = newValue;
				NotifyUpdated();
			}
		}
		void setMainPartsFromNewLine( bool newValue )
		{
			bool oldValue = newValue;
			if ( oldValue != fMainPartsFromNewLine )
			{
				fMainPartsFromNewLine = newValue;
				NotifyUpdated();
			}
		}
		void setSelectListFormat( SQLBuilderItemListFormat newValue )
		{
			fSelectListFormat.Assign( newValue );
		}
		void setWhereFormat( SQLBuilderConditionFormat newValue )
		{
			fWhereFormat.Assign( newValue );
		}
		void setNewLineAfterPartKeywords( bool newValue )
		{
			bool oldValue = newValue;
			if ( oldValue != fNewLineAfterPartKeywords )
			{
				fNewLineAfterPartKeywords = newValue;
				NotifyUpdated();
			}
		}
		void setOrderByFormat( SQLBuilderItemListFormat newValue )
		{
			fOrderByFormat.Assign( newValue );
		}

		#endregion

	}
}
