/*
 * Parses FROM-clause sources and a few small Oracle-style clauses into SQL syntax objects, and
 * exposes public entry points that pass work to the internal rules. Most rules read
 * GetWayNode().Data to pick a branch, call Get for that branch's fixed tokens, and either fill an
 * out parameter or append to a node passed in. An unexpected branch number throws a
 * System.Exception. ParseJoinedFromSource calls itself to collect nested joins into an
 * SQLFromGroup, and ParseTableSource calls ParsePartitionClause and ParseSampleClause to fill the
 * extender on the source it builds.
 */
namespace CyviNix.SyveVio
{
partial class QueryGrammarParser3 : CyviNix.SyveVio.BaseParser
{
	/// <summary>
	/// Branches 0 and 1 return right after reading the source, so only branch 2 reaches the
	/// ON-condition parsing at the end of the method.
	/// </summary>
	public void ParseJoinedFromSource(out CyviNix.SyveVio.SQLFromSource source)
	{
		switch(GetWayNode().Data)
		{
		case 0:
			Get();
			ParseFromSource7( out source);
			// Clears the join kind, so this source carries no join marker and gets no JoinOn
			// condition.
			source.JoinKind=null;
			return;
		case 1:
			Get();
			Get();
			ParseFromSource7( out source);
			source.JoinKind=new CyviNix.SyveVio.SQLJoinKindCross(SQLContext);
			return;
		case 2:
			{
			// Every branch of the switch below that does not throw assigns this, so it is never
			// null by the time it is stored on source.
			CyviNix.SyveVio.SQLJoinKind joinKind = null;
			switch(GetWayNode().Data)
			{
			case 0:
				Get();
				joinKind=new CyviNix.SyveVio.SQLJoinKindInner(SQLContext);
				break;
			case 1:
				{
				switch(GetWayNode().Data)
				{
				case 0:
					Get();
					joinKind=new CyviNix.SyveVio.SQLJoinKindLeft(SQLContext);
					break;
				case 1:
					Get();
					joinKind=new CyviNix.SyveVio.SQLJoinKindRight(SQLContext);
					break;
				case 2:
					Get();
					joinKind=new CyviNix.SyveVio.SQLJoinKindFull(SQLContext);
					break;
				default:
					throw new System.Exception(ResourceStrings.GetInternedString("Parse error in File OracleParserV.pas.",63448));
				}

				// The cast to SQLJoinKindOuter requires the left, right and full kinds to derive
				// from that type; an inner kind never reaches this point.
				if(GetWayNode().Data==1)
					{
					Get();
					((CyviNix.SyveVio.SQLJoinKindOuter)joinKind).Outer=true;
					;}
				}
				break;
			// Consumes no token for the kind and defaults to an inner join.
			case 2:
				joinKind=new CyviNix.SyveVio.SQLJoinKindInner(SQLContext);
				break;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("Parse error in File OracleParserV.pas.",63448));
			}

			// Steps over one token before the joined source itself is parsed.
			Get();
			ParseFromSource7( out source);
			// When more joins follow, the first source and each nested join go into one
			// SQLFromGroup, and source is reassigned to the group, so the join kind and the ON
			// condition below attach to the group rather than to its first member.
			if(GetWayNode().Data==1)
				{
				CyviNix.SyveVio.SQLFromGroup group = new CyviNix.SyveVio.SQLFromGroup(SQLContext);
				group.Add(source);
				source=group;
				CyviNix.SyveVio.SQLFromSource joined;
				{
				// The recursive call runs at least once and then repeats while the way node
				// reports 1; a nested call parses its own ON condition only when it takes branch
				// 2.
				ParseJoinedFromSource( out joined);
				group.Add(joined);
				while(GetWayNode().Data==1)
					{
					ParseJoinedFromSource( out joined);
					group.Add(joined);
				;}
				}

				;}
			source.JoinKind=joinKind;
			;}
			break;
		default:
			throw new System.Exception(ResourceStrings.GetInternedString("Parse error in File OracleParserV.pas.",63448));
		}

		// Reached only from branch 2; JoinOn is filled on source, which may by now be the group.
		Get();
		ParseOrExpression( out source.JoinOn);
	;}
	/// <summary>
	/// Branches 0 and 1 differ in the class created and in the extra Get calls around the name in
	/// branch 0; both then take an optional partition clause and an optional sample clause, in that
	/// order, into the source's extender.
	/// </summary>
	public void ParseTableSource(out CyviNix.SyveVio.SQLFromSource source)
	{
		source=null;
		switch(GetWayNode().Data)
		{
		// Placing default first does not change matching: any Data outside 0 to 3 throws.
		default:
			throw new System.Exception(ResourceStrings.GetInternedString("Parse error in File OracleParserV.pas.",63448));
		case 0:
			source=new CyviNix.SyveVio.OracleSQLFromObjectOnly(SQLContext);
			// The extender is cast before parsing so the optional clauses can write straight into
			// its Partition and Sample fields.
			CyviNix.SyveVio.OracleSQLFromSourceExtender objectOnlyExtender=(CyviNix.SyveVio.OracleSQLFromSourceExtender)source.Extender;
			Get();
			Get();
			ParseDatabaseObject(out ((CyviNix.SyveVio.OracleSQLFromObjectOnly)source).Name);
			Get();
			if(GetWayNode().Data==1)
				{
				ParsePartitionClause(out objectOnlyExtender.Partition);
				;}
			if(GetWayNode().Data==1)
				{
				ParseSampleClause(out objectOnlyExtender.Sample);
				;}
			break;
		case 1:
			source=new CyviNix.SyveVio.SQLFromObject(SQLContext);
			CyviNix.SyveVio.OracleSQLFromSourceExtender objectExtender=(CyviNix.SyveVio.OracleSQLFromSourceExtender)source.Extender;
			ParseDatabaseObject(out ((CyviNix.SyveVio.SQLFromObject)source).Name);
			if(GetWayNode().Data==1)
				{
				ParsePartitionClause(out objectExtender.Partition);
				;}
			if(GetWayNode().Data==1)
				{
				ParseSampleClause(out objectExtender.Sample);
				;}
			break;
		case 2:
			Get();
			Get();
			// Parameters are optional: when present, ParseExpressionList sits between two Get
			// calls, and a final Get follows in either case.
			source=new CyviNix.SyveVio.SQLFromFunction(SQLContext);
			ParseDatabaseObject(out ((CyviNix.SyveVio.SQLFromFunction)source).Name);
			if(GetWayNode().Data==1)
				{
				Get();
				ParseExpressionList(out ((CyviNix.SyveVio.SQLFromFunction)source).Params);
				Get();
				;}
			Get();
			break;
		case 3:
			Get();
			source=new CyviNix.SyveVio.SQLFromQuery(SQLContext);
			ParseSubSelectStatement(out ((CyviNix.SyveVio.SQLFromQuery)source).SubQuery);
			if(GetWayNode().Data==1)
				{
				// The extender is cast only when a restriction clause is present.
				CyviNix.SyveVio.OracleSQLFromQueryExtender queryExtender=(CyviNix.SyveVio.OracleSQLFromQueryExtender)source.Extender;
				ParseSubQueryRestrictionClause(out queryExtender.SubQueryRestriction);
				;}
			Get();
			break;
		}

	;}
	/// <summary>
	/// A new alias is always returned; only Data 1 consumes a token and sets AsKeyword, and any
	/// other value goes straight to the identifier without raising a parse error.
	/// </summary>
	public void ParseAliasClause(out CyviNix.SyveVio.SQLAliasObjectAlias alias)
	{
		alias=new CyviNix.SyveVio.SQLAliasObjectAlias(SQLContext);
		switch(GetWayNode().Data)
		{
		case 1:
			Get();
			alias.AsKeyword=true;
			break;
		}

		ParseIdentifier( out alias.Alias);
	;}
	/// <summary>
	/// Records whether the clause is a partition or a subpartition, then reads one identifier with
	/// a Get on each side.
	/// </summary>
	public void ParsePartitionClause(out CyviNix.SyveVio.OracleSQLPartitionClause clause)
	{
		clause=new CyviNix.SyveVio.OracleSQLPartitionClause(SQLContext);
		switch(GetWayNode().Data)
		{
		case 0:
			Get();
			clause.PartitionType=CyviNix.SyveVio.OraclePartitionType.Partition;
			break;
		case 1:
			Get();
			clause.PartitionType=CyviNix.SyveVio.OraclePartitionType.SubPartition;
			break;
		default:
			throw new System.Exception(ResourceStrings.GetInternedString("Parse error in File OracleParserV.pas.",63448));
		}

		Get();
		ParseIdentifier( out clause.Partition);
		Get();
	;}
	/// <summary>
	/// Percent and Seed store raw token text from CurrentToken.val rather than parsed numbers.
	/// </summary>
	public void ParseSampleClause(out CyviNix.SyveVio.OracleSQLSampleClause clause)
	{
		clause=new CyviNix.SyveVio.OracleSQLSampleClause(SQLContext);
		Get();
		// The optional Block flag is set only when the way node reports 1.
		if(GetWayNode().Data==1)
			{
			Get();
			clause.Block=true;
			;}
		Get();
		// Both branches do the same work; the switch only admits two alternatives before the text
		// is taken from CurrentToken.
		switch(GetWayNode().Data)
		{
		case 0:
			Get();
			break;
		case 1:
			Get();
			break;
		default:
			throw new System.Exception(ResourceStrings.GetInternedString("Parse error in File OracleParserV.pas.",63448));
		}

		clause.Percent=CurrentToken.val;
		Get();
		// Seed is optional: branch 1 ends the clause and leaves Seed unset, while branch 0 steps
		// over two tokens and then reads the seed the same way as the percent.
		switch(GetWayNode().Data)
		{
		default:
			throw new System.Exception(ResourceStrings.GetInternedString("Parse error in File OracleParserV.pas.",63448));
		case 0:
			Get();
			Get();
			switch(GetWayNode().Data)
			{
			case 0:
				Get();
				break;
			case 1:
				Get();
				break;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("Parse error in File OracleParserV.pas.",63448));
			}

			clause.Seed=CurrentToken.val;
			Get();
			break;
		case 1:
			break;
		}
	;}
	/// <summary>
	/// Every case steps over one token first; cases 0 to 4 call AddBuiltin and cases 5 to 13 call
	/// Builtin on a fresh name.
	/// </summary>
	public void ParseBuiltinQualifiedName(out CyviNix.SyveVio.SQLQualifiedName name)
	{
		name=new CyviNix.SyveVio.SQLQualifiedName(SQLContext);
		switch(GetWayNode().Data)
		{
		case 0:
			Get();
			name.AddBuiltin(ResourceStrings.GetInternedString("*",59099));
			break;
		case 1:
			Get();
			name.AddBuiltin(ResourceStrings.GetInternedString(".",59706));
			break;
		case 2:
			Get();
			name.AddBuiltin(ResourceStrings.GetInternedString("*",59264));
			break;
		case 3:
			Get();
			name.AddBuiltin(ResourceStrings.GetInternedString(".",57869));
			break;
		case 4:
			Get();
			name.AddBuiltin(ResourceStrings.GetInternedString("*",61957));
			break;
		case 5:
			Get();
			name.Builtin(ResourceStrings.GetInternedString("*",61992));
			break;
		case 6:
			Get();
			name.Builtin(ResourceStrings.GetInternedString("ROWNUM",62723));
			break;
		case 7:
			Get();
			name.Builtin(ResourceStrings.GetInternedString("SYSDATE",59079));
			break;
		case 8:
			Get();
			name.Builtin(ResourceStrings.GetInternedString("",62020));
			break;
		case 9:
			Get();
			name.Builtin(ResourceStrings.GetInternedString("",57587));
			break;
		case 10:
			Get();
			name.Builtin(ResourceStrings.GetInternedString("",63612));
			break;
		case 11:
			Get();
			name.Builtin(ResourceStrings.GetInternedString("",63569));
			break;
		case 12:
			Get();
			name.Builtin(ResourceStrings.GetInternedString("",62754));
			break;
		case 13:
			Get();
			name.Builtin(ResourceStrings.GetInternedString("",59408));
			break;
		default:
			throw new System.Exception(ResourceStrings.GetInternedString("Parse error in File OracleParserV.pas.",63448));
		}

	;}
	/// <summary>
	/// Accepts any way value from 0 to 80 inclusive; a value such as -1 or 81 throws before Get is
	/// called.
	/// </summary>
	public void SkipKeyword()
	{
		int way=GetWayNode().Data;
		if(way<0||way>80)
			throw new System.Exception(ResourceStrings.GetInternedString("Parse error in File OracleParserV.pas.",63448));
		Get();
	;}
	/// <summary>
	/// The item must be an SQLExpressionConstant, or the cast throws an InvalidCastException. Parts
	/// are appended in token order: keyword and space, an optional comparison symbol, the string
	/// token, a space, and then a nested AstNodeWithList.
	/// </summary>
	public void ParseConstantWithKeyword(CyviNix.SyveVio.SQLExpressionItem item)
	{
		CyviNix.SyveVio.SQLExpressionConstant constant=(CyviNix.SyveVio.SQLExpressionConstant)item;
		Get();
		constant.AddKeyword(ResourceStrings.GetInternedString("(+)",58985));
		constant.AddSpace();
		if(GetWayNode().Data==1)
			{
			switch(GetWayNode().Data)
			{
			case 0:
				Get();
				constant.AddSymbol(ResourceStrings.GetInternedString("=",62469));
				break;
			case 1:
				Get();
				constant.AddSymbol(ResourceStrings.GetInternedString("!=",57817));
				break;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("Parse error in File OracleParserV.pas.",63448));
			}

			;}
		CyviNix.SyveVio.AstTokenString text;
		ParseStringToken( out text);
		constant.Add(text);
		constant.AddSpace();
		// The list is added to the constant before ParseNodeList fills it, so its content sits
		// after the string in the constant's sequence.
		CyviNix.SyveVio.AstNodeWithList list = new CyviNix.SyveVio.AstNodeWithList(SQLContext);
		constant.Add(list);
		ParseNodeList(list);
	;}
	/// <summary>
	/// Branch 0 appends a lower bound, a keyword framed by spaces, and an upper bound; branch 1
	/// passes the list to ParseNumericArguments; any other value throws.
	/// </summary>
	public void ParseNodeList(CyviNix.SyveVio.AstNodeWithList list)
	{
		switch(GetWayNode().Data)
		{
		case 0:
			AppendRangeLowerBound(list);
			list.AddSpace();
			Get();
			list.AddKeyword(ResourceStrings.GetInternedString("CASE",58660));
			list.AddSpace();
			AppendRangeUpperBound(list);
			break;
		case 1:
			ParseNumericArguments(list);
			break;
		default:
			throw new System.Exception(ResourceStrings.GetInternedString("Parse error in File OracleParserV.pas.",63448));
		}
	;}
//						Parse entry points
//------------------------------------------------------------------
	public override void ParseSelectWayCalc(CyviNix.SyveVio.WayPointList ways)
		{ParseWayPointSequence(ways);}
	/// <summary>
	/// Each public Parse override wraps the matching out-parameter rule and returns its result. The
	/// paired WayCalc override just before it passes its WayPointList to a differently named rule.
	/// </summary>
	public override CyviNix.SyveVio.SQLSelectStatement ParseSelect()
	{
		CyviNix.SyveVio.SQLSelectStatement end;
		ParseSelectBody( out end);
		return end;
	}
	public override void ParseSubQueryWayCalc(CyviNix.SyveVio.WayPointList ways)
		{ParseWayPointChain(ways);}
	public override CyviNix.SyveVio.SQLSubSelectStatement ParseSubQuery()
	{
		CyviNix.SyveVio.SQLSubSelectStatement end;
		ParseSubSelectStatement( out end);
		return end;
	}
	public override void ParseObjectNameWayCalc(CyviNix.SyveVio.WayPointList ways)
		{ParseSortKey(ways);}
	public override CyviNix.SyveVio.SQLDatabaseObject ParseObjectName()
	{
		CyviNix.SyveVio.SQLDatabaseObject end;
		ParseDatabaseObject( out end);
		return end;
	}
	public override void ParseQualifiedNameWayCalc(CyviNix.SyveVio.WayPointList ways)
		{ParseOrderDirection2(ways);}
	public override CyviNix.SyveVio.SQLQualifiedName ParseQualifiedName()
	{
		CyviNix.SyveVio.SQLQualifiedName end;
		ParseQualifiedName7( out end);
		return end;
	}
	public override void ParseExpressionWayCalc(CyviNix.SyveVio.WayPointList ways)
		{ParseWayPointOperand(ways);}
	public override CyviNix.SyveVio.SQLExpressionItem ParseExpression()
	{
		CyviNix.SyveVio.SQLExpressionItem end;
		ParseExpressionItem( out end);
		return end;
	}
	public override void ParseSelectItemWayCalc(CyviNix.SyveVio.WayPointList ways)
		{ParseLimitClause(ways);}
	public override CyviNix.SyveVio.SQLSelectItem ParseSelectItem()
	{
		CyviNix.SyveVio.SQLSelectItem end;
		ParseSelectItem8( out end);
		return end;
	}
	public override void ParseLogicalExpressionWayCalc(CyviNix.SyveVio.WayPointList ways)
		{ParseWayPointSpec(ways);}
	public override CyviNix.SyveVio.SQLExpressionItem ParseLogicalExpression()
	{
		CyviNix.SyveVio.SQLExpressionItem end;
		ParseOrExpression( out end);
		return end;
	}
	public override void ParseFromSourceWayCalc(CyviNix.SyveVio.WayPointList ways)
		{ParseGroupByItem(ways);}
	public override CyviNix.SyveVio.SQLFromSource ParseFromSource()
	{
		CyviNix.SyveVio.SQLFromSource end;
		ParseFromSource7( out end);
		return end;
	}
	public override void ParseIdentifierWayCalc(CyviNix.SyveVio.WayPointList ways)
		{ParseWayPointAtom(ways);}
	/// <summary>
	/// This overload takes no parameters, so it does not clash with the ParseIdentifier(out) rule
	/// it calls.
	/// </summary>
	public override CyviNix.SyveVio.AstTokenIdentifier ParseIdentifier()
	{
		CyviNix.SyveVio.AstTokenIdentifier end;
		ParseIdentifier( out end);
		return end;
	}
}
}
