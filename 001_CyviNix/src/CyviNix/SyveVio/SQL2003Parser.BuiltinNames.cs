/*
 * Parses SQL date-time end fields, built-in function names, keywords used as identifiers and
 * interval literals, and exposes entry points for each kind of statement fragment. Every branching
 * method reads the chosen alternative from GetWayNode().Data, consumes tokens with Get() and
 * appends the matching keyword, symbol or name to the node being built. A branch value outside the
 * expected range ends in an "Inadmissible value." exception. The public overrides come in pairs:
 * the WayCalc variant fills a WayPointList, and the plain variant runs the matching rule and
 * returns the node it built.
 */
using System;

namespace CyviNix.SyveVio
{
	partial class SQL2003Parser : BaseParser
	{
		/// <summary>
		/// Reads one end field into l. Branch 0 covers every field other than Second; branch 1
		/// appends Second and, when a precision follows, "(", the number and ")". For "SECOND(3)"
		/// the list gains Second, "(", 3 and ")".
		/// </summary>
		public void endField(AstNodeWithList l)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					nonSecondPrimaryDatetimeField(l);
					break;
				case 1:
					{
						Get();
						l.AddKeyword("Second", false, ParseStage.WayCalc);
						// A value of 1 means a parenthesised precision follows; any other value
						// leaves Second without one.
						if (GetWayNode().Data == 1)
						{
							Get();
							l.AddSymbol("(", false, ParseStage.WayCalc);
							Get();
							// t holds the token just consumed, so the precision digits are copied
							// from the source text as written.
							l.AddNumber(t.val, false, ParseStage.WayCalc);
							Get();
							l.AddSymbol(")", false, ParseStage.WayCalc);
						}
						break;
					}
				default:
					throw (new Exception("Inadmissible value."));
			}
		}

		/// <summary>
		/// Each branch consumes exactly one token and records a fixed canonical name, so the
		/// spelling in qn comes from this table rather than from the source. Ceil and Ceiling are
		/// distinct entries, each recording its own name.
		/// </summary>
		public void builtInFunctionName(out SQLQualifiedName qn)
		{
			qn = new SQLQualifiedName(SQLContext);
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					qn.AddBuiltin("Position");
					break;
				case 1:
					Get();
					qn.AddBuiltin("Char_Length");
					break;
				case 2:
					Get();
					qn.AddBuiltin("Character_Length");
					break;
				case 3:
					Get();
					qn.AddBuiltin("Octet_Length");
					break;
				case 4:
					Get();
					qn.AddBuiltin("Extract");
					break;
				case 5:
					Get();
					qn.AddBuiltin("Cardinality");
					break;
				case 6:
					Get();
					qn.AddBuiltin("Abs");
					break;
				case 7:
					Get();
					qn.AddBuiltin("Mod");
					break;
				case 8:
					Get();
					qn.AddBuiltin("Ln");
					break;
				case 9:
					Get();
					qn.AddBuiltin("Exp");
					break;
				case 10:
					Get();
					qn.AddBuiltin("Power");
					break;
				case 11:
					Get();
					qn.AddBuiltin("SqRt");
					break;
				case 12:
					Get();
					qn.AddBuiltin("Floor");
					break;
				case 13:
					Get();
					qn.AddBuiltin("Ceil");
					break;
				case 14:
					Get();
					qn.AddBuiltin("Ceiling");
					break;
				case 15:
					Get();
					qn.AddBuiltin("Width_Bucket");
					break;
				case 16:
					Get();
					qn.AddBuiltin("SubString");
					break;
				case 17:
					Get();
					qn.AddBuiltin("Upper");
					break;
				case 18:
					Get();
					qn.AddBuiltin("Lower");
					break;
				case 19:
					Get();
					qn.AddBuiltin("Convert");
					break;
				case 20:
					Get();
					qn.AddBuiltin("Translate");
					break;
				case 21:
					Get();
					qn.AddBuiltin("Trim");
					break;
				case 22:
					Get();
					qn.AddBuiltin("Overlay");
					break;
				case 23:
					Get();
					qn.AddBuiltin("Normalize");
					break;
				case 24:
					Get();
					qn.AddBuiltin("Current_Time");
					break;
				case 25:
					Get();
					qn.AddBuiltin("LocalTime");
					break;
				case 26:
					Get();
					qn.AddBuiltin("Current_Timestamp");
					break;
				case 27:
					Get();
					qn.AddBuiltin("LocalTimestamp");
					break;
				case 28:
					Get();
					qn.AddBuiltin("NullIf");
					break;
				case 29:
					Get();
					qn.AddBuiltin("Coalesce");
					break;
				case 30:
					Get();
					qn.AddBuiltin("Set");
					break;
				default:
					throw (new Exception("Inadmissible value."));
			}
		}

		/// <summary>
		/// Each branch only consumes the token, so no keyword text is added to any node here.
		/// </summary>
		public void keywordAsIdentifier()
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					break;
				case 1:
					Get();
					break;
				case 2:
					Get();
					break;
				case 3:
					Get();
					break;
				case 4:
					Get();
					break;
				case 5:
					Get();
					break;
				case 6:
					Get();
					break;
				case 7:
					Get();
					break;
				case 8:
					Get();
					break;
				case 9:
					Get();
					break;
				default:
					throw (new Exception("Inadmissible value."));
			}
		}

		public void intervalLiteral(SQLExpressionItem ei)
		{
			// The cast requires ei to be an SQLExpressionConstant; any other item type throws
			// InvalidCastException before any token is consumed.
			SQLExpressionConstant ec = (SQLExpressionConstant)(ei);
			Get();
			ec.AddKeyword("Interval", false, ParseStage.WayCalc);
			ec.AddSpace(ParseStage.WayCalc);
			// The sign is optional: when the outer value is 1, a second value chooses "+" (0) or
			// "-" (1). For "INTERVAL -'5' DAY" the constant gains Interval, a space, "-", the
			// string, a space and the qualifier list.
			if (GetWayNode().Data == 1)
			{
				switch (GetWayNode().Data)
				{
					case 0:
						Get();
						ec.AddSymbol("+", false, ParseStage.WayCalc);
						break;
					case 1:
						Get();
						ec.AddSymbol("-", false, ParseStage.WayCalc);
						break;
					default:
						throw (new Exception("Inadmissible value."));
				}
			}
			AstTokenString t0;
			stringLiteral(out t0);
			ec.Add(t0);
			ec.AddSpace(ParseStage.WayCalc);
			// The qualifier list is attached to ec before intervalQualifier fills it, so the
			// constant holds it in order after the string literal.
			AstNodeWithList ji = new AstNodeWithList(SQLContext);
			ec.Add(ji);
			intervalQualifier(ji);
		}

		/// <summary>
		/// Routes the select-statement path calculation to the grammar rule that fills ways.
		/// </summary>
		public override void ParseSelectWayCalc(WayPointList ways)
		{
			selectStatementWayCalc(ways);
		}

		/// <summary>
		/// Returns the node built by selectStatement; the other Parse* overrides below follow the
		/// same pattern for their own rule.
		/// </summary>
		public override SQLSelectStatement ParseSelect()
		{
			SQLSelectStatement result;
			selectStatement(out result);
			return result;
		}

		public override void ParseSubQueryWayCalc(WayPointList ways)
		{
			subSelectStatementWayCalc(ways);
		}

		/// <summary>
		/// The local variable shares the rule's name, so this. is needed to call the method rather
		/// than the variable.
		/// </summary>
		public override SQLSubSelectStatement ParseSubQuery()
		{
			SQLSubSelectStatement subSelectStatement;
			this.subSelectStatement(out subSelectStatement);
			return subSelectStatement;
		}

		public override void ParseObjectNameWayCalc(WayPointList ways)
		{
			dbObjectWayCalc(ways);
		}

		public override SQLDatabaseObject ParseObjectName()
		{
			SQLDatabaseObject result;
			dbObject(out result);
			return result;
		}

		public override void ParseExpressionWayCalc(WayPointList ways)
		{
			expressionWayCalc(ways);
		}

		public override SQLExpressionItem ParseExpression()
		{
			SQLExpressionItem result;
			expression(out result);
			return result;
		}

		public override void ParseSelectItemWayCalc(WayPointList ways)
		{
			selectItemWayCalc(ways);
		}

		public override SQLSelectItem ParseSelectItem()
		{
			SQLSelectItem result;
			selectItem(out result);
			return result;
		}

		public override void ParseLogicalExpressionWayCalc(WayPointList ways)
		{
			expressionLogicalWayCalc(ways);
		}

		public override SQLExpressionItem ParseLogicalExpression()
		{
			SQLExpressionItem result;
			expressionLogical(out result);
			return result;
		}

		public override void ParseFromSourceWayCalc(WayPointList ways)
		{
			subTableSourceWayCalc(ways);
		}

		public override SQLFromSource ParseFromSource()
		{
			SQLFromSource result;
			subTableSource(out result);
			return result;
		}

		public override void ParseIdentifierWayCalc(WayPointList ways)
		{
			identifierWayCalc(ways);
		}

		public override AstTokenIdentifier ParseIdentifier()
		{
			AstTokenIdentifier result;
			identifier(out result);
			return result;
		}
	}
}
