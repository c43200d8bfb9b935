/*
 * Buffers tokens and wraps them into lines against a right-margin width instead of writing them at
 * once. Each write, space, breakpoint and indent change becomes an element in fBuffer. WriteBuffer
 * later measures those elements, picks the best breakpoint before the width is exceeded, writes
 * everything before it, and replaces the breakpoint with a newline plus indent. BeginBuildInternal
 * empties the buffer, while NewLineInternal and EndBuildInternal flush it, so explicit newlines
 * and the end of a build come after all pending tokens.
 */
using System;
using System.Collections;

namespace CyviNix.SyveVio
{
	public class SQLBuilderPiped : SQLBuilder
	{
		public SQLBuilderPiped( UpdatablePersistent parent )
			: base( parent )
		{
		}
		/// <summary>
		/// base.Assign runs inside the region before the two wrapping flags are copied.
		/// </summary>
		public override void Assign( object source )
		{
			SQLBuilderPiped src = source as SQLBuilderPiped;
			if ( src != null )
			{
				using ( UpdateRegion r = new UpdateRegion( this ) )
				{
					base.Assign( src );
					DynamicIndents = src.DynamicIndents;
					DynamicRightMargin = src.DynamicRightMargin;
				}
			}
			else
				base.Assign( source );
		}
		/// <summary>
		/// Pending elements in write order. WriteBuffer drains them, and they are cleared at the
		/// start of each build.
		/// </summary>
		ArrayList fBuffer = new ArrayList();
		/// <summary>
		/// Val is measured with CalcWeight, and ValToWrite is the text actually written. An empty
		/// or null stringToWrite means the measured text is written. Every Write*Internal below
		/// passes "", so written text and width match.
		/// </summary>
		protected SQLBuilderElement AddNewStringNode( string str, string stringToWrite )
		{
			SQLBuilderElement node = new SQLBuilderElement();
			node.ElementType = SQLBuilderElementType.String;
			node.Val = str; ;
			node.Width = CalcWeight( str );
			if ( !string.IsNullOrEmpty( stringToWrite ) )
				node.ValToWrite = stringToWrite;
			else
				node.ValToWrite = str;
			fBuffer.Add( node );

			return node;
		}

		bool fDynamicIndents = false;
		/// <summary>
		/// Determines whether wrap text after indent changing
		/// </summary>
		public bool DynamicIndents
		{
			get
			{
				return fDynamicIndents;
			}
			set
			{
				setDynamicIndents( value );
			}
		}

		bool fDynamicRightMargin = false;
		/// <summary>
		/// Determines whether dynamic chage right margin
		/// </summary>
		public bool DynamicRightMargin
		{
			get
			{
				return fDynamicRightMargin;
			}
			set
			{
				setDynamicRightMargin( value );
			}
		}

		/// <summary>
		/// Scores a breakpoint, and a higher score is better; index 0 always scores 100. For
		/// example, rightWeight 80 and indent 20 give a step of 60, so index 1 scores 40 and index
		/// 2 scores -20. With indent 75 the step of 5 becomes 10.5, so index 1 scores 89.5.
		/// </summary>
		double newLineWeight( SQLBuilderElement node, double currIndent, double rightWeight )
		{
			double indentStep = rightWeight - currIndent;
			if ( indentStep < 10 )
				indentStep = 10 + indentStep / 10;
			return 100 - node.NewLineIndex * indentStep;
		}

		protected void WriteBuffer()
		{
			// Each pass writes at most one line and ends with a newline unless the rest of the
			// buffer fits.
			while ( fBuffer.Count > 0 )
			{
				// try write all buffer
				double currPosRightForIndent = 0;
				SQLBuilderElement breakElement = null;
				double breakNewLineWeight = currPosRightForIndent;
				int iElem = 0;
				while ( iElem < fBuffer.Count )
				{
					SQLBuilderElement currElem = (SQLBuilderElement)fBuffer[ iElem ];
					if ( ( currElem.ElementType == SQLBuilderElementType.Space ) ||
						( currElem.ElementType == SQLBuilderElementType.NewLinePoint ) )
					{
						// Spaces with NewLineIndex -1 never become breakpoints, while other spaces
						// and every NewLinePoint are candidates. The <= test makes a later
						// candidate win a tie.
						if ( !( currElem.ElementType == SQLBuilderElementType.Space &&
							currElem.NewLineIndex == -1 ) )
						{
							// calc new line pos
							double currNewLineWeight = 0;
							// With DynamicRightMargin the position is measured from zero and
							// ignores the current indent; otherwise the indent is added.
							if ( DynamicRightMargin )
								currNewLineWeight = newLineWeight( currElem, currPosRightForIndent, fRightWeight );
							else
								currNewLineWeight = newLineWeight( currElem, CurrentIndent() + currPosRightForIndent, fRightWeight );
							if ( breakElement == null || breakNewLineWeight <= currNewLineWeight )
							{
								breakElement = currElem;
								breakNewLineWeight = currNewLineWeight;
							}
						}
					}

					// The candidate check runs before this width test, so the element that
					// overflows can still be chosen as the break.
					double currWidth = currElem.Width;
					if ( DynamicRightMargin )
					{
						if ( currPosRightForIndent + currWidth <= fRightWeight )
						{
							currPosRightForIndent += currWidth;
							iElem++;
						}
						else
							break;
					}
					else
						if ( CurrentIndent() + currPosRightForIndent + currWidth <= fRightWeight )
					{
						currPosRightForIndent += currWidth;
						iElem++;
					}
					else
						break;
				}
				// When everything fit, no break is taken. If an overflow came before any
				// candidate, breakElement is already null, and the loop below also writes the
				// whole buffer on this line.
				if ( iElem == fBuffer.Count )
					breakElement = null;

				// write to pos
				currPosRightForIndent = CurrentIndent();
				while ( fBuffer.Count > 0 && ( breakElement == null || fBuffer[ 0 ] != breakElement ) )
				{
					SQLBuilderElement currElem = (SQLBuilderElement)fBuffer[ 0 ];
					switch ( currElem.ElementType )
					{
						case SQLBuilderElementType.String:
							WriteStringToResult( currElem.ValToWrite );
							currPosRightForIndent += currElem.Width;
							break;
						case SQLBuilderElementType.Space:
							WriteStringToResult( currElem.ValToWrite );
							currPosRightForIndent += currElem.Width;
							break;
						case SQLBuilderElementType.AddIndent:
							{
								if ( !DynamicIndents )
									DoAddIndent( currElem.AddIndent );
								else
									if ( currElem.AddIndent > 0 ) // indent begins after breakpoint
								{
									// Aligns the new indent with the current output column; for
									// example, indent 4 and column 11 give 7. The scan starts at
									// this element, skips marker elements, and adds one when the
									// next real element is a space, so wrapped text lines up after
									// that space.
									double addIndent = currPosRightForIndent - CurrentIndent();
									if ( fBuffer.Count > 1 )
									{
										int i = 0;
										while ( i < fBuffer.Count && ( ( ( SQLBuilderElement )fBuffer[i] ).ElementType == SQLBuilderElementType.NewLinePoint ||
											( ( SQLBuilderElement ) fBuffer[ i ] ).ElementType == SQLBuilderElementType.AddIndent ||
											( ( SQLBuilderElement ) fBuffer[ i ] ).ElementType == SQLBuilderElementType.EndIndent ) )
											i++;
										if ( i < fBuffer.Count && ( ( SQLBuilderElement ) fBuffer[ i ] ).ElementType == SQLBuilderElementType.Space )
											addIndent++;
									}
									DoAddIndent( addIndent );
								}
								else // indent begins before breakpoint
									DoAddIndent( currElem.AddIndent );
							}
							break;
						case SQLBuilderElementType.EndIndent:
							DoEndIndent();
							break;
					}
					fBuffer.RemoveAt( 0 );
				}
				// The breakpoint element itself is dropped, not written, and NewLineStr and the
				// indent take its place.
				if ( breakElement != null )
				{
					fBuffer.RemoveAt( 0 );
					WriteStringToResult( NewLineStr );
					WriteIndent(); ;
				}
			}
		}
		protected override void BeginBuildInternal()
		{
			base.BeginBuildInternal();
			fBuffer.Clear();
		}
		protected override void EndBuildInternal()
		{
			WriteBuffer();
			base.EndBuildInternal();
		}
		protected override void SpaceInternal( int newLineIndex )
		{
			SQLBuilderElement elem = new SQLBuilderElement();
			elem.ElementType = SQLBuilderElementType.Space;
			elem.NewLineIndex = newLineIndex;
			elem.Width = CalcWeight( " " );
			elem.ValToWrite = " ";
			fBuffer.Add( elem );
		}
		/// <summary>
		/// Pending tokens are wrapped and written first, so the explicit newline lands after them.
		/// </summary>
		protected override void NewLineInternal()
		{
			WriteBuffer();
			WriteStringToResult( NewLineStr );
		}
		protected override void GoodNewLinePosInternal( int newLineIndex )
		{
			SQLBuilderElement elem = new SQLBuilderElement();
			elem.ElementType = SQLBuilderElementType.NewLinePoint;
			elem.NewLineIndex = newLineIndex;
			elem.Width = 0;
			fBuffer.Add( elem );
		}
		protected override void WriteKeywordInternal( string keyword )
		{
			AddNewStringNode( keyword, "" );
		}
		protected override void WriteBuiltinInternal( string builtin )
		{
			AddNewStringNode( builtin, "" );
		}
		protected override void WriteIdentifierInternal( string identifier )
		{
			AddNewStringNode( identifier, "" );
		}
		protected override void WriteSymbolInternal( string symbol )
		{
			AddNewStringNode( symbol, "" );
		}
		protected override void WriteNumberInternal( string number )
		{
			AddNewStringNode( number, "" );
		}
		protected override void WriteStringInternal( string str )
		{
			AddNewStringNode( str, "" );
		}
		protected override void WriteCommentInternal( string comment )
		{
			AddNewStringNode( comment, "" );
		}
		public override void AddIndent( double indent )
		{
			SQLBuilderElement elem = new SQLBuilderElement();
			elem.ElementType = SQLBuilderElementType.AddIndent;
			elem.AddIndent = indent;
			elem.Width = 0;
			fBuffer.Add( elem );
		}
		public override void EndIndent()
		{
			SQLBuilderElement elem = new SQLBuilderElement();
			elem.ElementType = SQLBuilderElementType.EndIndent;
			elem.Width = 0;
			fBuffer.Add( elem );
		}
		#region Getters and setters
		void setDynamicIndents( bool newValue )
		{
			bool oldValue = fDynamicIndents;
			if ( oldValue != newValue )
			{
				fDynamicIndents = newValue;
				NotifyUpdated();
			}
		}
		void setDynamicRightMargin( bool newValue )
		{
			bool oldValue = fDynamicRightMargin;
			if ( oldValue != newValue )
			{
				fDynamicRightMargin = newValue;
				NotifyUpdated();
			}
		}
		#endregion
	}
}
