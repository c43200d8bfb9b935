internal partial class WayPointParser : CyviNix.SyveVio.BaseParser
{
	/// <summary>
	/// Node kinds 0 to 5 are keyword kinds: ParseQualifiedName2 reads this array at the kind
	/// itself, and its length is where builtin kinds begin.
	/// </summary>
	private static readonly int[] QualifiedNameKeywordIds =
	{
		58783, 59865, 58567, 61817, 59860, 61114
	};

	/// <summary>
	/// A builtin kind k is read here at position k minus the keyword count, so the entry order must
	/// follow the way-node kind order. For example, kind 6 gives the first entry and kind 10 gives
	/// the fifth.
	/// </summary>
	private static readonly int[] QualifiedNameBuiltinIds =
	{
		62910, 60745, 63548, 62737, 59601, 62528, 60616, 62051, 62064, 63393,
		62314, 60508, 60101, 59370, 58337, 61842, 59556, 59739, 61700, 62479,
		62036, 62933, 58390, 63248, 63582, 62424, 60637, 60021, 57976, 61577,
		59756, 57484, 62599, 59279, 57981, 61556, 59564, 60933, 59605, 58509,
		63002, 58327, 60881, 58498, 59318, 58263, 59179, 62502, 59256, 59492,
		58507, 57880, 59746, 60775, 62578, 58660, 60937, 59324, 59532, 59911,
		62199, 59994, 58932, 61406, 63523, 61734, 59328, 59936, 58808, 63371,
		62706, 61057, 63420, 58242, 57839, 60139, 63587, 62915, 57398, 60325,
		59460, 63671, 59979, 59179, 59831, 62680, 58475, 63187, 62227, 61930,
		61330, 63369, 58462, 58126, 58451, 59578, 59930, 59202, 59298, 62853,
		58706, 59048, 60720, 59339, 61267, 62910, 57370, 61141, 62787, 62092,
		59493, 60007, 62916, 61161
	};

/// <summary>
/// Picks how the name is parsed, then picks a form that has no argument list or one that has an
/// optional prefix and arguments. Each choice comes from GetWayNode().Data, and Get() consumes
/// tokens. Any kind that no case matches throws.
/// </summary>
public void ParseAggregateOrFunction(out CyviNix.SyveVio.SQLExpressionItem expression)
{
	CyviNix.SyveVio.SQLQualifiedName name ;
	CyviNix.SyveVio.SQLExpressionList arguments ;
	CyviNix.SyveVio.SQLAggregateParamPrefix prefix = default(CyviNix.SyveVio.SQLAggregateParamPrefix) ;
	CyviNix.SyveVio.SQLExpressionAggregate aggregate ;
	CyviNix.SyveVio.SQLExpressionFunction function ;
	switch(GetWayNode().Data)
	{
	case 0:
		ParseQualifiedName2(out name) ;
		break ;
	case 1:
		ParseQualifiedName(out name) ;
		break ;
	default:
		throw new System.Exception(StringResolver.Decode("", 61205));
	}
	// Consumes the token after the name before the second choice is read.
	Get();
	switch(GetWayNode().Data)
	{
	// Form 0 builds an aggregate that has only its name, leaving Prefix and Params unset.
	case 0:
		Get();
		aggregate = new CyviNix.SyveVio.SQLExpressionAggregate( SQLContext );
		expression = aggregate;
		aggregate.Name = name;
		break ;
	case 1:
		// A prefix token is consumed only when the node allows one. Only kind 1 sets Distinct, and
		// prefix otherwise keeps its default value.
		if( GetWayNode().Data == 1 )
		{
			switch(GetWayNode().Data)
			{
			case 0:
				Get();
				break ;
			case 1:
				Get();
				prefix = CyviNix.SyveVio.SQLAggregateParamPrefix.Distinct;
				break ;
			default:
				throw new System.Exception(StringResolver.Decode("", 61205));
			}
		}
		// Arguments are parsed before the name is classified, so both the aggregate result and the
		// function result get the same list.
		ParseFunctionArguments(out arguments);
		// A name that matches any of the three aggregate categories in SQLContext becomes an
		// aggregate, and any other name becomes a plain function call.
		if( SQLContext.IsNameOfPrefixedAggregate(name) || SQLContext.IsNameOfAggregate(name) || SQLContext.IsNameOfCustomAggregate(name))
		{
			aggregate = new CyviNix.SyveVio.SQLExpressionAggregate( SQLContext );
			expression = aggregate;
			aggregate.Name = name;
			// Name is assigned before AggregateNormalize receives it, so the aggregate's own name
			// object is what gets passed.
			SQLContext.AggregateNormalize(aggregate.Name);
			aggregate.Prefix = prefix;
			aggregate.Params = arguments;
		}
		else
		{
			function = new CyviNix.SyveVio.SQLExpressionFunction( SQLContext );
			expression = function;
			function.Name = name;
			function.Params = arguments;
		}
		break ;
	default:
		throw new System.Exception(StringResolver.Decode("", 61205));
	}
	// Both forms end by consuming one more token, so neither branch may consume it itself.
	Get();
}
public void ParseQualifiedName2(out CyviNix.SyveVio.SQLQualifiedName name)
{
	name = new CyviNix.SyveVio.SQLQualifiedName( SQLContext );
	// Example with six keyword kinds: kind 3 adds the keyword at position 3, kind 10 adds the
	// builtin at position 4, and a negative kind or a kind of 6 plus the builtin count or more
	// throws.
	int kind = GetWayNode().Data;
	int keywordCount = QualifiedNameKeywordIds.Length;
	if( kind >= 0 && kind < keywordCount )
	{
		Get();
		name.AddKeyword(StringResolver.Decode("", QualifiedNameKeywordIds[kind]));
	}
	else if( kind >= keywordCount && kind < keywordCount + QualifiedNameBuiltinIds.Length )
	{
		Get();
		name.AddBuiltin(StringResolver.Decode("", QualifiedNameBuiltinIds[kind - keywordCount]));
	}
	else
	{
		throw new System.Exception(StringResolver.Decode("", 61205));
	}
}
/// <summary>
/// Accepts kinds 0 through 13 inclusive, which is fourteen kinds, and consumes exactly one token.
/// Any other kind throws without consuming anything.
/// </summary>
public void SkipOperatorToken()
{
	int kind = GetWayNode().Data;
	if( kind < 0 || kind > 13 )
	{
		throw new System.Exception(StringResolver.Decode("", 61205));
	}
	Get();
}
/// <summary>
/// Each WayCalc override fills the given WayPointList through one WayPoint routine, and the Parse
/// override that follows returns the node built by its matching out-parameter routine.
/// </summary>
public override  void ParseSelectWayCalc( CyviNix.SyveVio.WayPointList ways)
{
	ParseWayPointRepetition(ways) ;
}
public override  CyviNix.SyveVio.SQLSelectStatement ParseSelect()
{
	CyviNix.SyveVio.SQLSelectStatement statement;
	ParseSelectStatementBody(out statement) ;
	return statement ;
}
public override  void ParseSubQueryWayCalc( CyviNix.SyveVio.WayPointList ways)
{
	ParseWayPointSuffix(ways) ;
}
public override  CyviNix.SyveVio.SQLSubSelectStatement ParseSubQuery()
{
	CyviNix.SyveVio.SQLSubSelectStatement statement;
	ParseSubSelectStatement(out statement) ;
	return statement ;
}
public override  void ParseObjectNameWayCalc( CyviNix.SyveVio.WayPointList ways)
{
	ParseQualifiedWayPoint(ways) ;
}
public override  CyviNix.SyveVio.SQLDatabaseObject ParseObjectName()
{
	CyviNix.SyveVio.SQLDatabaseObject databaseObject;
	ParseDatabaseObject(out databaseObject) ;
	return databaseObject ;
}
public override  void ParseExpressionWayCalc( CyviNix.SyveVio.WayPointList ways)
{
	ParseWayPointTerm(ways) ;
}
public override  CyviNix.SyveVio.SQLExpressionItem ParseExpression()
{
	CyviNix.SyveVio.SQLExpressionItem expression;
	ParseExpression2(out expression) ;
	return expression ;
}
public override  void ParseSelectItemWayCalc( CyviNix.SyveVio.WayPointList ways)
{
	ParseWayPointFragment(ways) ;
}
public override  CyviNix.SyveVio.SQLSelectItem ParseSelectItem()
{
	CyviNix.SyveVio.SQLSelectItem selectItem;
	ParseSelectItem4(out selectItem) ;
	return selectItem ;
}
public override  void ParseLogicalExpressionWayCalc( CyviNix.SyveVio.WayPointList ways)
{
	ParseWayPointOption(ways) ;
}
/// <summary>
/// The logical-expression entry point uses the WHERE-condition routine, so its result follows the
/// rules of that routine.
/// </summary>
public override  CyviNix.SyveVio.SQLExpressionItem ParseLogicalExpression()
{
	CyviNix.SyveVio.SQLExpressionItem condition;
	ParseWhereCondition(out condition) ;
	return condition ;
}
public override  void ParseFromSourceWayCalc( CyviNix.SyveVio.WayPointList ways)
{
	ParseWayPointAtom(ways) ;
}
public override  CyviNix.SyveVio.SQLFromSource ParseFromSource()
{
	CyviNix.SyveVio.SQLFromSource fromSource;
	ParseFromSource4(out fromSource) ;
	return fromSource ;
}
public override  void ParseIdentifierWayCalc( CyviNix.SyveVio.WayPointList ways)
{
	ParseWayPointLeaf(ways) ;
}
/// <summary>
/// Identifier entry point. Like the other Parse overrides, it only forwards to its routine and
/// returns what that routine writes to the out parameter.
/// </summary>
public override  CyviNix.SyveVio.AstTokenIdentifier ParseIdentifier()
{
	CyviNix.SyveVio.AstTokenIdentifier identifier;
	ParseIdentifier4(out identifier) ;
	return identifier ;
}
}
