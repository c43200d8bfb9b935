/*
 * Parses the sources of a SQL FROM clause, together with the helpers they need for aliases,
 * argument lists, table samples, handler clauses and boolean conditions, into AST nodes built on
 * the shared SQLContext. Every method picks a branch from GetWayNode().Data and calls Get to
 * consume tokens. Where a node needs the consumed text it reads CurrentToken.val after Get.
 * Results leave through out parameters, often straight into fields of a node created just before,
 * so each node must exist before its parts are parsed. ParseJoinedSource calls ParseFromSource and
 * then ParseOrExpression for the join condition, and ParsePredicate reaches back into
 * ParseOrExpression for bracketed conditions. A selector value with no matching branch throws a
 * plain Exception.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser3 : BaseParser 
{
	/// <summary>
	/// Each branch creates its concrete node type first, so that its Extender and fields can be
	/// handed to the nested parsers as out targets.
	/// </summary>
	public void ParseFromSource (out SQLFromSource AST) 
	{
		switch (GetWayNode ().Data) {
			case 0:
				AST = new SQLFromGroup (SQLContext);
				Get ();
				// ParseFromGroup fills the group already stored in AST, hence the cast; the Get
				// calls on either side consume the tokens that enclose the nested group.
				ParseFromGroup ((SQLFromGroup)AST);
				Get ();
				break;

			case 1:
				AST = new SQLFromQuery (SQLContext);
				// The cast throws InvalidCastException unless the new SQLFromQuery carries a
				// DB2SQLFromQueryExtender.
				DB2SQLFromQueryExtender ex = (DB2SQLFromQueryExtender)AST.Extender;

				// The optional prefix stores one of two keyword tokens in Lateral, and a continue
				// handler may follow only after that prefix.
				if (GetWayNode ().Data == 1) 
				{
					switch (GetWayNode ().Data) {
						case 0:
							Get ();
							ex.Lateral = new AstTokenKeyword (SQLContext, ResourceStrings.GetInternedString ("", 60847));
							break;

						case 1:
							Get ();
							ex.Lateral = new AstTokenKeyword (SQLContext, ResourceStrings.GetInternedString ("", 63208));
							break;

						default:
							throw new Exception (ResourceStrings.GetInternedString ("", 63448));
					}
					if (GetWayNode ().Data == 1) {
						ParseHandlerClause (out ex.ContinueHandler);
						Get ();
					}
				}

				Get ();
				// The subquery is parsed between two consumed tokens, and the alias and column
				// list can follow only after the closing one.
				ParseSubSelectStatement (out ((SQLFromQuery)AST).SubQuery);
				Get ();

				if (GetWayNode ().Data == 1) {
					ParseAlias (out AST.Alias);
				}

				// The column name list is checked only after the optional alias, so the order
				// alias-then-columns is fixed.
				if (GetWayNode ().Data == 1) {
					Get ();
					ParseAliasExpressionList (out ((SQLFromQuery)AST).ColumnNamesList);
					Get ();
				}
				break;

			case 2:
				AST = new SQLFromNodeList (SQLContext);
				// Items ends up holding, in order, a symbol, the parsed node list and a second
				// symbol. The symbols are added explicitly because the consumed tokens themselves
				// are not stored.
				AstNodeWithList items = new AstNodeWithList (SQLContext);
				((SQLFromNodeList)AST).Items = items;

				items.AddSymbol (ResourceStrings.GetInternedString ("", 57973));
				Get ();
				AstNodeWithList tmpnode;
				ParseNodeList (out tmpnode);
				Get ();

				items.Add (tmpnode);
				items.AddSymbol (ResourceStrings.GetInternedString ("", 62372));

				if (GetWayNode ().Data == 1) {
					ParseAlias (out AST.Alias);
				}

				if (GetWayNode ().Data == 1) {
					Get ();
					ParseAliasExpressionList (out ((SQLFromNodeList)AST).ColumnNamesList);
					Get ();
				}
				break;

			case 3:
				AST = new SQLFromFunction (SQLContext);

				// Two tokens are consumed before the function name, one between the name and the
				// arguments, and two after the arguments.
				Get ();
				Get ();

				ParseDatabaseObject (out ((SQLFromFunction)AST).Name);
				Get ();
				// Params may come back null when the argument list is empty.
				ParseArgumentList (out ((SQLFromFunction)AST).Params);
				Get ();
				Get ();

				if (GetWayNode ().Data == 1) {
					ParseAlias (out AST.Alias);
				}
				break;

			case 4:
				AST = new SQLFromObject (SQLContext);
				// The extender is fetched before parsing, and because the alias check comes first,
				// a table sample can only follow the optional alias.
				DB2SQLFromObjectExtender objEx = (DB2SQLFromObjectExtender)AST.Extender;

				ParseDatabaseObject (out ((SQLFromObject)AST).Name);

				if (GetWayNode ().Data == 1) {
					ParseAlias (out AST.Alias);
				}

				if (GetWayNode ().Data == 1) {
					ParseTableSample (out objEx.TableSample);
				}
				break;

			case 5:
				AST = new SQLFromObject (SQLContext);

				// Both branches consume one token and record nothing, so this switch only checks
				// which tokens are accepted before the object name.
				switch (GetWayNode ().Data) {
					case 0:
						Get (); 
						break;

					case 1:
						Get (); 
						break;

					default:
						throw new Exception (ResourceStrings.GetInternedString ("", 63448));
				}
				Get ();

				ParseDatabaseObject (out ((SQLFromObject)AST).Name);
				Get ();

				if (GetWayNode ().Data == 1) {
					ParseAlias (out AST.Alias);
				}
				break;

			default:
				throw new Exception (ResourceStrings.GetInternedString ("", 63448));
		}
	}

	/// <summary>
	/// Cases 0 and 1 return early without parsing a join condition. Only the qualified-join case
	/// falls through to consume a token and fill JoinOn via ParseOrExpression.
	/// </summary>
	public void ParseJoinedSource (out SQLFromSource sno) 
	{
		switch (GetWayNode ().Data) {
			case 0:
				Get ();
				ParseFromSource (out sno);
				// A null JoinKind marks a source with no join keyword.
				sno.JoinKind = null;
				return;

			case 1:
				Get ();
				Get ();
				ParseFromSource (out sno);
				sno.JoinKind = new SQLJoinKindCross (SQLContext);
				return;

			case 2:
				// jk is chosen as inner, as left/right/full with an optional Outer flag, or as
				// left/right with the Exception flag. In branch 1 no token is consumed and the
				// join defaults to inner.
				SQLJoinKind jk = null;
				switch (GetWayNode ().Data) {
					case 0:
						switch (GetWayNode ().Data) {
							case 0:
								Get ();
								jk = new SQLJoinKindInner (SQLContext);
								break;

							case 1:
								switch (GetWayNode ().Data) {
									case 0:
										Get ();
										jk = new SQLJoinKindLeft (SQLContext);
										break;

									case 1:
										Get ();
										jk = new SQLJoinKindRight (SQLContext);
										break;

									case 2:
										Get ();
										jk = new SQLJoinKindFull (SQLContext);
										break;

									default:
										throw new Exception (ResourceStrings.GetInternedString ("", 63448));
								}

								if (GetWayNode ().Data == 1) { 
									Get (); 
									((SQLJoinKindOuter)jk).Outer = true;
								}
								break;

							case 2:
								switch (GetWayNode ().Data) {
									case 0:
										Get ();
										jk = new SQLJoinKindLeft (SQLContext);
										break;

									case 1:
										Get ();
										jk = new SQLJoinKindRight (SQLContext);
										break;

									default:
										throw new Exception (ResourceStrings.GetInternedString ("", 63448));
								}
								Get ();
								((SQLJoinKindOuter)jk).Exception = true;
								break;

							default:
								throw new Exception (ResourceStrings.GetInternedString ("", 63448));
						}
						break;

					case 1:
						jk = new SQLJoinKindInner (SQLContext);
						break;

					default:
						throw new Exception (ResourceStrings.GetInternedString ("", 63448));
				}
				Get ();
				ParseFromSource (out sno);
				// If more joined sources follow the right-hand source, that source and every
				// joined source after it are gathered into a new SQLFromGroup that replaces sno.
				// The join kind and the single ON condition then apply to the whole group. For
				// example, right source T2 followed by joined sources T3 and T4 gives a group [T2,
				// T3, T4] carrying jk and one JoinOn.
				if (GetWayNode ().Data == 1) {

					SQLFromGroup fg = new SQLFromGroup (SQLContext);
					fg.Add (sno);
					sno = fg;

					SQLFromSource so1;
					// Each nested ParseJoinedSource parses its own join condition, if it has one,
					// before the loop tests for the next source.
					ParseJoinedSource (out so1);
					fg.Add (so1);

					while (GetWayNode ().Data == 1) {
						ParseJoinedSource (out so1);	
						fg.Add (so1);
					}
				}
				sno.JoinKind = jk;
				break;

			default:
				throw new Exception (ResourceStrings.GetInternedString ("", 63448));
		}
		Get ();

		ParseOrExpression (out sno.JoinOn);
	}

	/// <summary>
	/// Three tokens are consumed, but the three keywords added afterwards come from fixed resource
	/// strings, not from the tokens. After them come one or more named options, separated by a
	/// symbol and a space.
	/// </summary>
	public void ParseHandlerClause (out AstNodeWithList a) 
	{
		a = new AstNodeWithList (SQLContext);

		Get ();
		Get ();
		Get ();

		a.AddKeyword (ResourceStrings.GetInternedString ("", 58206), false, SQLOptions.OPModifierAll);
		a.AddSpace (SQLOptions.OPModifierAll);

		a.AddKeyword (ResourceStrings.GetInternedString ("", 59256), false, SQLOptions.OPModifierAll);
		a.AddSpace (SQLOptions.OPModifierAll);

		a.AddKeyword (ResourceStrings.GetInternedString ("", 60576), false, SQLOptions.OPModifierAll);
		a.AddSpace (SQLOptions.OPModifierAll);

		AstNodeWithList tmpan;
		ParseNamedOption (out tmpan);
		a.Add (tmpan);

		while (GetWayNode ().Data == 1) {
			Get ();
			// The option is parsed before the separator symbol is added, so a failure leaves the
			// list without a trailing separator.
			ParseNamedOption (out tmpan);

			a.AddSymbol (ResourceStrings.GetInternedString ("", 62373), false, SQLOptions.OPModifierAll);
			a.AddSpace (SQLOptions.OPModifierAll);
			a.Add (tmpan);
		}
	}

	/// <summary>
	/// AsKeyword is true only when the optional token is present. The identifier is required in
	/// both cases.
	/// </summary>
	public void ParseAlias (out SQLAliasObjectAlias an) 
	{
		an = new SQLAliasObjectAlias (SQLContext);

		if (GetWayNode ().Data == 1) {
			Get ();
			an.AsKeyword = true;
		}
		ParseIdentifier (out an.Alias);
	}

	public void ParseArgumentList (out SQLExpressionList AST) 
	{
		// When there are no arguments the result is null, not an empty list, so callers see a null
		// list.
		AST = null;

		if (GetWayNode ().Data == 1) {
			SQLExpressionItem item;
			ParseExpressionTerm (out item);
			AST = new SQLExpressionList (SQLContext);
			AST.Add (item);

			while (GetWayNode ().Data == 1) {
				Get ();
				ParseExpressionTerm (out item);
				AST.Add (item);
			}
		}
	}

	/// <summary>
	/// The sample node holds a keyword, one of two method keywords (only the first followed by a
	/// space), a bracketed expression, and optionally a second keyword with its own bracketed
	/// expression. The same bracket symbols are used as in ParseFromSource.
	/// </summary>
	public void ParseTableSample (out AstNodeWithList an) 
	{
		an = new AstNodeWithList (SQLContext);

		Get (); 
		an.AddKeyword (ResourceStrings.GetInternedString ("", 59028), false, SQLOptions.OPModifierAll);
		an.AddSpace (SQLOptions.OPModifierAll);

		switch (GetWayNode ().Data) {
			case 0:
				Get ();
				an.AddKeyword (ResourceStrings.GetInternedString ("", 60373), false, SQLOptions.OPModifierAll);
				an.AddSpace (SQLOptions.OPModifierAll);
				break;

			case 1:
				Get ();
				an.AddKeyword (ResourceStrings.GetInternedString ("", 61119), false, SQLOptions.OPModifierAll);
				break;

			default:
				throw new Exception (ResourceStrings.GetInternedString ("", 63448));
		}
		Get ();

		SQLExpressionItem tmpan;
		ParseExpressionTerm (out tmpan);
		Get ();

		an.AddSymbol (ResourceStrings.GetInternedString ("", 57973), false, SQLOptions.OPModifierAll);
		an.Add (tmpan);
		an.AddSymbol (ResourceStrings.GetInternedString ("", 62372), false, SQLOptions.OPModifierAll);

		if (GetWayNode ().Data == 1) {
			Get (); 
			an.AddSpace (SQLOptions.OPModifierAll);
			an.AddKeyword (ResourceStrings.GetInternedString ("", 58485), false, SQLOptions.OPModifierAll);
			Get ();

			ParseExpressionTerm (out tmpan);
			Get ();

			an.AddSymbol (ResourceStrings.GetInternedString ("", 57973), false, SQLOptions.OPModifierAll);
			an.Add (tmpan);
			an.AddSymbol (ResourceStrings.GetInternedString ("", 62372), false, SQLOptions.OPModifierAll);
		}
	}

	/// <summary>
	/// Two fixed keywords come first, then an optional third, then an identifier and an optional
	/// list of numbers separated by a symbol and a space.
	/// </summary>
	public void ParseNamedOption (out AstNodeWithList an) 
	{
		an = new AstNodeWithList (SQLContext);

		Get ();
		an.AddKeyword (ResourceStrings.GetInternedString ("", 57708), false, SQLOptions.OPModifierAll);
		an.AddSpace (SQLOptions.OPModifierAll);

		Get ();
		an.AddKeyword (ResourceStrings.GetInternedString ("", 61270), false, SQLOptions.OPModifierAll);
		an.AddSpace (SQLOptions.OPModifierAll);

		if (GetWayNode ().Data == 1) {
			Get ();
			an.AddKeyword (ResourceStrings.GetInternedString ("", 60590), false, SQLOptions.OPModifierAll);
			an.AddSpace (SQLOptions.OPModifierAll);
		}

		AstTokenString name;
		ParseIdentifierToken (out name);
		an.Add (name);
		an.AddSpace (SQLOptions.OPModifierAll);

		if (GetWayNode ().Data == 1) {
			Get ();
			Get ();
			an.AddKeyword (ResourceStrings.GetInternedString ("", 61703), false, SQLOptions.OPModifierAll);
			an.AddSpace (SQLOptions.OPModifierAll);
			// The number is the second of the two tokens consumed just before, read from
			// CurrentToken.
			an.AddNumber (CurrentToken.val, false, SQLOptions.OPModifierAll);

			while (GetWayNode ().Data == 1) {
				Get ();
				Get ();
				an.AddSymbol (ResourceStrings.GetInternedString ("", 62373), false, SQLOptions.OPModifierAll);
				an.AddSpace (SQLOptions.OPModifierAll);
				an.AddNumber (CurrentToken.val, false, SQLOptions.OPModifierAll);
			}
		}
	}

	public void ParseIdentifierToken (out AstTokenString AST) 
	{
		// All four accepted token kinds produce the same AstTokenString of the consumed text. The
		// branches differ only in which kinds are allowed.
		switch (GetWayNode ().Data) {
			case 0:
				Get ();
				AST = new AstTokenString (SQLContext, CurrentToken.val);
				break;

			case 1:
				Get ();
				AST = new AstTokenString (SQLContext, CurrentToken.val);
				break;

			case 2:
				Get ();
				AST = new AstTokenString (SQLContext, CurrentToken.val);
				break;

			case 3:
				Get ();
				AST = new AstTokenString (SQLContext, CurrentToken.val);
				break;

			default:
				throw new Exception (ResourceStrings.GetInternedString ("", 63448));
		}
	}

	/// <summary>
	/// At least one item is always parsed, so unlike ParseArgumentList the result is never null.
	/// </summary>
	public void ParseSetItems (out SQLExpressionList AST) 
	{
		AST = new SQLExpressionList (SQLContext);

		SQLExpressionItem item;
		ParseExpressionTerm (out item);
		AST.Add (item);

		while (GetWayNode ().Data == 1) {
			Get ();
			ParseExpressionTerm (out item);
			AST.Add (item);
		}
	}

	/// <summary>
	/// Chains are flattened rather than nested: a single operand comes back unwrapped, while A, B
	/// and C joined give one SQLExpressionAnd with three children. tmpan is created at the first
	/// separator so that the first operand is added before the second.
	/// </summary>
	public void ParseAndCondition (out SQLExpressionItem AST) 
	{
		SQLExpressionAnd tmpan = null;

		ParseNotCondition (out AST);

		while (GetWayNode ().Data == 1) {
			Get ();

			if (tmpan == null) {
				tmpan = new SQLExpressionAnd (SQLContext);
				tmpan.Add (AST);
			}
			ParseNotCondition (out AST);
			tmpan.Add (AST);
		}

		if (tmpan != null) {
			AST = tmpan;
		}
	}

	public void ParseNotCondition (out SQLExpressionItem AST) 
	{
		// The recursion means each leading token adds one SQLExpressionNot layer; two of them wrap
		// the predicate twice.
		switch (GetWayNode ().Data) {
			case 0:
				Get ();
				ParseNotCondition (out AST);
				AST = new SQLExpressionNot (SQLContext, AST);
				break;

			case 1:
				ParsePredicate (out AST);
				break;

			default:
				throw new Exception (ResourceStrings.GetInternedString ("", 63448));
		}
	}

	public void ParsePredicate (out SQLExpressionItem AST) 
	{
		switch (GetWayNode ().Data) {
			case 0:
				Get ();
				ParseOrExpression (out AST);
				Get ();
				AST = new SQLExpressionBrackets (SQLContext, AST);
				break;

			case 1:
				SQLExpressionItem AN1;

				switch (GetWayNode ().Data) {
					case 0:
						// In branch 0 no left operand is parsed, so AN1 stays null and every node
						// built below receives a null left side.
						AN1 = null;
						break;

					case 1:
						ParseExpressionTerm (out AN1);
						break;

					default:
						throw new Exception (ResourceStrings.GetInternedString ("", 63448));
				}
				SQLOperator sop = null;
				bool NotToggle = false;

				switch (GetWayNode ().Data) {

					case 0:
						Get ();
						// The operator comes from a fixed resource string, and the right side is a
						// constant holding one of two keywords.
						sop = new SQLOperator (SQLContext, ResourceStrings.GetInternedString ("", 63182));
						SQLExpressionConstant cons = new SQLExpressionConstant (SQLContext);
						switch (GetWayNode ().Data) {

							case 0:
								Get (); 
								cons.AddKeyword (ResourceStrings.GetInternedString ("", 61645), false, SQLOptions.OPModifierAll);
								break;

							case 1:
								Get ();
								cons.AddKeyword (ResourceStrings.GetInternedString ("", 58449), false, SQLOptions.OPModifierAll);
								break;

							default:
								throw new Exception (ResourceStrings.GetInternedString ("", 63448));
						}
						AST = new SQLExpressionOperatorBinary (SQLContext, AN1, sop, cons);
						break;

					case 1:
						ParseComparisonOperator (out sop);

						// The binary node is created before its right side so that the right
						// operand can be parsed directly into RExpression.
						AST = new SQLExpressionOperatorBinary (SQLContext, AN1, sop);

						switch (GetWayNode ().Data) {

							case 0:
								ParseExpressionTerm (out ((SQLExpressionOperatorBinary)AST).RExpression);
								break;

							case 1:
								ParseComparisonWithSet (out ((SQLExpressionOperatorBinary)AST).RExpression);
								break;

							default:
								throw new Exception (ResourceStrings.GetInternedString ("", 63448));
						}
						break;

					case 2:
						Get ();
						// The optional token sets NotToggle, which is then copied to HaveNot on
						// the IS node.
						if (GetWayNode ().Data == 1) {
							Get (); 
							NotToggle = true;
						}
						Get ();
						AST = new SQLExpressionIsNull (SQLContext, AN1);
						((SQLExpressionIs)AST).HaveNot = NotToggle;
						break;

					case 3:

						SQLExpressionLikeTemplate tsl = new SQLExpressionLikeTemplate (SQLContext, AN1);
						AST = tsl;

						if (GetWayNode ().Data == 1) {
							Get (); 
							tsl.HaveNot = true;
						}
						Get ();
						// LikeOperator is always the same fixed string, and the escape expression
						// is parsed only when its token is present.
						tsl.LikeOperator = ResourceStrings.GetInternedString ("", 61178);
						ParseExpressionTerm (out tsl.Like);

						if (GetWayNode ().Data == 1) {
							Get ();
							ParseExpressionTerm (out tsl.Escape);
						}

						break;

					case 4:
						SQLExpressionBetween between = new SQLExpressionBetween (SQLContext, AN1);

						between.LExpression = AN1;
						AST = between;

						if (GetWayNode ().Data == 1) { 
							Get ();	
							between.HaveNot = true;
						}
						Get ();
						ParseExpressionTerm (out between.Min);
						Get ();
						ParseExpressionTerm (out between.Max);
						break;

					case 5:

						// The optional negation is read before the two consumed tokens, and the
						// closing token is consumed only after the subquery or set has been
						// parsed.
						if (GetWayNode ().Data == 1) { 
							Get (); 
							NotToggle = true;
						}
						Get ();
						Get ();

						SQLExpressionIn cin = null;

						switch (GetWayNode ().Data) {

							case 0:
								cin = new SQLExpressionInSubQuery (SQLContext, AN1);
								// The subquery or set list is written into the node already
								// created for that kind, so cin is never null when HaveNot is set.
								ParseSubSelectStatement (out ((SQLExpressionInSubQuery)cin).SubQuery);
								break;

							case 1:
								cin = new SQLExpressionInSet (SQLContext, AN1);
								ParseSetItems (out ((SQLExpressionInSet)cin).SetItems);
								break;

							default:
								throw new Exception (ResourceStrings.GetInternedString ("", 63448));
						}
						cin.HaveNot = NotToggle;
						AST = cin;
						Get ();
						break;

					default:
						throw new Exception (ResourceStrings.GetInternedString ("", 63448));
				} 
				break;

			case 2:
				// Two tokens are consumed before the subquery and one after it.
				Get ();
				Get ();
				AST = new SQLExpressionExists (SQLContext);
				ParseSubSelectStatement (out ((SQLExpressionExists)AST).SubQuery);
				Get ();
				break;

			default:
				throw new Exception (ResourceStrings.GetInternedString ("", 63448));
		}
	}

	public void ParseComparisonOperator (out SQLOperator AST) 
	{
		// Each of the nine accepted selectors consumes exactly one token.
		switch (GetWayNode ().Data) {
			case 0:
				Get ();
				break;

			case 1:
				Get ();
				break;

			case 2:
				Get ();
				break;

			case 3:
				Get ();
				break;

			case 4:
				Get ();
				break;

			case 5:
				Get ();
				break;

			case 6:
				Get ();
				break;

			case 7:
				Get ();
				break;

			case 8:
				Get ();
				break;

			default:
				throw new Exception (ResourceStrings.GetInternedString ("", 63448));
		}
		// The operator keeps the text of the consumed token itself, so the source spelling is
		// preserved.
		AST = new SQLOperator (SQLContext, CurrentToken.val);
	}
}
}
