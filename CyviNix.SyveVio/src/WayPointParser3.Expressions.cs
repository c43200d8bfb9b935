/*
 * Recursive-descent parsing of SQL expressions into AST nodes bound to SQLContext, with each
 * method reading GetWayNode().Data to choose an alternative and calling Get() to consume tokens.
 * Expressions descend from logical to additive to unary to predicate suffix to primary, so each
 * level builds its operands from the level below it. Results are returned through out parameters,
 * and binary nodes are created before their right operand, which is then parsed directly into the
 * node's RExpression.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser3 : BaseParser
{

		 /// <summary>
		 /// Selector values 0, 1 and 2 choose All, Some or Any, and any other value throws. A
		 /// subquery is then parsed between two consumed tokens, and the quantifier is stored on
		 /// the node only after the subquery has been parsed.
		 /// </summary>
		 public void ParseComparisonWithSet( out SQLExpressionItem synK1 )
		{
			// Assigning the out parameter before the switch gives it a value on every path that
			// returns.
			synK1 = null;
			int pleft1 = GetWayNode().Data;
			SQLCompareWithSet synOperatorAll;
			switch ( pleft1 )
			{
				case 0 : Get( ); synOperatorAll = SQLCompareWithSet.All;
								break;
				case 1 : Get( ); synOperatorAll = SQLCompareWithSet.Some;
								break;
				case 2 : Get( ); synOperatorAll = SQLCompareWithSet.Any;
								break;
				default: throw new Exception( "Error in IN clause" );
			}
			Get( );
			synK1 = new SQLExpressionCompWithSubQuery( SQLContext );
			ParseSubSelectStatement( out ((SQLExpressionCompWithSubQuery)synK1).SubQuery );
			Get( );
			( ( SQLExpressionCompWithSet )synK1 ).CompareType = synOperatorAll;
		}

		 /// <summary>
		 /// Operators fold to the left: for a op b op c, each pass wraps the current tree as the
		 /// left operand of a new binary node, which yields ((a op b) op c).
		 /// </summary>
		 public void ParseLogicalExpression( out SQLExpressionItem synExpr )
		{
			ParseAdditiveExpression( out synExpr );
			
			while ( GetWayNode().Data == 1 )
			{
				int pleft1 = GetWayNode().Data;
				SQLOperator SQLOperator1;
				if ( pleft1 == 0 )
				{
					switch ( GetWayNode().Data )
					{
						case 0 : Get( );
										break;
						case 1 : Get( );
										break;
						case 2 : Get( );
										break;
						default: throw new Exception( "Error in expr expression" );
					}
					// The operator text comes from CurrentToken, which after Get() is the token
					// just consumed.
					SQLOperator1 = new SQLOperator( SQLContext, CurrentToken.val );
				}
				else if ( pleft1 == 1 )
				{
					Get( );
					// This branch takes its operator text from the resource string table rather
					// than from the token.
					SQLOperator1 = new SQLOperator( SQLContext, ResourceStrings.GetInternedString( "", 57733 ) );
				}
				else
				{
					throw new Exception( "Error in expr expression" );
				}
				synExpr = new SQLExpressionOperatorBinary( SQLContext, synExpr, SQLOperator1 );
				ParseAdditiveExpression( out ((SQLExpressionOperatorBinary)synExpr).RExpression );
			}
		}

		 /// <summary>
		 /// Folds to the left in the same way as ParseLogicalExpression, but its operands come from
		 /// ParseUnaryExpression2.
		 /// </summary>
		 public void ParseAdditiveExpression( out SQLExpressionItem synExpr )
		{
			ParseUnaryExpression2( out synExpr );
			while ( GetWayNode().Data == 1 )
			{
				switch ( GetWayNode().Data )
				{
					case 0 : Get( ); break;
					case 1 : Get( ); break;
					case 2 : Get( ); break;
					default: throw new Exception( "Error in unsigned value expression" );
				}
				SQLOperator pOperator = new SQLOperator( SQLContext, CurrentToken.val );
				synExpr = new SQLExpressionOperatorBinary( SQLContext, synExpr, pOperator );
				ParseUnaryExpression2( out ((SQLExpressionOperatorBinary)synExpr).RExpression );
			}
		}

		 /// <summary>
		 /// Prefix operators recurse, so stacked prefixes nest, each one holding the next inside
		 /// its LExpression.
		 /// </summary>
		 public void ParseUnaryExpression2( out SQLExpressionItem synValue )
		{
			int pleft0 = GetWayNode().Data;
			if ( pleft0 == 0 ) {
				switch ( GetWayNode().Data ) {
					case 0 : Get( ); break;
					case 1 : Get( ); break;
					case 2 : Get( ); break;
					default: throw new Exception( "Error in value expression" );
				}
				synValue = new SQLExpressionOperatorPrefix( SQLContext, CurrentToken.val );
				ParseUnaryExpression2( out ((SQLExpressionExpressionItem)synValue).LExpression );
			} 
			else if ( pleft0 == 1 )
			{
				ParsePredicateSuffix( out synValue );
			}
			else
			{
				throw new Exception( "Error in value expression" );
			}
		}

		 public void ParsePredicateSuffix( out SQLExpressionItem synValue )
		{
			ParsePrimaryExpression( out synValue );
			// The suffix is optional, and without it the primary expression is returned unchanged.
			if ( GetWayNode().Data != 1 ) return;

			SQLExpressionItem synLeft = synValue;
			// With a suffix, the result becomes a node list made of the left operand, a space
			// entry and then one keyword.
			synValue = new SQLExpressionNodeList( SQLContext );
			AstNodeWithList astl = new AstNodeWithList( SQLContext );
			((SQLExpressionNodeList)synValue).Items = astl;
			astl.Add( synLeft );
			astl.AddSpace( );

			// A selector value from 1 to 13 maps to keywordIds[selector - 1], so a selector of 3
			// gives 58006. Selector 0 uses a separate keyword, and any other value throws.
			int[] keywordIds = { 58432, 60540, 58006, 59786, 63372, 59629, 59181, 62594, 63659, 61507, 62938, 61213, 60770 };
			int pleft1 = GetWayNode().Data;
			if ( pleft1 == 0 )
			{
				Get( );
				astl.AddKeyword( ResourceStrings.GetInternedString( "", 61756 ) );
			}
			else if ( pleft1 >= 1 && pleft1 <= keywordIds.Length )
			{
				Get( );
				astl.AK( ResourceStrings.GetInternedString( "", keywordIds[pleft1 - 1] ) );
			}
			else
			{
				throw new Exception( ResourceStrings.GetInternedString( "", 63448 ) );
			}
		}

		 public void ParsePrimaryExpression( out SQLExpressionItem synValue )
		{
			switch ( GetWayNode().Data ) {
				// Case 0 consumes the opening token and is the only case that reaches the code
				// after the switch, which parses a bracketed term or a tuple.
				case 0 : Get( ); break;
				case 1: ParseConstantExpression( out synValue ); return;
				case 2 : 
					synValue = new SQLExpressionColumn( SQLContext );
					ParseObjectColumn( out ((SQLExpressionColumn)synValue).Column );
					return;
				case 3: ParseFunctionOrAggregate( out synValue ); return;
				case 4 : 
					synValue = new SQLExpressionSelect( SQLContext );
					Get( );
					ParseSubSelectStatement( out ((SQLExpressionSelect)synValue).SubQuery );
					Get( );
					return;
				case 5: ParseAnalyticExpression( out synValue ); return;
				case 6: ParseCaseExpression( out synValue ); return;
				case 7: ParseCastExpression( out synValue ); return;
				case 8: ParseKeywordOperand( out synValue ); return;
				case 9: ParseSubStringFunction( out synValue ); return;
				case 10: ParseRangeExpression( out synValue ); return;
				case 11: ParseComparisonPredicate( out synValue ); return;
				case 12: ParseLiteralOperator( out synValue ); return;
				case 13: ParseNegatedOperand( out synValue ); return;
				case 14: ParseFunctionCall( out synValue ); return;
				case 15: ParseUnaryExpression( out synValue ); return;
				case 16: ParseOverClause( out synValue ); return;
				case 17: 
					Get( );
					synValue = new SQLExpressionParameter( SQLContext );
					((SQLExpressionParameter)synValue).Symbol = new AstTokenSymbol( SQLContext, ":" );
					// The parameter name is the token text after its first character, so ":id"
					// gives the Name "id", while a one-character token leaves Name unset.
					if ( CurrentToken.val.Length <= 1 ) return;
					((SQLExpressionParameter)synValue).Name = new AstToken( SQLContext, CurrentToken.val.Substring( 1 ) );
					return;
				case 18: 
					Get( );
					synValue = new SQLExpressionParameter( SQLContext );
					((SQLExpressionParameter)synValue).Symbol = new AstTokenSymbol( SQLContext, "@" );
					if ( CurrentToken.val.Length <= 1 ) return;
					((SQLExpressionParameter)synValue).Name = new AstToken( SQLContext, CurrentToken.val.Substring( 1 ) );
					return;
				case 19: 
					Get( );
					synValue = new SQLExpressionParameter( SQLContext );
					((SQLExpressionParameter)synValue).Symbol = new AstTokenSymbol( SQLContext, "?" );
					if ( CurrentToken.val.Length <= 1 ) return;
					((SQLExpressionParameter)synValue).Name = new AstToken( SQLContext, CurrentToken.val.Substring( 1 ) );
					return;
				default: throw new Exception( "Error in unsigned value expression" );
			}
			// This is reached only from case 0, after the opening token has been consumed.
			SQLExpressionItem synInner;
			ParseExpressionTerm( out synInner );
			switch ( GetWayNode().Data ) {
				// Selector 0 closes a single bracketed term and wraps it in SQLExpressionBrackets.
				case 0: Get( ); synValue = new SQLExpressionBrackets( SQLContext, synInner ); return;
				// A tuple writes its items as "(", the first item, ",", a space and the second
				// item. For example, three terms a, b and c produce "(", a, ",", space, b, ",",
				// space, c, ")".
				case 1: 
					Get( );
					synValue = new SQLExpressionNodeList( SQLContext );
					AstNodeWithList astl = new AstNodeWithList( SQLContext );
					((SQLExpressionNodeList)synValue).Items = astl;
					astl.AddSymbol( "(" );
					astl.Add( synInner );
					astl.AddSymbol( "," );
					astl.AddSpace( );
					
				SQLExpressionItem val2;
				ParseExpressionTerm( out val2 );
				astl.Add( val2 );

				// Each further pass consumes a separator token before parsing the next term, then
				// adds a comma and a space ahead of that term.
				while ( GetWayNode().Data == 1 ) {
					Get( );
					ParseExpressionTerm( out val2 );
					astl.AddSymbol( "," );
					astl.AddSpace( );
					astl.Add( val2 );
				}
				// This consumes the closing token, and the ")" symbol is added only after the
				// final term.
				Get( );
				astl.AddSymbol( ")" );
				return;
				default: throw new Exception( "Error in unsigned value expression" );		
			}
		}
}
}
