/*
 * Builds SQL data-type nodes by reading numeric choices from GetWayNode().Data, calling Get()
 * between them, and appending keywords, symbols and numbers to an AstNodeWithList. SQLType is the
 * entry point: a user type goes to ParseUserType, and a standard type is split into five families.
 * The last family calls ParseKeywordWithSize, ParsePrecisionType and ParseSizedType, which all
 * write into the same list. ParseQualifiedTypeName and SkipTypeModifier read one choice each. The
 * overrides at the end pair each WayCalc method, which forwards a WayPointList, with a parse
 * method that returns the node filled through an out parameter.
 */
using System;

using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{

internal partial class UniversalExpressionParser : BaseParser
{

	/// <summary>
	/// Choice 0 hands off to ParseUserType and choice 1 builds a standard type. st is assigned
	/// before any token is read, so every keyword added later through _stl ends up in the node the
	/// caller receives, because _stl is that node's Tokens list.
	/// </summary>
	public void SQLType(out SQLType st)

	{

		switch (GetWayNode().Data)

		{

			case 0:

				{

					ParseUserType(out st);

					return;

				}

			case 1:

				{

					SQLTypeStandard _st = new SQLTypeStandard(SQLContext);

					AstNodeWithList _stl = new AstNodeWithList(SQLContext);

					_st.Tokens = _stl;

					st = _st;

					// A second choice selects the family: 0 is a single fixed form, 1 to 3 are a
					// keyword with optional suffixes, and 4 is a compound form built partly by
					// helper methods.
					switch (GetWayNode().Data)

					{

						case 0:

							{

								switch (GetWayNode().Data)

								{

									// Cases 0 to 5 each consume their tokens, record keywords and
									// return at once, so this family never gets the size suffix
									// the other families allow.
									case 0:

										{

											Get();

											_stl.AddKeyword(StringResolver.Decode("", 58498));

											return;

										}

									case 1:

										{

											Get();

											_stl.AddKeyword(StringResolver.Decode("", 63142));

											return;

										}

									case 2:

										{

											Get();

											_stl.AddKeyword(StringResolver.Decode("", 58643));

											return;

										}

									case 3:

										{

											Get();

											_stl.AddKeyword(StringResolver.Decode("", 62828));

											return;

										}

									case 4:

										{

											// This is the only case in its group that reads two
											// tokens, and it records two keywords. The second one
											// passes true, as every other trailing keyword in this
											// file does.
											Get();

											Get();

											_stl.AddKeyword(StringResolver.Decode("", 59944));

											_stl.AddKeyword(StringResolver.Decode("", 61008), true);

											return;

										}

									case 5:

										{

											Get();

											_stl.AddKeyword(StringResolver.Decode("", 58390));

											return;

										}

									// Any choice outside 0 to 5 throws. Every default branch in
									// the file throws the same message id, 61205.
									default:

										{

											throw new Exception(StringResolver.Decode("", 61205));

										}

								}

							}

						case 1:

							{

								switch (GetWayNode().Data)

								{

									case 0:

										{

											// This leading keyword is optional. Choice 1 consumes
											// a token and adds the keyword followed by a space,
											// and any other value adds nothing and reads no token.
											if (GetWayNode().Data == 1)

											{

												Get();

												_stl.AddKeyword(StringResolver.Decode("", 62864));

												_stl.AddSpace();

											}

											switch (GetWayNode().Data)

											{

												case 0:

													{

														Get();

														_stl.AddKeyword(StringResolver.Decode("", 60780));

														break;

													}

												case 1:

													{

														Get();

														_stl.AddKeyword(StringResolver.Decode("", 60737));

														break;

													}

												default:

													{

														throw new Exception(StringResolver.Decode("", 61205));

													}

											}

											// This optional trailing keyword is flagged true. It
											// is checked only after the inner switch has recorded
											// its keyword, so the order in the list is leading,
											// main, then trailing.
											if (GetWayNode().Data == 1)

											{

												Get();

												_stl.AddKeyword(StringResolver.Decode("", 62806), true);

											}

											break;

										}

									case 1:

										{

											Get();

											_stl.AddKeyword(StringResolver.Decode("", 62431));

											break;

										}

									case 2:

										{

											Get();

											_stl.AddKeyword(StringResolver.Decode("", 59098));

											if (GetWayNode().Data == 1)

											{

												Get();

												_stl.AddKeyword(StringResolver.Decode("", 62806), true);

											}

											break;

										}

									case 3:

										{

											Get();

											_stl.AddKeyword(StringResolver.Decode("", 60324));

											if (GetWayNode().Data == 1)

											{

												Get();

												_stl.AddKeyword(StringResolver.Decode("", 62806), true);

											}

											break;

										}

									case 4:

										{

											Get();

											_stl.AddKeyword(StringResolver.Decode("", 62212));

											break;

										}

									default:

										{

											throw new Exception(StringResolver.Decode("", 61205));

										}

								}

								// This is the optional size suffix. Two Get() calls come before
								// AddNumber reads currentToken.Text2, and the list gains a symbol,
								// the number text and a closing symbol. A third Get() follows the
								// closing symbol.
								if (GetWayNode().Data == 1)

								{

									Get();

									Get();

									_stl.AddSymbol(StringResolver.Decode("", 60557));

									_stl.AddNumber(currentToken.Text2);

									_stl.AddSymbol(StringResolver.Decode("", 60589));

									Get();

								}

								return;

							}

						case 2:

							{

								switch (GetWayNode().Data)

								{

									case 0:

										{

											Get();

											_stl.AddKeyword(StringResolver.Decode("", 59007));

											break;

										}

									case 1:

										{

											Get();

											_stl.AddKeyword(StringResolver.Decode("", 60745));

											break;

										}

									case 2:

										{

											Get();

											_stl.AddKeyword(StringResolver.Decode("", 58936));

											break;

										}

									default:

										{

											throw new Exception(StringResolver.Decode("", 61205));

										}

								}

								if (GetWayNode().Data == 1)

								{

									Get();

									Get();

									_stl.AddSymbol(StringResolver.Decode("", 60557));

									_stl.AddNumber(currentToken.Text2);

									// The second number is optional. With it, the list reads
									// symbol, number, symbol 58699, number, closing symbol;
									// without it, the 58699 symbol and second number are left out.
									if (GetWayNode().Data == 1)

									{

										Get();

										Get();

										_stl.AddSymbol(StringResolver.Decode("", 58699));

										_stl.AddNumber(currentToken.Text2);

									}

									_stl.AddSymbol(StringResolver.Decode("", 60589));

									Get();

								}

								return;

							}

						case 3:

							{

								switch (GetWayNode().Data)

								{

									case 0:

										{

											Get();

											_stl.AddKeyword(StringResolver.Decode("", 58706));

											break;

										}

									case 1:

										{

											Get();

											_stl.AddKeyword(StringResolver.Decode("", 57682));

											break;

										}

									default:

										{

											throw new Exception(StringResolver.Decode("", 61205));

										}

								}

								if (GetWayNode().Data == 1)

								{

									Get();

									Get();

									_stl.AddSymbol(StringResolver.Decode("", 60557));

									_stl.AddNumber(currentToken.Text2);

									_stl.AddSymbol(StringResolver.Decode("", 60589));

									Get();

								}

								// This three-keyword tail, all flagged true, is checked after the
								// size suffix and apart from it, so it can appear with or without
								// a size.
								if (GetWayNode().Data == 1)

								{

									Get();

									Get();

									Get();

									_stl.AddKeyword(StringResolver.Decode("", 62564), true);

									_stl.AddKeyword(StringResolver.Decode("", 58706), true);

									_stl.AddKeyword(StringResolver.Decode("", 60514), true);

								}

								return;

							}

						case 4:

							{

								// This keyword and space are always recorded first. Choice 1 then
								// defers to ParsePrecisionType, and choice 0 builds a keyword with
								// size, another keyword and a sized type.
								Get();

								_stl.AddKeyword(StringResolver.Decode("", 59993));

								_stl.AddSpace();

								switch (GetWayNode().Data)

								{

									case 1:

										{

											ParsePrecisionType(_stl);

											return;

										}

									case 0:

										{

											ParseKeywordWithSize(_stl);

											// A token is consumed here with no text of its own
											// recorded. Instead, the keyword flagged true is
											// added, with a space on each side, before
											// ParseSizedType runs.
											Get();

											_stl.AddSpace();

											_stl.AddKeyword(StringResolver.Decode("", 57884), true);

											_stl.AddSpace();

											ParseSizedType(_stl);

											return;

										}

									default:

										{

											throw new Exception(StringResolver.Decode("", 61205));

										}

								}

							}

						default:

							{

								throw new Exception(StringResolver.Decode("", 61205));

							}

					}

				}

			default:

				{

					throw new Exception(StringResolver.Decode("", 61205));

				}

		}

	}

	/// <summary>
	/// Appends the keyword from ParseKeyword, then an optional suffix made of a symbol, the number
	/// text and a symbol. The suffix is read in the same Get()/Text2 order as the suffixes in
	/// SQLType.
	/// </summary>
	public void ParseKeywordWithSize(AstNodeWithList qa)
	{

		AstTokenKeyword keyword;

		ParseKeyword(out keyword);

		qa.Add(keyword);

		if (GetWayNode().Data == 1)
		{

			Get();

			Get();

			qa.AddSymbol(StringResolver.Decode("", 60557));

			qa.AddNumber(currentToken.Text2);

			qa.AddSymbol(StringResolver.Decode("", 60589));

			Get();

		}

	}

	/// <summary>
	/// Choice 0 adds a keyword from ParseKeyword with no size. Choice 1 consumes a token, adds the
	/// 62680 keyword and allows the optional size suffix.
	/// </summary>
	public void ParseSizedType(AstNodeWithList qa)
	{

		AstTokenKeyword keyword;

		switch (GetWayNode().Data)

		{

			case 0:

				{

					ParseKeyword(out keyword);

					qa.Add(keyword);

					return;

				}

			case 1:

				{

					Get();

					qa.AddKeyword(StringResolver.Decode("", 62680));

					if (GetWayNode().Data == 1)

					{

						Get();

						Get();

						qa.AddSymbol(StringResolver.Decode("", 60557));

						qa.AddNumber(currentToken.Text2);

						qa.AddSymbol(StringResolver.Decode("", 60589));

						Get();

					}

					return;

				}

			default:

				{

					throw new Exception(StringResolver.Decode("", 61205));

				}

		}

	}

	/// <summary>
	/// Works like ParseSizedType, but the keyword from ParseKeyword may also take a size. The 62680
	/// keyword may take one number or two.
	/// </summary>
	public void ParsePrecisionType(AstNodeWithList qa)
	{

		AstTokenKeyword keyword;

		switch (GetWayNode().Data)

		{

			case 0:

				{

					ParseKeyword(out keyword);

					qa.Add(keyword);

					if (GetWayNode().Data == 1)

					{

						Get();

						Get();

						qa.AddSymbol(StringResolver.Decode("", 60557));

						qa.AddNumber(currentToken.Text2);

						qa.AddSymbol(StringResolver.Decode("", 60589));

						Get();

					}

					return;

				}

			case 1:

				{

					Get();

					qa.AddKeyword(StringResolver.Decode("", 62680));

					if (GetWayNode().Data == 1)

					{

						Get();

						Get();

						qa.AddSymbol(StringResolver.Decode("", 60557));

						qa.AddNumber(currentToken.Text2);

						// The second number is optional. With both numbers the list gets symbol,
						// number, symbol 58699, number, then the closing symbol, and the final
						// Get() runs in either case.
						if (GetWayNode().Data == 1)

						{

							Get();

							Get();

							qa.AddSymbol(StringResolver.Decode("", 58699));

							qa.AddNumber(currentToken.Text2);

						}

						qa.AddSymbol(StringResolver.Decode("", 60589));

						Get();

					}

					return;

				}

			default:

				{

					throw new Exception(StringResolver.Decode("", 61205));

				}

		}

	}

	/// <summary>
	/// qn is created before the switch, so it is assigned even when the default throws. Each of the
	/// 25 choices, 0 to 24, consumes one token and adds exactly one builtin name.
	/// </summary>
	public void ParseQualifiedTypeName(out SQLQualifiedName qn)
	{

		qn = new SQLQualifiedName(SQLContext);

		switch (GetWayNode().Data)

		{

			case 0:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 61652));

					return;

				}

			case 1:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 60326));

					return;

				}

			case 2:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 59914));

					return;

				}

			case 3:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 59974));

					return;

				}

			case 4:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 58129));

					return;

				}

			case 5:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 62848));

					return;

				}

			case 6:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 62661));

					return;

				}

			case 7:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 59847));

					return;

				}

			case 8:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 60592));

					return;

				}

			case 9:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 62375));

					return;

				}

			case 10:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 59616));

					return;

				}

			case 11:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 62910));

					return;

				}

			case 12:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 62578));

					return;

				}

			case 13:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 57398));

					return;

				}

			case 14:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 61951));

					return;

				}

			case 15:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 61389));

					return;

				}

			case 16:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 61577));

					return;

				}

			case 17:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 63002));

					return;

				}

			case 18:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 60986));

					return;

				}

			case 19:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 63523));

					return;

				}

			case 20:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 59328));

					return;

				}

			case 21:

				{

					Get();

					// Choice 21 adds the same resolved id, 62680, that the sized and precision
					// helpers record as a keyword.
					qn.AddBuiltin(StringResolver.Decode("", 62680));

					return;

				}

			case 22:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 61161));

					return;

				}

			case 23:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 58524));

					return;

				}

			case 24:

				{

					Get();

					qn.AddBuiltin(StringResolver.Decode("", 63516));

					return;

				}

			default:

				{

					throw new Exception(StringResolver.Decode("", 61205));

				}

		}

	}

	/// <summary>
	/// All seven valid choices, 0 to 6, act the same way: they consume one token and record
	/// nothing. Only a choice outside that range differs, by throwing.
	/// </summary>
	public void SkipTypeModifier()
	{

		switch (GetWayNode().Data)

		{

			case 0:

				{

					Get();

					return;

				}

			case 1:

				{

					Get();

					return;

				}

			case 2:

				{

					Get();

					return;

				}

			case 3:

				{

					Get();

					return;

				}

			case 4:

				{

					Get();

					return;

				}

			case 5:

				{

					Get();

					return;

				}

			case 6:

				{

					Get();

					return;

				}

			default:

				{

					throw new Exception(StringResolver.Decode("", 61205));

				}

		}

	}

	/// <summary>
	/// Each WayCalc override forwards its WayPointList unchanged to a single method and returns
	/// nothing.
	/// </summary>
	public override void ParseSelectWayCalc(WayPointList ways)
	{

		ParseUnionList(ways);

	}

	/// <summary>
	/// Each parse override declares a local, lets the called method assign it through out, and
	/// returns it unchanged.
	/// </summary>
	public override SQLSelectStatement ParseSelect()
	{
		SQLSelectStatement ss;

		ParseSelectStatementBody(out ss);

		return ss;
	}

	public override void ParseSubQueryWayCalc(WayPointList ways)
	{

		ParseIntersectTerm(ways);

	}

	public override SQLSubSelectStatement ParseSubQuery()
	{
		SQLSubSelectStatement ss;

		ParseSubSelectStatement(out ss);

		return ss;
	}

	public override void ParseObjectNameWayCalc(WayPointList ways)
	{

		ParseComparison(ways);

	}

	public override SQLDatabaseObject ParseObjectName()
	{
		SQLDatabaseObject ss;

		ParseDatabaseObject(out ss);

		return ss;
	}

	public override void ParseExpressionWayCalc(WayPointList ways)
	{

		ParseTableReference(ways);

	}

	/// <summary>
	/// ParseExpression and ParseLogicalExpression both return SQLExpressionItem, but they fill it
	/// through different methods: ParseExpressionItem here and ParseOrExpression below.
	/// </summary>
	public override SQLExpressionItem ParseExpression()
	{
		SQLExpressionItem ei;

		ParseExpressionItem(out ei);

		return ei;
	}

	public override void ParseSelectItemWayCalc(WayPointList ways)
	{

		ParseCondition(ways);

	}

	public override SQLSelectItem ParseSelectItem()
	{
		SQLSelectItem ss;

		ParseSelectItem3(out ss);

		return ss;
	}

	public override void ParseLogicalExpressionWayCalc(WayPointList ways)
	{

		ParseTableSource(ways);

	}

	public override SQLExpressionItem ParseLogicalExpression()
	{
		SQLExpressionItem ei;

		ParseOrExpression(out ei);

		return ei;
	}

	public override void ParseFromSourceWayCalc(WayPointList ways)
	{

		ParseTerm(ways);

	}

	public override SQLFromSource ParseFromSource()
	{
		SQLFromSource ss;

		ParseFromSource3(out ss);

		return ss;
	}

	/// <summary>
	/// The identifier pair ends the list of overrides. Its WayCalc forwards to ParseCastOperand,
	/// and ParseIdentifier returns whatever ParseIdentifier3 assigns.
	/// </summary>
	public override void ParseIdentifierWayCalc(WayPointList ways)
	{

		ParseCastOperand(ways);
	}

	public override AstTokenIdentifier ParseIdentifier()
	{
		AstTokenIdentifier ss;

		ParseIdentifier3(out ss);

		return ss;
	}

}
}
