/*
 * Builds syntax-tree nodes for SQL select items, FROM sources and joins, type names,
 * pattern-matching operator keywords and a two- or three-argument function form. Each rule chooses
 * its branch from GetWayNode().Data and calls Get() once for each token it consumes; after a
 * Get(), currentToken.Text2 holds the text of the token just consumed. Rules call one another
 * recursively: a FROM group starts with ParseFromSourceItem and then calls ParseJoinChain
 * repeatedly. Every switch whose Data value matches no case throws an Exception. The override
 * pairs at the end pass a WayPointList to a WayCalc rule and return the node built by the matching
 * parse rule.
 */
using System;
using CyviNix.SyveVio;

internal partial class SqlQueryParser : BaseParser
{
	public void ParseComparisonExpression( out  SQLExpressionItem a )
	{
		// The two tokens before the argument list are consumed without being recorded; the builtin
		// name and "(" written below come from constants, so the output does not depend on that
		// source text.
		Get(); 
		Get(); 
		SQLExpressionNodeList q = new SQLExpressionNodeList( SQLContext ) ;
		a = q;
		AstNodeWithList p = new AstNodeWithList( SQLContext ) ;
		q.Items = p;
		p.AddBuiltin( StringResolver.Decode( "", 61652 ) );
		p.AddSymbol( "(" );
		SQLExpressionItem s, u;
		// Case 0 renders two arguments joined by a keyword; case 1 renders a comma-separated list
		// of two arguments plus an optional third. In both cases the Get() between the two
		// ParseExpressionItem calls consumes the separator token.
		switch( GetWayNode().Data )
		{
			case 0: ParseExpressionItem( out s);
				Get();
				ParseExpressionItem( out u);
				p.Add(s);
				p.AddSpace();
				p.AddKeyword( StringResolver.Decode( "", 62702 ) );
				p.AddSpace();
				p.Add(u);
				break;
			case 1: ParseExpressionItem( out s);
				Get();
				ParseExpressionItem( out u);
				p.Add(s);
				p.AddSymbol( "," );
				p.AddSpace();
				p.Add(u);
				if ( GetWayNode().Data == 1 )
				{
					Get(); 
					SQLExpressionItem v;
					ParseExpressionItem( out v);
					p.AddSymbol( "," );
					p.AddSpace();
					p.Add(v);
				} 
				break;
			default : throw new Exception( "miscompilation" );
		}
		// Consumes the closing token and appends ")", so every branch yields text of the form
		// builtin(...).
		Get(); 
		p.AddSymbol( ")" );
	}
	public void ParseKeywordModifier( out  AstTokenKeyword a )
	{
		// ParseKeywordAlternative delegates cases 0 and 1 here and to ParseKeywordOption, so one
		// choice can pass through up to three nested switches before a keyword token is created.
		switch( GetWayNode().Data )
		{
			case 0: ParseJoinKeyword( out a);
				break; 
			case 1: Get(); 
				a = new AstTokenKeyword( SQLContext, "SIMILAR TO" );
				break; 
			case 2: Get(); 
				a = new AstTokenKeyword( SQLContext, StringResolver.Decode( "", 61144 ) );
				break; 
			default : throw new Exception( "miscompilation" );
		}
	}
	public void ParseKeywordAlternative( out  AstTokenKeyword a )
	{
		switch( GetWayNode().Data )
		{
			case 0: ParseKeywordModifier( out a);
				break; 
			case 1: ParseKeywordOption( out a);
				break; 
			case 2: Get(); 
				a = new AstTokenKeyword( SQLContext, "NOT RLIKE" );
				break; 
			case 3: Get(); 
				a = new AstTokenKeyword( SQLContext, "NOT REGEXP" );
				break; 
			default : throw new Exception( "miscompilation" );
		}
	}
	public void ParseKeywordOption( out  AstTokenKeyword a )
	{
		switch( GetWayNode().Data )
		{
			case 0: Get(); 
				a = new AstTokenKeyword( SQLContext, "LIKE" );
				break; 
			case 1: Get(); 
				a = new AstTokenKeyword( SQLContext, "NOT LIKE" );
				break; 
			default : throw new Exception( "miscompilation" );
		}
	}
	public void ParseJoinKeyword( out  AstTokenKeyword a )
	{
		switch( GetWayNode().Data )
		{
			case 0: Get(); 
				a = new AstTokenKeyword( SQLContext, "REGEXP" );
				break; 
			case 1: Get(); 
				a = new AstTokenKeyword( SQLContext, "RLIKE" );
				break; 
			case 2: Get(); 
				a = new AstTokenKeyword( SQLContext, "~" );
				break; 
			case 3: Get(); 
				a = new AstTokenKeyword( SQLContext, "~*" );
				break; 
			case 4: Get(); 
				a = new AstTokenKeyword( SQLContext, StringResolver.Decode( "", 63523 ) );
				break; 
			default : throw new Exception( "miscompilation" );
		}
	}
	public void ParseUserType( out  SQLType a )
	{
		a = new SQLTypeUser( SQLContext );
		ParseQualifiedName(out ((SQLTypeUser)a).TypeName);
	}
	/// <summary>
	/// Parts are read left to right, but each one is inserted at index 0, so the list holds them in
	/// reverse. For a.b.c the list becomes [a], then [b,a], then [c,b,a]. Inside the loop, the
	/// Get() after each identifier consumes the separator.
	/// </summary>
	public void ParseQualifiedName( out  SQLQualifiedName a )
	{
		a = new SQLQualifiedName( SQLContext ) ;
		AstTokenIdentifier b;
		while ( GetWayNode().Data == 1 )
		{
			ParseIdentifier6(out b);
			Get(); 
			a.Insert( 0, b );
		} 
		ParseIdentifier6(out b);
		a.Insert( 0, b );
	}
	public void SQLType(  out SQLType st )
	{
		switch( GetWayNode().Data )
		{
			case 0: ParseUserType( out st);
				break; 
			case 1: SQLTypeStandard e = new SQLTypeStandard( SQLContext ) ;
				AstNodeWithList f = new AstNodeWithList( SQLContext ) ;
				e.Tokens = f;
				switch( GetWayNode().Data )
				{
					// Case 0 covers types that are a single keyword, except NATURAL, which
					// consumes two tokens. Case 1 covers character types, which may take one
					// length. Case 2 covers DECIMAL and NUMERIC, which may take a precision and a
					// scale.
					case 0: 
						switch( GetWayNode().Data )
						{
							case 0: Get(); 
								f.AddKeyword("BIT");
								break;
							case 1: Get(); 
								f.AddKeyword("NUMBER");
								break;
							case 2: Get(); 
								f.AddKeyword("VARCHAR");
								break;
							case 3: Get(); 
								f.AddKeyword("INT");
								break;
							case 4: Get(); 
								Get(); 
								f.AddKeyword("NATURAL");
								f.AddKeyword(StringResolver.Decode( "", 61008 ), true);
								break;
							case 5: Get(); 
								f.AddKeyword("INTEGER");
								break;
							case 6: Get(); 
								f.AddKeyword("FLOAT");
								break;
							case 7: Get(); 
								f.AddKeyword("DATE");
								break;
							case 8: Get(); 
								f.AddKeyword("DATETIME");
								break;
							default : throw new Exception( "miscompilation" );
						}
						break;
					case 1: 
						switch( GetWayNode().Data )
						{
							case 0: Get(); 
								f.AddKeyword(StringResolver.Decode( "", 59098 ));
								if ( GetWayNode().Data == 1 )
								{
									Get(); 
									f.AddKeyword("VARYING", true);
								} 
								break;
							case 1: Get(); 
								f.AddKeyword("NVARCHAR");
								break;
							case 2: 
								if ( GetWayNode().Data == 1 )
								{
									Get(); 
									f.AddKeyword("NATIONAL");
									f.AddSpace( 2 );
								} 
								switch( GetWayNode().Data )
								{
									case 0: Get(); 
										f.AddKeyword("CHARACTER");
										break;
									case 1: Get(); 
										f.AddKeyword("CHAR");
										break;
									default : throw new Exception( "miscompilation" );
								}
								if ( GetWayNode().Data == 1 )
								{
									Get(); 
									f.AddKeyword("VARYING", true);
								} 
								break;
							default : throw new Exception( "miscompilation" );
						}
						// The optional length consumes two tokens, so currentToken is the number
						// when AddNumber reads it. The final Get() consumes the closing token, and
						// the parentheses in the output are literals. For CHAR(10), the output
						// tokens are CHAR ( 10 ).
						if ( GetWayNode().Data == 1 )
						{
							Get(); 
							Get(); 
							f.AddSymbol("(");
							f.AddNumber( currentToken.Text2);
							f.AddSymbol(")");
							Get(); 
							break;
						} 
						break;
					case 2: 
						switch( GetWayNode().Data )
						{
							case 0: Get(); 
								f.AddKeyword("DECIMAL");
								break;
							case 1: Get(); 
								f.AddKeyword("NUMERIC");
								break;
							default : throw new Exception( "miscompilation" );
						}
						if ( GetWayNode().Data == 1 )
						{
							Get(); 
							Get(); 
							f.AddSymbol("(");
							f.AddNumber( currentToken.Text2);
							// The scale follows the same two-token pattern, so DECIMAL(10,2)
							// yields DECIMAL ( 10 , 2 ).
							if ( GetWayNode().Data == 1 )
							{
								Get(); 
								Get(); 
								f.AddSymbol(",");
								f.AddNumber( currentToken.Text2);
							} 
							f.AddSymbol(")");
							Get(); 
						} 
						break;
					default : throw new Exception( "miscompilation" );
				}
				st = e;
				break; 
			default : throw new Exception( "miscompilation" );
		}
	}
	public void ParseSelectItemBody( out  SQLSelectItem a )
	{
		// a stays null only until the switch finishes, because every case that does not throw
		// assigns k.
		a = null;
		SQLSelectItem k;
		switch( GetWayNode().Data )
		{
			case 0: Get(); 
				k = new SQLSelectItemAllColumns( SQLContext ) ;
				break;
			case 1: k = new SQLSelectItemAllTableColumns( SQLContext ) ;
				ParseQualifiedObjectName(out ((SQLSelectItemAllTableColumns)k).DatabaseObject);
				Get(); 
				break;
			case 2: k = new SQLSelectItemExpression( SQLContext ) ;
				ParseExpressionItem(out ((SQLSelectItemExpression)k).Expression);
				// An alias node is created only when the first check returns 1. AsKeyword is set
				// only when the second check consumes a token, so an alias written without that
				// token keeps AsKeyword at its default.
				if ( GetWayNode().Data == 1 )
				{
					SQLAliasExpression l = new SQLAliasExpressionAlias( SQLContext ) ;
					if ( GetWayNode().Data == 1 )
					{
						Get(); 
						((SQLAliasExpressionAlias)l).AsKeyword = true;
					} 
					ParseAliasExpression( l );
					((SQLSelectItemExpression)k).Alias = l;
				} 
				break;
			default : throw new Exception( "miscompilation" );
		}
		a = k;
	}
	/// <summary>
	/// The caller supplies the group and the method adds to it. A null source or join result is
	/// skipped rather than added.
	/// </summary>
	public void ParseFromGroup(  SQLFromGroup a )
	{
		SQLFromSource e;
		ParseFromSourceItem( out e);
		SQLFromSource f = e;
		if ( f != null )
		{
			a.Add(e);
		} 
		while ( GetWayNode().Data == 1 )
		{
			ParseJoinChain( out e);
			if (e != null)
			{
				a.Add(e);
			}
		} 
	}
	public void ParseFromSourceItem( out  SQLFromSource a )
	{
		switch( GetWayNode().Data )
		{
			// A subquery source is read between an opening and a closing token. A function source
			// is read as a name, a token, an argument list and a token. Params can be null for an
			// empty argument list.
			case 0: Get(); 
				a = new SQLFromQuery( SQLContext ) ;
				ParseSubSelectStatement(out ((SQLFromQuery)a).SubQuery);
				Get(); 
				if ( GetWayNode().Data == 1 )
				{
					ParseObjectAlias( out a.Alias);
				} 
				break;
			case 1: a = new SQLFromFunction( SQLContext ) ;
				ParseQualifiedObjectName(out ((SQLFromFunction)a).Name);
				Get(); 
				ParseFunctionArguments(out ((SQLFromFunction)a).Params);
				Get(); 
				if ( GetWayNode().Data == 1 )
				{
					ParseObjectAlias( out a.Alias);
				} 
				break;
			case 2: a = new SQLFromObject( SQLContext ) ;
				ParseQualifiedObjectName(out ((SQLFromObject)a).FromObj);
				{
					if ( GetWayNode().Data == 1 )
					{
						ParseObjectAlias( out a.Alias);
					} 
				}
				break;
			default : throw new Exception( "miscompilation" );
		}
	}
	public void ParseJoinChain( out  SQLFromSource a )
	{
		switch( GetWayNode().Data )
		{
			// This branch consumes one separator token and reads a source with no join kind and no
			// ON condition.
			case 0: Get(); 
				ParseFromSourceItem( out a);
				a.JoinKind = null;
				break;
			case 1: SQLJoinKind e = null;
				switch( GetWayNode().Data )
				{
					case 0: switch( GetWayNode().Data )
						{
							case 0: Get(); 
								e = new SQLJoinKindInner( SQLContext ) ;
								break;
							case 1: 
								switch( GetWayNode().Data )
								{
									case 0: Get(); 
										e = new SQLJoinKindLeft( SQLContext ) ;
										break;
									case 1: Get(); 
										e = new SQLJoinKindRight( SQLContext ) ;
										break;
									case 2: Get(); 
										e = new SQLJoinKindFull( SQLContext ) ;
										break;
									default : throw new Exception( "miscompilation" );
									}
								if ( GetWayNode().Data == 1 )
								{
									// The cast assumes that Left, Right and Full join kinds are
									// all SQLJoinKindOuter. Inner is created only on the other
									// path, so the cast never receives it.
									Get(); 
									((SQLJoinKindOuter)e).Outer = true;
								} 
								break;
							default : throw new Exception( "miscompilation" );
						}
						break;
					// This branch consumes no join-type keyword. It creates an Inner kind with
					// Inner set to false, so it can be told apart from an explicit INNER.
					case 1: e = new SQLJoinKindInner( SQLContext ) ;
						((SQLJoinKindInner)e).Inner = false;
						break;
					default : throw new Exception( "miscompilation" );
				}
				Get(); 
				ParseFromSourceItem(out a);
				// When more joins follow directly, the source is wrapped in a new SQLFromGroup
				// together with the chains that follow. Those nested chains, including any ON
				// conditions of their own, are parsed before this join's ON token. The join kind
				// and condition read below are then attached to the group rather than to the first
				// source.
				if ( GetWayNode().Data == 1 )
				{
					SQLFromGroup h = new SQLFromGroup( SQLContext ) ;
					SQLFromSource i;
					h.Add(a);
					a = h;
					ParseJoinChain(out i);
					h.Add(i);
					while ( GetWayNode().Data == 1 )
					{
						ParseJoinChain(out i);
						h.Add(i);
					} 
				} 
				a.JoinKind = e;
				// Consumes the ON keyword token before the join condition.
				Get(); 
				ParseExpression3(out a.JoinOn);
				break;
			default : throw new Exception( "miscompilation" );
		}
	}
	public void ParseObjectAlias( out  SQLAliasObjectAlias a )
	{
		a = new SQLAliasObjectAlias( SQLContext ) ;
		// a0 is only the value compared against; when the check matches, the optional leading
		// token is consumed and recorded in AsKeyword.
		int a0 = 1;
		if ( GetWayNode().Data == a0 )
		{
			Get(); 
			a.AsKeyword = true;
		}
		ParseIdentifier6(out a.Alias);
	}
	public void ParseFunctionArguments(  out SQLExpressionList a )
	{
		// An empty argument list leaves a null instead of an empty SQLExpressionList, so callers
		// must handle null. In the loop, each Get() consumes the separator before the next
		// argument.
		a = null;
		if ( GetWayNode().Data == 1 )
		{
			SQLExpressionItem d;
			ParseExpressionItem( out d);
			a = new SQLExpressionList( SQLContext ) ;
			a.Add(d);
			while ( GetWayNode().Data == 1 )
			{
				Get(); 
				ParseExpressionItem(out d);
				a.Add(d);
			} 
		} 
	}
	public void ParseSkipKeyword( )
	{
		// All seven alternatives consume a single token and record nothing; the switch only checks
		// that the token is one of the accepted forms.
		switch( GetWayNode().Data )
		{
			case 0: Get(); 
				break;
			case 1: Get(); 
				break;
			case 2: Get(); 
				break;
			case 3: Get(); 
				break;
			case 4: Get(); 
				break;
			case 5: Get(); 
				break;
			case 6: Get(); 
				break;
			default : throw new Exception( "miscompilation" );
		}
	}
	public void ParseStringToken( out  AstTokenString a )
	{
		// Both alternatives build the same node from the consumed token's text, so the two token
		// kinds give identical output.
		switch( GetWayNode().Data )
		{
			case 0: Get(); 
				a = new AstTokenString( SQLContext, currentToken.Text2 );
				break;
			case 1: Get(); 
				a = new AstTokenString( SQLContext, currentToken.Text2 );
				break;
			default : throw new Exception( "miscompilation" );
		}
	}
	/// <summary>
	/// Each WayCalc override passes the WayPointList to a single rule. Each Parse override calls
	/// one parse rule and returns the node it built through its out parameter.
	/// </summary>
	public override void ParseSelectWayCalc(WayPointList ways)
	{
		ParseStatementBody2( ways);
	}
	public override SQLSelectStatement ParseSelect()
	{
		SQLSelectStatement result;
		ParseSelectStatement( out result);
		return result;
	}
	public override void ParseSubQueryWayCalc(WayPointList ways)
	{
		ParseOrderedItems( ways);
	}
	public override SQLSubSelectStatement ParseSubQuery()
	{
		SQLSubSelectStatement result;
		ParseSubSelectStatement( out result);
		return result;
	}
	public override void ParseObjectNameWayCalc(WayPointList ways)
	{
		ParseTermOperand( ways);
	}
	public override SQLDatabaseObject ParseObjectName()
	{
		SQLDatabaseObject result;
		ParseQualifiedObjectName( out result);
		return result;
	}
	public override void ParseExpressionWayCalc(WayPointList ways)
	{
		ParseValueExpression( ways);
	}
	public override SQLExpressionItem ParseExpression()
	{
		SQLExpressionItem result;
		ParseExpressionItem( out result);
		return result;
	}
	public override void ParseSelectItemWayCalc(WayPointList ways)
	{
		ParseRowValue( ways);
	}
	public override SQLSelectItem ParseSelectItem()
	{
		SQLSelectItem result;
		ParseSelectItemBody( out result);
		return result;
	}
	public override void ParseLogicalExpressionWayCalc(WayPointList ways)
	{
		ParseTypeSpecification( ways);
	}
}
