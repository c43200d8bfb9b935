/*
 * Recursive-descent routines that turn parenthesized lists, predicates and type keywords into node
 * lists. Each reads GetWayNode().Data to pick a branch, pairs calls to base.Get with the fixed
 * tokens it emits, and appends keywords, symbols, spaces and parsed subexpressions to an
 * AstNodeWithList in parse order. Most predicate routines return that list as the Items of a new
 * SQLExpressionNodeList through the out parameter. Elements come from ParseExpression4,
 * ParseSubSelectStatement and ParseQualifiedName4, and nested lists recurse through
 * ParseNestedExpressionList. Branch numbers are local to each method, so one Data value selects
 * different forms in different routines. Any value a routine does not list throws an Exception
 * with message id 63448.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class QueryParser2: BaseParser
{

/// <summary>
/// Result is an SQLExpressionNodeList whose Items is nodeList, so everything appended below is
/// reached through result. Branch 0 reads an element list and branch 1 a sub-select, both after
/// keyword 63178.
/// </summary>
public void ParseParenthesizedList(out SQLExpressionItem result) {
	var nodeList = new AstNodeWithList(base.SQLContext);
	result = new SQLExpressionNodeList(base.SQLContext);
	var expressionList = (SQLExpressionNodeList)result;
	expressionList.Items = nodeList;
	base.Get();
	nodeList.Keyword(ResourceStrings.GetInternedString("", 63178));
	SQLExpressionItem expression;
	AstNodeWithList nestedList;
	switch (base.GetWayNode().Data) {
		// Element list form: opened with symbol 62689 and closed with 57898, the same pair
		// ParseNestedExpressionList emits, so nested elements get the same delimiters as this
		// outer list.
		case 0: {
			base.Get();
			nodeList.Symbol(ResourceStrings.GetInternedString("", 62689));
			// Each element is either one expression (0) or a nested list (1), and the nested list
			// can itself contain nested lists to any depth.
			switch (base.GetWayNode().Data) {
				case 0: {
					ParseExpression4(out expression);
					nodeList.Node(expression);
					break;
				}
				case 1: {
					ParseNestedExpressionList(out nestedList);
					nodeList.Node(nestedList);
					break;
				}
				default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
			}
			// Branch value 1 continues the list, and each further element is preceded by separator
			// 62373 and a space. Three elements give e1, sep, space, e2, sep, space, e3. Any other
			// value ends the loop, and the closing Get follows.
			while (base.GetWayNode().Data == 1) {
				base.Get();
				nodeList.Symbol(ResourceStrings.GetInternedString("", 62373)).Space();
				switch (base.GetWayNode().Data) {
					case 0: {
						ParseExpression4(out expression);
						nodeList.Node(expression);
						break;
					}
					case 1: {
						ParseNestedExpressionList(out nestedList);
						nodeList.Node(nestedList);
						break;
					}
					default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
				}
			}
			base.Get();
			nodeList.Symbol(ResourceStrings.GetInternedString("", 57898));
			return;
		}
		// Sub-select form: the open symbol, the select and the close symbol are appended together
		// only after the final Get. If ParseSubSelectStatement throws, the list holds only keyword
		// 63178.
		case 1: {
			base.Get();
			SQLSubSelectStatement subSelect;
			ParseSubSelectStatement(out subSelect);
			base.Get();
			nodeList.Symbol(ResourceStrings.GetInternedString("", 57973)).Node(subSelect).Symbol(ResourceStrings.GetInternedString("", 62372));
			return;
		}
		default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
	}
}

/// <summary>
/// All three shapes share keyword 61511 and the delimiter pair 57973/62372. Branch 0 is empty,
/// branch 1 holds one expression and branch 2 holds a separated list.
/// </summary>
public void ParseInPredicate2(out SQLExpressionItem result) {
	var expressionList = new SQLExpressionNodeList(base.SQLContext);
	var nodeList = new AstNodeWithList(base.SQLContext);
	expressionList.Items = nodeList;
	result = expressionList;
	SQLExpressionItem expression;
	switch (base.GetWayNode().Data) {
		case 0: {
			// Three Gets run with no parsing between them, and the nodes are appended afterward:
			// keyword, open and close with no element.
			base.Get();
			base.Get();
			base.Get();
			nodeList.Keyword(ResourceStrings.GetInternedString("", 61511)).Symbol(ResourceStrings.GetInternedString("", 57973)).Symbol(ResourceStrings.GetInternedString("", 62372));
			return;
		}
		case 1: {
			base.Get();
			base.Get();
			ParseExpression4(out expression);
			base.Get();
			nodeList.Keyword(ResourceStrings.GetInternedString("", 61511)).Symbol(ResourceStrings.GetInternedString("", 57973)).Add(expression);
			nodeList.Symbol(ResourceStrings.GetInternedString("", 62372));
			return;
		}
		case 2: {
			// With a single expression this branch yields the same node sequence as branch 1. Each
			// further expression, read while the branch value stays 1, is preceded by separator
			// 62373 and a space.
			base.Get();
			nodeList.Keyword(ResourceStrings.GetInternedString("", 61511));
			base.Get();
			ParseExpression4(out expression);
			nodeList.Symbol(ResourceStrings.GetInternedString("", 57973)).Add(expression);
			while (base.GetWayNode().Data == 1) {
				base.Get();
				ParseExpression4(out expression);
				nodeList.Symbol(ResourceStrings.GetInternedString("", 62373)).Space().Add(expression);
			}
			base.Get();
			nodeList.Symbol(ResourceStrings.GetInternedString("", 62372));
			return;
		}
		default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
	}
}

public void ParseBetweenPredicate(out SQLExpressionItem result) {
	base.Get();
	base.Get();
	var expressionList = new SQLExpressionNodeList(base.SQLContext);
	result = expressionList;
	var nodeList = new AstNodeWithList(base.SQLContext);
	expressionList.Items = nodeList;
	nodeList.AddBuiltin(ResourceStrings.GetInternedString("", 61888));
	nodeList.AddSymbol(ResourceStrings.GetInternedString("", 57973));
	// Both bounds are parsed, with one Get between them, before either is appended. The final
	// order is builtin 61888, open 57973, lower, space, keyword 58368, space, upper, close 62372.
	SQLExpressionItem lowerBound;
	ParseExpression4(out lowerBound);
	base.Get();
	SQLExpressionItem upperBound;
	ParseExpression4(out upperBound);
	nodeList.Add(lowerBound);
	nodeList.AddSpace();
	nodeList.AddKeyword(ResourceStrings.GetInternedString("", 58368));
	nodeList.AddSpace();
	nodeList.Add(upperBound);
	base.Get();
	nodeList.AddSymbol(ResourceStrings.GetInternedString("", 62372));
}

/// <summary>
/// Builds a bare AstNodeWithList with no SQLExpressionNodeList wrapper, so it can be appended as a
/// node inside another list. The body matches branch 0 of ParseParenthesizedList and calls itself
/// for deeper levels, bounded only by the call stack.
/// </summary>
public void ParseNestedExpressionList(out AstNodeWithList result) {
	result = new AstNodeWithList(base.SQLContext);
	base.Get();
	result.Symbol(ResourceStrings.GetInternedString("", 62689));
	SQLExpressionItem expression;
	AstNodeWithList nestedList;
	switch (base.GetWayNode().Data) {
		case 0: {
			ParseExpression4(out expression);
			result.Node(expression);
			break;
		}
		case 1: {
			ParseNestedExpressionList(out nestedList);
			result.Node(nestedList);
			break;
		}
		default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
	}
	while (base.GetWayNode().Data == 1) {
		base.Get();
		result.Symbol(ResourceStrings.GetInternedString("", 62373)).Space();
		switch (base.GetWayNode().Data) {
			case 0: {
				ParseExpression4(out expression);
				result.Node(expression);
				break;
			}
			case 1: {
				ParseNestedExpressionList(out nestedList);
				result.Node(nestedList);
				break;
			}
			default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}
	base.Get();
	result.Symbol(ResourceStrings.GetInternedString("", 57898));
}

/// <summary>
/// Produces builtin 61957, open 57973, type keyword, space, keyword 60356, space, expression, close
/// 62372. Every fixed part here uses the overloads taking false and 2, and each space uses
/// AddSpace(2).
/// </summary>
public void ParseLikePredicate(out SQLExpressionItem result) {
	var nodeList = new AstNodeWithList(base.SQLContext);
	result = new SQLExpressionNodeList(base.SQLContext);
	var expressionList = (SQLExpressionNodeList)result;
	expressionList.Items = nodeList;
	base.Get();
	nodeList.AddBuiltin(ResourceStrings.GetInternedString("", 61957), false, 2);
	base.Get();
	nodeList.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
	AstTokenKeyword typeKeyword;
	// ParseTypeKeyword calls Get itself on every accepted branch or through its delegates, so no
	// Get is made here before it.
	ParseTypeKeyword(out typeKeyword);
	nodeList.Add(typeKeyword);
	nodeList.AddSpace(2);
	base.Get();
	nodeList.AddKeyword(ResourceStrings.GetInternedString("", 60356), false, 2);
	nodeList.AddSpace(2);
	SQLExpressionItem expression;
	ParseExpression4(out expression);
	nodeList.Add(expression);
	base.Get();
	nodeList.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
}

/// <summary>
/// Only the leading builtin varies, chosen from four fixed strings by branches 0 to 3. The open
/// symbol, one expression and the close symbol follow in every case.
/// </summary>
public void ParseQuantifiedPredicate(out SQLExpressionItem result) {
	var nodeList = new AstNodeWithList(base.SQLContext);
	result = new SQLExpressionNodeList(base.SQLContext);
	var expressionList = (SQLExpressionNodeList)result;
	expressionList.Items = nodeList;
	switch (base.GetWayNode().Data) {
		case 0: {
			base.Get();
			nodeList.AddBuiltin(ResourceStrings.GetInternedString("", 58601), false, 2);
			break;
		}
		case 1: {
			base.Get();
			nodeList.AddBuiltin(ResourceStrings.GetInternedString("", 60712), false, 2);
			break;
		}
		case 2: {
			base.Get();
			nodeList.AddBuiltin(ResourceStrings.GetInternedString("", 58113), false, 2);
			break;
		}
		case 3: {
			base.Get();
			nodeList.AddBuiltin(ResourceStrings.GetInternedString("", 62730), false, 2);
			break;
		}
		default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
	}
	base.Get();
	nodeList.AddSymbol(ResourceStrings.GetInternedString("", 57973), false, 2);
	SQLExpressionItem expression;
	ParseExpression4(out expression);
	nodeList.Add(expression);
	base.Get();
	nodeList.AddSymbol(ResourceStrings.GetInternedString("", 62372), false, 2);
}

/// <summary>
/// Every accepted path yields exactly one AstTokenKeyword. Branches 0 and 1 delegate, and branches
/// 2 to 12 each call Get once and build a keyword from a fixed string. For example, Data 0 here and
/// then 0 in ParseCharTypeKeyword reaches ParseTimeKeyword, with each level reading GetWayNode
/// afresh.
/// </summary>
public void ParseTypeKeyword(out AstTokenKeyword result) {
	switch (base.GetWayNode().Data) {
		case 0: {
			ParseCharTypeKeyword(out result);
			return;
		}
		case 1: {
			ParseNationalKeyword(out result);
			return;
		}
		case 2: {
			base.Get();
			result = new AstTokenKeyword(base.SQLContext, ResourceStrings.GetInternedString("", 63035));
			return;
		}
		case 3: {
			base.Get();
			result = new AstTokenKeyword(base.SQLContext, ResourceStrings.GetInternedString("", 60467));
			return;
		}
		case 4: {
			base.Get();
			result = new AstTokenKeyword(base.SQLContext, ResourceStrings.GetInternedString("", 59068));
			return;
		}
		case 5: {
			base.Get();
			result = new AstTokenKeyword(base.SQLContext, ResourceStrings.GetInternedString("", 63168));
			return;
		}
		case 6: {
			base.Get();
			result = new AstTokenKeyword(base.SQLContext, ResourceStrings.GetInternedString("", 58739));
			return;
		}
		case 7: {
			base.Get();
			result = new AstTokenKeyword(base.SQLContext, ResourceStrings.GetInternedString("", 57662));
			return;
		}
		case 8: {
			base.Get();
			result = new AstTokenKeyword(base.SQLContext, ResourceStrings.GetInternedString("", 59379));
			return;
		}
		case 9: {
			base.Get();
			result = new AstTokenKeyword(base.SQLContext, ResourceStrings.GetInternedString("", 59178));
			return;
		}
		case 10: {
			base.Get();
			result = new AstTokenKeyword(base.SQLContext, ResourceStrings.GetInternedString("", 63515));
			return;
		}
		case 11: {
			base.Get();
			result = new AstTokenKeyword(base.SQLContext, ResourceStrings.GetInternedString("", 60491));
			return;
		}
		case 12: {
			base.Get();
			result = new AstTokenKeyword(base.SQLContext, ResourceStrings.GetInternedString("", 62360));
			return;
		}
		default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
	}
}

/// <summary>
/// Branch 0 delegates to ParseTimeKeyword, and branches 1 to 3 call Get once and return a keyword
/// with fixed text.
/// </summary>
public void ParseCharTypeKeyword(out AstTokenKeyword result) {
	switch (base.GetWayNode().Data) {
		case 0: {
			ParseTimeKeyword(out result);
			return;
		}
		case 1: {
			base.Get();
			result = new AstTokenKeyword(base.SQLContext, ResourceStrings.GetInternedString("", 61507));
			return;
		}
		case 2: {
			base.Get();
			result = new AstTokenKeyword(base.SQLContext, ResourceStrings.GetInternedString("", 61657));
			return;
		}
		case 3: {
			base.Get();
			result = new AstTokenKeyword(base.SQLContext, ResourceStrings.GetInternedString("", 61213));
			return;
		}
		default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
	}
}

/// <summary>
/// Only branch values 0 and 1 are accepted, and any other value throws the same Exception as the
/// switch defaults elsewhere.
/// </summary>
public void ParseNationalKeyword(out AstTokenKeyword result) {
	int wayValue = base.GetWayNode().Data;
	if (wayValue == 0) {
		base.Get();
		result = new AstTokenKeyword(base.SQLContext, ResourceStrings.GetInternedString("", 59484));
		return;
	}
	if (wayValue == 1) {
		base.Get();
		result = new AstTokenKeyword(base.SQLContext, ResourceStrings.GetInternedString("", 62912));
		return;
	}
	throw new Exception(ResourceStrings.GetInternedString("", 63448));
}

/// <summary>
/// Five accepted branch values, each calling Get once and returning a keyword with fixed text.
/// </summary>
public void ParseTimeKeyword(out AstTokenKeyword result) {
	switch (base.GetWayNode().Data) {
		case 0: {
			base.Get();
			result = new AstTokenKeyword(base.SQLContext, ResourceStrings.GetInternedString("", 61756));
			return;
		}
		case 1: {
			base.Get();
			result = new AstTokenKeyword(base.SQLContext, ResourceStrings.GetInternedString("", 60540));
			return;
		}
		case 2: {
			base.Get();
			result = new AstTokenKeyword(base.SQLContext, ResourceStrings.GetInternedString("", 59786));
			return;
		}
		case 3: {
			base.Get();
			result = new AstTokenKeyword(base.SQLContext, ResourceStrings.GetInternedString("", 59629));
			return;
		}
		case 4: {
			base.Get();
			result = new AstTokenKeyword(base.SQLContext, ResourceStrings.GetInternedString("", 62594));
			return;
		}
		default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
	}
}

/// <summary>
/// TypeName is passed as an out argument, which C# allows only for a variable or field and not a
/// property, so ParseQualifiedName4 writes straight into the new SQLTypeUser's field.
/// </summary>
public void ParseUserType(out SQLType result) {
	result = new SQLTypeUser(base.SQLContext);
	ParseQualifiedName4(out ((SQLTypeUser)result).TypeName);
}

/// <summary>
/// Fills result with one builtin entry chosen from three fixed strings; no further name parts are
/// read here.
/// </summary>
public void ParseQualifiedName(out SQLQualifiedName result) {
	result = new SQLQualifiedName(base.SQLContext);
	switch (base.GetWayNode().Data) {
		case 0: {
			base.Get();
			result.AddBuiltin(ResourceStrings.GetInternedString("", 60194));
			return;
		}
		case 1: {
			base.Get();
			result.AddBuiltin(ResourceStrings.GetInternedString("", 60503));
			return;
		}
		case 2: {
			base.Get();
			result.AddBuiltin(ResourceStrings.GetInternedString("", 60491));
			return;
		}
		default: throw new Exception(ResourceStrings.GetInternedString("", 63448));
	}
}

/// <summary>
/// Accepts any branch value from 0 through 88 inclusive and calls Get once. For example, 88 passes,
/// while 89 or -1 throws before Get is called.
/// </summary>
public void ConsumeKeyword() {
	int wayValue = base.GetWayNode().Data;
	if (wayValue < 0 || wayValue > 88) {
		throw new Exception(ResourceStrings.GetInternedString("", 63448));
	}
	base.Get();
}

/// <summary>
/// Branch 0 builds a plain string and branch 1 a unicode string, each from CurrentToken.val read
/// right after Get.
/// </summary>
public void ParseStringLiteral(out AstTokenString result) {
	int wayValue = base.GetWayNode().Data;
	if (wayValue == 0) {
		base.Get();
		result = new AstTokenString(base.SQLContext, CurrentToken.val);
		return;
	}
	if (wayValue == 1) {
		base.Get();
		var unicodeString = new AstTokenUnicodeString(base.SQLContext, CurrentToken.val);
		// Result is assigned before the optional part, so setting UEscape below changes the object
		// already handed back.
		result = unicodeString;
		// A following branch value 1 adds the escape: two Gets, then UEscape is built from
		// CurrentToken.val after the second. Any other value leaves UEscape unset.
		if (base.GetWayNode().Data == 1) {
			base.Get();
			base.Get();
			unicodeString.UEscape = new AstTokenString(base.SQLContext, CurrentToken.val);
		}
		return;
	}
	throw new Exception(ResourceStrings.GetInternedString("", 63448));
}
}
}
