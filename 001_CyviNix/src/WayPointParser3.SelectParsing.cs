internal partial class WayPointParser3 : CyviNix.SyveVio.BaseParser {
	/// <summary>
	/// Builds a WITH item in a fixed order: the name, an optional column list, two tokens that are
	/// consumed unconditionally, then the subquery. Each Get call must line up with a token in the
	/// stream, so adding or removing one shifts every later parse step.
	/// </summary>
	public void ParseWithClauseItem( out CyviNix.SyveVio.SQLWithClauseItem item ){
		item = new CyviNix.SyveVio.SQLWithClauseItem( SQLContext );
		ParseIdentifier8( out item.Name );
		// A selector of 1 means a column list follows; Get is called once before and once after
		// it, around the list itself.
		if( GetWayNode().Data == 1 ){
			Get();
			ParseAliasExpressionList( out item.ColumnNamesList );
			Get();
		}
		Get();
		Get();
		ParseSubSelectStatement( out item.SubQuery );
		Get();
	}
	/// <summary>
	/// Case 0 keeps the raw token text with the quoted flag false. Cases 1 and 2 strip the bracket
	/// or double-quote delimiters through ExtractQuotedIdentifier and set the flag to true. Case 3
	/// consumes its token through SkipOperatorToken instead of Get. Any other selector throws.
	/// </summary>
	public void ParseIdentifier8( out CyviNix.SyveVio.AstTokenIdentifier identifier ){
		switch( GetWayNode().Data ) {
			case 0:
				Get();
				identifier = new CyviNix.SyveVio.AstTokenIdentifier( SQLContext, currentToken.Text2, false );
			break;
			case 1:
				Get();
				identifier = new CyviNix.SyveVio.AstTokenIdentifier( SQLContext, 
				CyviNix.SyveVio.Helpers.ExtractQuotedIdentifier( currentToken.Text2, "[", "]" ), 
				true );
			break;
			case 2:
				Get();
				identifier = new CyviNix.SyveVio.AstTokenIdentifier( SQLContext, 
				CyviNix.SyveVio.Helpers.ExtractQuotedIdentifier( currentToken.Text2, "\"", "\"" ), 
				true );
			break;
			case 3:
				SkipOperatorToken();
				identifier = new CyviNix.SyveVio.AstTokenIdentifier( SQLContext, currentToken.Text2, false );
			break;
			default: throw new System.Exception(" Syntax error" );
		}
	}
	/// <summary>
	/// Sort is assigned only in case 1 (Desc). Case 0 consumes its token but leaves whatever value
	/// the constructor gave Sort. Both loops end in break, so each body runs at most once.
	/// </summary>
	public void ParseOrderByItem( out CyviNix.SyveVio.SQLOrderByItem item ){
		item = new CyviNix.SyveVio.SQLOrderByItem( SQLContext );
		// The ref local makes the out argument write straight into item.Expression.
		ref CyviNix.SyveVio.SQLExpressionItem expression=ref item.Expression;
	for(;;){ ParseExpression6( out expression );
		int node = GetWayNode().Data;
		// The condition tests the selector captured before the loop, so the direction switch is
		// entered only when that value was 1.
		for(int hasOrder=1;node == hasOrder;){ 
			switch( GetWayNode().Data ){
				case 0:
					Get();
				break;
				case 1:
					Get();
					item.Sort = CyviNix.SyveVio.SQLOrderByOrders.Desc;
				break;
				default: throw new System.Exception(" Syntax error" );
			}
		break; }
		break; }
	}
	public void ParseExpression6( out CyviNix.SyveVio.SQLExpressionItem expression ){
		ParseOrExpression2( out expression );
	}
	/// <summary>
	/// In case 1 the out parameter has the base type, so the cast is needed to hand the new
	/// SQLSubQueryExpressions to ParseUnionOperands. The Get calls before and after it consume the
	/// tokens around the union operands.
	/// </summary>
	public void ParseSubQueryExpression( out CyviNix.SyveVio.SQLSubQueryExpression expression ){
		switch( GetWayNode().Data ){
          	case 0:{ ParseSubQuerySelect( out expression ); }
			break;
			case 1:{
				Get();
				expression = new CyviNix.SyveVio.SQLSubQueryExpressions( SQLContext );
				ParseUnionOperands( (CyviNix.SyveVio.SQLSubQueryExpressions)expression );
				Get();
			}
			break;
		default: throw new System.Exception(" Syntax error" );
		}
		return;
	}
	
	/// <summary>
	/// Parses mode, TOP and select items first through ParseSelectModeAndTop. It then reads an
	/// optional INTO target and the optional FROM, WHERE and GROUP BY parts, each gated by a
	/// selector of 1, and finally an optional HAVING. Into is stored on the extender obtained from
	/// the expression's Extender, while the other clauses are stored on the select expression
	/// itself.
	/// </summary>
	public void ParseSubQuerySelect( out CyviNix.SyveVio.SQLSubQueryExpression expression ){
		expression = new CyviNix.SyveVio.SQLSubQuerySelectExpression( SQLContext );
		     var extender = ( CyviNix.SyveVio.MSSQLSubQuerySelectExpressionExtender )expression.Extender;
	for(;;){   CyviNix.SyveVio.SQLSubQuerySelectExpression select = ( CyviNix.SyveVio.SQLSubQuerySelectExpression )expression;
		ParseSelectModeAndTop( select );
		int node = GetWayNode().Data;
		for(;;){ switch( node ){
				case 0:
					ParseIntoTarget( out extender.Into );
					// Falls through so that a select with an INTO target accepts the same optional
					// clauses as one without.
					goto case 1;
				case 1:
					if( GetWayNode().Data == 1 )
						ParseFromClause( out ( (CyviNix.SyveVio.SQLSubQuerySelectExpression )expression ).From );
					// WHERE consumes its leading token here. ParseFromClause and ParseGroupByList
					// consume their own leading tokens instead.
					if( GetWayNode().Data == 1 ){ Get(); ParseOrExpression( out ( (CyviNix.SyveVio.SQLSubQuerySelectExpression )expression ).Where ); }
					if( GetWayNode().Data == 1 )
					ParseGroupByList( out ( (CyviNix.SyveVio.SQLSubQuerySelectExpression )expression ).GroupBy );
					break;
				default: throw new System.Exception(" Syntax error" );
			}
		break; }
		// HAVING is tried only after the GROUP BY check, and the method returns without it when
		// the selector is not 1.
		if( GetWayNode().Data != 1 ) break;
		Get();
		ParseOrExpression( out ( (CyviNix.SyveVio.SQLSubQuerySelectExpression )expression ).Having );
		break; }
	}
	/// <summary>
	/// The first Get consumes the token that opens the select. A mode of null means neither ALL nor
	/// DISTINCT was given. The select items are parsed at the end of this method, so callers must
	/// not parse them again.
	/// </summary>
	public void ParseSelectModeAndTop(CyviNix.SyveVio.SQLSubQuerySelectExpression select ){
		Get();
		switch( GetWayNode().Data ){
			case 0:
				select.SelectMode = null;
			break;
			case 1:
				Get();
				select.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeAll( SQLContext );
			break;
			case 2:
				Get();
				select.SelectMode = new CyviNix.SyveVio.SQLSubQuerySelectModeDistinct( SQLContext );
			break;
			default: throw new System.Exception(" Syntax error" );
		}
		if( GetWayNode().Data == 1 ){
			Get();
			 var extender = ( CyviNix.SyveVio.MSSQLSubQuerySelectExpressionExtender )select.Extender;
			 CyviNix.SyveVio.SQLExpressionItem count;
			// The count expression is parsed before it is known whether it means rows or percent.
			// It is attached to whichever TOP object the next selector chooses.
			ParseExpression6( out count );
			switch( GetWayNode().Data ){
				case 0:
					extender.Top = new CyviNix.SyveVio.SQLSubQueryTopRows( SQLContext );
					( ( CyviNix.SyveVio.SQLSubQueryTopRows )extender.Top ).Count = count;
				break;
				case 1:
					Get();
					extender.Top = new CyviNix.SyveVio.SQLSubQueryTopPercent( SQLContext );
					( ( CyviNix.SyveVio.SQLSubQueryTopPercent )extender.Top ).Count = count;
				break;
			default: throw new System.Exception(" Syntax error" );
			}
			// Two tokens are consumed for the ties marker before WithTies is set on the Top object
			// just created.
			if( GetWayNode().Data == 1 ){
				Get();
				Get();
				extender.Top.WithTies = new CyviNix.SyveVio.SQLSubQueryTopWithTies( SQLContext );
			}
		}
		ParseSelectItems( out select.SelectItems );
	}
	public void ParseIntoTarget( out CyviNix.SyveVio.SQLQualifiedName name ){
		Get();
		ParseQualifiedName( out name );
	}
	/// <summary>
	/// The loop runs once and consumes the clause's leading token. Sources are parsed only when the
	/// selector is 1; otherwise an empty clause is returned.
	/// </summary>
	public void ParseFromClause( out CyviNix.SyveVio.SQLFromClause fromClause ){	fromClause = new CyviNix.SyveVio.SQLFromClause( SQLContext );
	for(;;){ 
		Get();
	break; }
		if( GetWayNode().Data == 1 )
		ParseFromGroupSources( fromClause );
	}
	/// <summary>
	/// A single operand is returned as is, without a wrapper. For a OR b OR c, the first extra
	/// operand creates one SQLExpressionOr holding a, and then b and c are appended to it, giving a
	/// flat list of three rather than nested pairs.
	/// </summary>
	public void ParseOrExpression( out CyviNix.SyveVio.SQLExpressionItem expression ){
		CyviNix.SyveVio.SQLExpressionOr orExpression = null;
		ParseAndExpression( out expression );
		while( GetWayNode().Data == 1 ){
			Get();
			if( orExpression == null ){
				orExpression = new CyviNix.SyveVio.SQLExpressionOr( SQLContext );
				orExpression.Add( expression );
			}
			ParseAndExpression( out expression );
			orExpression.Add( expression );
		}
		if( orExpression != null )
			expression = orExpression;
	}
	/// <summary>
	/// Two leading tokens are consumed, then an optional All flag is read. At least one expression
	/// is required, and each further one is preceded by a single consumed token. GroupWith stays
	/// unset unless the trailing Cube or Rollup branch is taken.
	/// </summary>
	public void ParseGroupByList( out CyviNix.SyveVio.SQLGroupByList list ){
		list = new CyviNix.SyveVio.SQLGroupByList( SQLContext );
		var extender = ( CyviNix.SyveVio.MSSQLGroupByListExtender )list.Extender;
		Get();
		Get();
		CyviNix.SyveVio.SQLExpressionItem expression;
		if( GetWayNode().Data == 1 ) { Get(); extender.All = true; }
		ParseExpression6( out expression );
		list.Add( expression );
		while( GetWayNode().Data == 1 ){
			Get();
			ParseExpression6( out expression );
			list.Add( expression );
		}
		if( GetWayNode().Data == 1 ){ Get(); 
			switch( GetWayNode().Data ){
				case 0:
					Get();
					extender.GroupWith = CyviNix.SyveVio.MSSQLGroupByWith.Cube;
				break;
				case 1:
					Get();
					extender.GroupWith = CyviNix.SyveVio.MSSQLGroupByWith.Rollup;
				break;
				default: throw new System.Exception(" Syntax error" );
			}
		}
	}
	/// <summary>
	/// The list is left empty when the first selector is not 1. Otherwise it holds one item plus
	/// one more for each separator token consumed.
	/// </summary>
	public void ParseSelectItems( out CyviNix.SyveVio.SQLSelectItems items ){	items = new CyviNix.SyveVio.SQLSelectItems( SQLContext );
	if( GetWayNode().Data == 1 ){
		CyviNix.SyveVio.SQLSelectItem item;
		ParseSelectItem9( out item );
		items.Add( item );
		while( GetWayNode().Data == 1 ){ Get();
			ParseSelectItem9( out item );
			items.Add( item );
		}
	}
	}
	/// <summary>
	/// Each loop pass parses a part and consumes a separator, and every part is inserted at index
	/// 0, so the stored order is the reverse of reading order. For a.b.c, the list grows as [a],
	/// then [b, a], and ends as [c, b, a] after the final part.
	/// </summary>
	public void ParseQualifiedName( out CyviNix.SyveVio.SQLQualifiedName name ){ name = new CyviNix.SyveVio.SQLQualifiedName( SQLContext );
		CyviNix.SyveVio.AstTokenIdentifier part;
		while( GetWayNode().Data == 1 ){
			ParseIdentifier8( out part );
			Get();
			name.Insert( 0, part );
		}
		ParseIdentifier8( out part );
		name.Insert( 0, part );
	}
	/// <summary>
	/// Builds no typed AST; it appends keywords, symbols and numbers to node in reading order.
	/// Every case except 15 returns directly. Case 15 breaks out to the shared tail, which appends
	/// further entries and the closing brace.
	/// </summary>
	public void ParseKeywordClause(CyviNix.SyveVio.AstNodeWithList node ){
		CyviNix.SyveVio.AstTokenString text;
		CyviNix.SyveVio.SQLQualifiedName name;
		CyviNix.SyveVio.AstNode entry;
		switch( GetWayNode().Data ) {
			case 0:
				switch( GetWayNode().Data ){
					case 0:
						Get();
						node.Keyword( "INSERT" );
					break;
					case 1:
						Get();
						node.Keyword( "NULL" );
					break;
					default: throw new System.Exception(" Syntax error" );
				}
				Get();
				node.Space().Keyword( StringResolver.Decode( "", 60072 ) );
			return;
			case 1:
				switch( GetWayNode().Data ) {
					case 0:
						Get();
						node.Keyword( "SELECT" );
					break;
					case 1:
						Get();
						node.Keyword( "INSERT" );
					break;
					case 2:
						Get();
						node.Keyword( "UPDATE" );
					break;
				default: throw new System.Exception(" Syntax error" );
				}
				Get();
				node.Space().AddKeyword( "INTO" );
			return;
			case 2:
				switch( GetWayNode().Data ) {
					case 0:
						Get();
						node.Keyword( "DELETE" );
					break;
					case 1:
						Get();
						node.Keyword( "UPDATE" );
					break;
					case 2:
						Get();
						node.Keyword( "INSERT" );
					break;
				default: throw new System.Exception(" Syntax error" );
				}
				Get();
				node.Space().AddKeyword( "INTO" );
			return;
			case 3:
				Get();
				Get();
				// Number takes the text of the second token consumed, meaning the one read by the
				// last Get.
				node.Keyword( "IS" ).Space().Number( currentToken.Text2 );
			return;
			case 4:
				Get();
				Get();
				node.Keyword( "NOT" ).Space().Keyword( "NULL" );
			return;
			case 5:
				Get();
				Get();
				node.Keyword( "SIZE" ).Space().Number( currentToken.Text2 );
			return;
			case 6:
				Get();
				Get();
				// Ends with either ALL or a braced list of entries, where every entry after the
				// first is preceded by a consumed token and the text ", ".
				node.Keyword( "ROWNUM" ).Space().Keyword( "STOP" ).Space();
				switch( GetWayNode().Data ){
					case 0:
						Get();
						node.Keyword( "ALL" );
					return;
					case 1:
						Get();
						node.Symbol( "{" );
						ParseListEntry( node );
						while( GetWayNode().Data == 1 ){ Get();
							node.Symbol( "," ).Space();
							ParseListEntry( node );
						}
						Get();
						node.Symbol( "}" );
					return;
				default: throw new System.Exception(" Syntax error" );
				}
			case 7:
				Get();
				node.Keyword( "SHOW" ).Space();
				switch( GetWayNode().Data ){
					case 0:
						Get();
						node.Keyword( "ALWAYS" );
					return;
					case 1:
						Get();
						node.Keyword( "FIRST" );
					return;
					default: throw new System.Exception(" Syntax error" );
				}
			case 8:
				Get();
				node.Keyword( "LEAVE" );
			return;
			case 9:
				Get();
				Get();
				node.Keyword( "TOP" ).Space().Keyword( "ONLY" );
			return;
			case 10:
				Get();
				Get();
				node.Keyword( "FULL" ).Space().Keyword( "ONLY" );
			return;
			case 11:
				Get();
				Get();
				node.Keyword( "LEFT" ).Space().Keyword( "ONLY" );
			return;
			case 12:
				Get();
				Get();
				node.Keyword( "RIGHT" ).Space().Keyword( "ONLY" );
			return;
			case 13:
				Get();
				Get();
				node.Keyword( "USING" ).Space().Number( currentToken.Text2 );
			return;
			case 14:
				Get();
				Get();
				ParseStringToken( out text ); node.Keyword( "CONSTRAINT" ).Space().Keyword( "ONLY" ).Space().Node( text );
			return;
			case 15:
				Get();
				Get();
				Get();
				node.Keyword( "PARTITION BY" ).Space().Keyword( "LIST" ).Space().Symbol( "{" );
				ParseQualifiedName( out name ); node.Node( name );
			break;
		default: throw new System.Exception(" Syntax error" );
		}
		// Reached only from case 15. Each further entry is preceded by a consumed token, and the
		// final Get consumes the closing token before "}" is appended.
		while( GetWayNode().Data == 1 ){
			Get();
			ParseKeywordNode( out entry );
			node.Symbol( "," ).Space().Node( entry );
		}
		Get();
		node.Symbol( "}" );
	}
	/// <summary>
	/// The first consumed token is emitted as a builtin name. It is followed either by ALL or by
	/// "=" and a constant expression, and any other selector throws.
	/// </summary>
	public void ParseListEntry(CyviNix.SyveVio.AstNodeWithList node ){
		Get();
		node.Builtin( currentToken.Text2 );
		CyviNix.SyveVio.SQLExpressionItem value;
		switch( GetWayNode().Data ){
			case 0:
				Get();
				node.Space().Keyword( "ALL" );
			break;
			case 1:
				Get();
				ParseConstantExpression( out value ); node.Space().Symbol( "=" ).Space().Node( value );
			break;
		default: throw new System.Exception(" Syntax error" );
		}
	}
	/// <summary>
	/// Both accepted cases build the same AstTokenString from the consumed token's text. The
	/// selector only limits which token kinds are allowed, and any other value throws.
	/// </summary>
	public void ParseStringToken( out CyviNix.SyveVio.AstTokenString text ){		switch( GetWayNode().Data ){
			case 0:
				Get();
				text = new CyviNix.SyveVio.AstTokenString( SQLContext, currentToken.Text2 );
			break;
			case 1:
				Get();
				text = new CyviNix.SyveVio.AstTokenString( SQLContext, currentToken.Text2 );
			break;
		default: throw new System.Exception(" Syntax error" );
		}
	}
}
