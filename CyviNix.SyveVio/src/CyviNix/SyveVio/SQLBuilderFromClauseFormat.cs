/*
 * Holds FROM-clause layout flags for newlines around datasources, joins, commas and join
 * expressions, plus a nested condition format for join conditions. The nested format is created
 * once in the constructor with this object as parent and is never replaced, because its setter and
 * Assign copy values into it. Each flag setter stores the value and calls NotifyUpdated only on a
 * real change. Dispose releases the nested format before the base.
 */
using System.ComponentModel;

namespace CyviNix.SyveVio
{
	[ TypeConverter( typeof( ExpandableObjectConverter ) ) ]
	public class SQLBuilderFromClauseFormat : UpdatablePersistent
	{
		bool fNewLineAfterDatasource = true;
		[ DefaultValue( true ) ]
		public bool NewLineAfterDatasource
		{
			get
			{
				return fNewLineAfterDatasource;
			}
			set
			{
				setNewLineAfterDatasource( value );
			}
		}
		bool fNewLineAfterJoin = false;
		[ DefaultValue( false ) ]
		public bool NewLineAfterJoin
		{
			get
			{
				return fNewLineAfterJoin;
			}
			set
			{
				setNewLineAfterJoin( value );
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
		bool fNewLineBeforeJoinExpression = false;
		[ DefaultValue( false ) ]
		public bool NewLineBeforeJoinExpression
		{
			get
			{
				return fNewLineBeforeJoinExpression;
			}
			set
			{
				setNewLineBeforeJoinExpression( value );
			}
		}
		SQLBuilderConditionFormat fJoinConditionFormat;
		/// <summary>
		/// Content serialization writes the nested object's own properties rather than a reference
		/// to it, which fits the copy-in setter below.
		/// </summary>
		[ TypeConverter( typeof( ExpandableObjectConverter ) ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
		public SQLBuilderConditionFormat JoinConditionFormat
		{
			get
			{
				return fJoinConditionFormat;
			}
			set
			{
				setJoinConditionFormat( value );
			}
		}
		public SQLBuilderFromClauseFormat( UpdatablePersistent parent )
			: base( parent )
		{
			// Created here so JoinConditionFormat is non-null for the object's whole life;
			// setJoinConditionFormat relies on that.
			fJoinConditionFormat = new SQLBuilderConditionFormat( this );
		}

		public override void Dispose()
		{
			if ( fJoinConditionFormat != null )
				fJoinConditionFormat.Dispose();

			base.Dispose();
		}
		#region Getters and setters
		void setNewLineAfterDatasource( bool newValue )
		{
			bool oldValue = fNewLineAfterDatasource;
			if ( oldValue != newValue )
			{
				fNewLineAfterDatasource = newValue;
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
		void setNewLineAfterJoin( bool newValue )
		{
			bool oldValue = fNewLineAfterJoin;
			if ( oldValue != newValue )
			{
				fNewLineAfterJoin = newValue;
				NotifyUpdated();
			}
		}
		void setNewLineBeforeJoinExpression( bool newValue )
		{
			bool oldValue = fNewLineBeforeJoinExpression;
			if ( oldValue != newValue )
			{
				fNewLineBeforeJoinExpression = newValue;
				NotifyUpdated();
			}
		}
		/// <summary>
		/// Copies into the owned instance rather than replacing it, so the parent link and this
		/// reference stay fixed. A null argument fails the type test in the nested Assign and is
		/// passed on to that object's base.Assign.
		/// </summary>
		void setJoinConditionFormat( SQLBuilderConditionFormat newValue )
		{
			fJoinConditionFormat.Assign( newValue );
		}

		#endregion

		public override void Assign( object source )
		{
			SQLBuilderFromClauseFormat src = source as SQLBuilderFromClauseFormat;
			if ( src != null )
			{
				// All five properties, including the nested join-condition format, are copied
				// inside one UpdateRegion. Any other source type goes to base.Assign.
				using ( UpdateRegion r = new UpdateRegion( this ) )
				{
					SQLBuilderFromClauseFormat srcFormat = src;
					NewLineAfterDatasource = srcFormat.NewLineAfterDatasource;
					NewLineAfterJoin = srcFormat.NewLineAfterJoin;
					NewLineBeforeComma = srcFormat.NewLineBeforeComma;
					NewLineBeforeJoinExpression = srcFormat.NewLineBeforeJoinExpression;
					JoinConditionFormat = srcFormat.JoinConditionFormat;
				}
			}
			else
				base.Assign( source );
		}
	}
}
