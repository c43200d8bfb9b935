/*
 * Parses statement options, window frames, transaction settings, type references and qualified
 * names, building AST nodes as it goes. Each routine reads GetWayNode().Data to pick a branch,
 * calls Get() once for every token the branch matches, and appends keywords, symbols, spaces or
 * sub-nodes to a list node. The keyword text comes from StringResolver.Decode, not from the
 * consumed token, so what is emitted depends only on the branch taken. A branch value that no case
 * handles throws an exception carrying one shared decoded message. ParseStatementBody dispatches
 * to the option parsers, several of which end with an optional ParseNumericTypeSpec call.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

    internal partial class ActiveQueryParser : BaseParser
    {
		
		/// <summary>
		/// Returns a new list node. Branch 0 consumes two tokens and emits two fixed keywords
		/// separated by a space. Branch 1 emits a bound and then a closing keyword.
		/// </summary>
		public void ParseWindowFrame(out AstNodeWithList me)
		{
			me = new AstNodeWithList(SQLContext);
			SQLExpressionItem expression;

			switch (GetWayNode().Data)
			{
				// Both tokens are consumed before anything is emitted, so the emitted keywords do
				// not depend on the tokens' own text.
				case 0:
					Get();
					Get();
					me.AddKeyword(StringResolver.Decode("", 63315), false, 2);
					me.AddSpace(2);
					me.AddKeyword(StringResolver.Decode("", 60356), false, 2);
					return;
				case 1:
					// The bound is either a fixed keyword (one token) or a full expression parsed
					// by ParseExpressionItem; a space always follows it before the closing
					// keyword.
					switch (GetWayNode().Data)
					{
						case 0:
							Get();
							me.AddKeyword(StringResolver.Decode("", 58048), false, 2);
							break;
						case 1:
							ParseExpressionItem(out expression);
							me.Add(expression);
							break;
						default:
							throw new System.Exception(StringResolver.Decode("", 61205));
					}
					me.AddSpace(2);
					// A fresh decision value picks one of two one-token closing keywords, and each
					// of them returns at once.
					switch (GetWayNode().Data)
					{
						case 0:
							Get();
							me.AddKeyword(StringResolver.Decode("", 60910), false, 2);
							return;
						case 1:
							Get();
							me.AddKeyword(StringResolver.Decode("", 62878), false, 2);
							return;
						default:
							throw new System.Exception(StringResolver.Decode("", 61205));
					}
				default:
					throw new System.Exception(StringResolver.Decode("", 61205));
			}
		}


		/// <summary>
		/// The caller receives the SQLExpressionNodeList wrapper, whose Items list is filled in
		/// place. Tokens are read in a fixed order: builtin, symbol, transaction keyword, keyword,
		/// expression, closing symbol.
		/// </summary>
		public void ParseAssignmentList(out SQLExpressionItem me)
		{
			AstNodeWithList list = new AstNodeWithList(SQLContext);
			SQLExpressionNodeList nodeList = new SQLExpressionNodeList(SQLContext);
			// me and Items are set before any parsing, so if a later step throws, the caller's out
			// value already points at the partly filled list.
			me = nodeList;
			nodeList.Items = list;

			Get();
			list.AddBuiltin(StringResolver.Decode("", 62848));
			Get();
			list.AddSymbol(StringResolver.Decode("", 60557));
			AstTokenKeyword keyword;
			// ParseTransactionKeyword returns a ready keyword token, and it is added as-is. The
			// routines it calls do all the consuming.
			ParseTransactionKeyword(out keyword);
			list.Add(keyword);
			list.AddSpace();
			Get();
			list.AddKeyword(StringResolver.Decode("", 59403));
			list.AddSpace();
			SQLExpressionItem value;
			ParseExpressionItem(out value);
			list.Add(value);
			// This consumes the closing token. A stream that lacks it is not checked here; it is
			// left to whatever Get() does.
			Get();
			list.AddSymbol(StringResolver.Decode("", 60589));
		}


		/// <summary>
		/// Selects isolation-style keywords (branch 0) or access-mode keywords (branch 1) and
		/// passes on the keyword the chosen routine creates.
		/// </summary>
		public void ParseTransactionKeyword(out AstTokenKeyword me)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					ParseIsolationKeyword(out me);
					return;
				case 1:
					ParseAccessModeKeyword(out me);
					return;
				default:
					throw new System.Exception(StringResolver.Decode("", 61205));
			}
		}


		/// <summary>
		/// Branch 0 delegates to ParseIsolationLevel. Branch 1 consumes one token and creates a
		/// standalone keyword, whose decoded text ParseCreateOption also uses.
		/// </summary>
		public void ParseIsolationKeyword(out AstTokenKeyword me)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					ParseIsolationLevel(out me);
					return;
				case 1:
					Get();
					me = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 62680));
					return;
				default:
					throw new System.Exception(StringResolver.Decode("", 61205));
			}
		}


		/// <summary>
		/// Each of the two branches consumes exactly one token and returns a new keyword for a
		/// fixed decoded text.
		/// </summary>
		public void ParseAccessModeKeyword(out AstTokenKeyword me)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					me = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 60358));
					return;
				case 1:
					Get();
					me = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 62304));
					return;
				default:
					throw new System.Exception(StringResolver.Decode("", 61205));
			}
		}


		/// <summary>
		/// Five one-token alternatives. ParseCreateOption emits these same decoded keywords, so
		/// keeping the two in step means editing both.
		/// </summary>
		public void ParseIsolationLevel(out AstTokenKeyword me)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					me = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 61161));
					return;
				case 1:
					Get();
					me = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 59328));
					return;
				case 2:
					Get();
					me = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 61577));
					return;
				case 3:
					Get();
					me = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 63002));
					return;
				case 4:
					Get();
					me = new AstTokenKeyword(SQLContext, StringResolver.Decode("", 63523));
					return;
				default:
					throw new System.Exception(StringResolver.Decode("", 61205));
			}
		}


		/// <summary>
		/// me is assigned before the name is parsed, so the caller holds the SQLTypeUser even when
		/// ParseQualifiedName throws partway through.
		/// </summary>
		public void ParseTypeReference(out SQLType me)
		{
			SQLTypeUser userType = new SQLTypeUser(SQLContext);
			me = userType;
			ParseQualifiedName(out userType.TypeName);
		}


		/// <summary>
		/// While the decision value is 1, an identifier and then its separator token are consumed.
		/// A final identifier with no separator always ends the name.
		/// </summary>
		public void ParseQualifiedName(out SQLQualifiedName me)
		{
			me = new SQLQualifiedName(SQLContext);
			AstTokenIdentifier identifier;

			while (GetWayNode().Data == 1)
			{
				ParseIdentifier2(out identifier);
				Get();
				// Inserting at index 0 stores the parts in reverse of reading order: reading a, b,
				// c gives the list c, b, a. Code that reads me relies on this order.
				me.Insert(0, identifier);
			}
			ParseIdentifier2(out identifier);
			me.Insert(0, identifier);
		}


		/// <summary>
		/// Dispatches on seven branch values to sub-parsers that all append into the same
		/// caller-owned node. Nothing is added here.
		/// </summary>
		public void ParseStatementBody(AstNodeWithList me)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					ParseDeleteOptions(me);
					return;
				case 1:
					ParseOptionClause(me);
					return;
				case 2:
					ParseAlterOption(me);
					return;
				case 3:
					ParseCreateOption(me);
					return;
				case 4:
					ParseConstraintOption(me);
					return;
				case 5:
					ParseIdentityOption(me);
					return;
				case 6:
					ParseBetweenPredicate(me);
					return;
				default:
					throw new System.Exception(StringResolver.Decode("", 61205));
			}
		}


		/// <summary>
		/// Appends one alter action to me. Branches 2 to 4 each take one operand (a string literal
		/// or an identifier); the others are fixed keyword sequences of one to three tokens.
		/// </summary>
		public void ParseAlterAction(AstNodeWithList me)
		{
			AstTokenString str;
			AstTokenIdentifier identifier;

			switch (GetWayNode().Data)
			{
				case 0:
					// The outer and inner switches each read GetWayNode().Data with no Get()
					// between them, so the inner choice is a separate decision value.
					switch (GetWayNode().Data)
					{
						case 0:
							Get();
							me.Keyword(StringResolver.Decode("", 63110));
							return;
						case 1:
							Get();
							me.Keyword(StringResolver.Decode("", 57879));
							return;
						default:
							throw new System.Exception(StringResolver.Decode("", 61205));
					}
				case 1:
					// This optional leading keyword adds a trailing space only when present, so
					// the following keyword is not preceded by an extra space.
					if (GetWayNode().Data == 1)
					{
						Get();
						me.Keyword(StringResolver.Decode("", 61114)).Space();
					}
					switch (GetWayNode().Data)
					{
						case 0:
							Get();
							me.Keyword(StringResolver.Decode("", 60107));
							return;
						case 1:
							Get();
							me.Keyword(StringResolver.Decode("", 61788));
							return;
						default:
							throw new System.Exception(StringResolver.Decode("", 61205));
					}
				case 2:
					Get();
					me.Keyword(StringResolver.Decode("", 61556)).Space();
					ParseStringLiteral(out str);
					me.Add(str);
					return;
				case 3:
					Get();
					me.Keyword(StringResolver.Decode("", 61814)).Space();
					ParseStringLiteral(out str);
					me.Add(str);
					return;
				case 4:
					Get();
					me.Keyword(StringResolver.Decode("", 62977)).Space();
					ParseIdentifier2(out identifier);
					me.Add(identifier);
					return;
				case 5:
					// Both tokens are consumed first, then both keywords are emitted with spaces
					// between them and after them, ready for the identifier.
					Get();
					Get();
					me.Keyword(StringResolver.Decode("", 60737)).Space().Keyword(StringResolver.Decode("", 61626)).Space();
					ParseIdentifier2(out identifier);
					me.Add(identifier);
					return;
				case 6:
					Get();
					Get();
					Get();
					me.Keyword(StringResolver.Decode("", 62564)).Space().Keyword(StringResolver.Decode("", 58706)).Space().Keyword(StringResolver.Decode("", 60514));
					return;
				default:
					throw new System.Exception(StringResolver.Decode("", 61205));
			}
		}


		/// <summary>
		/// Emits one of four keyword forms and then optionally a numeric specification. The
		/// optional part applies to every branch because it comes after the switch.
		/// </summary>
		public void ParseDeleteOptions(AstNodeWithList me)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					me.Keyword(StringResolver.Decode("", 58543));
					break;
				case 1:
					Get();
					me.Keyword(StringResolver.Decode("", 58636));
					break;
				case 2:
					Get();
					me.Keyword(StringResolver.Decode("", 58099));
					break;
				case 3:
					Get();
					Get();
					Get();
					// Three tokens produce three keywords joined by single spaces, with no
					// trailing space.
					me.Keyword(StringResolver.Decode("", 57933)).Space().Keyword(StringResolver.Decode("", 59067)).Space().Keyword(StringResolver.Decode("", 58323));
					break;
				default:
					throw new System.Exception(StringResolver.Decode("", 61205));
			}

			if (GetWayNode().Data == 1)
			{
				ParseNumericTypeSpec(me);
			}
		}


		/// <summary>
		/// Twelve single-keyword alternatives, except branch 4, which consumes two tokens. Only
		/// branches 2, 3, 8 and 9 accept a trailing numeric specification.
		/// </summary>
		public void ParseOptionClause(AstNodeWithList me)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					me.Keyword(StringResolver.Decode("", 61748));
					break;
				case 1:
					Get();
					me.Keyword(StringResolver.Decode("", 58816));
					break;
				case 2:
					Get();
					me.Keyword(StringResolver.Decode("", 60745));
					if (GetWayNode().Data == 1)
					{
						ParseNumericTypeSpec(me);
					}
					break;
				case 3:
					Get();
					me.Keyword(StringResolver.Decode("", 59007));
					if (GetWayNode().Data == 1)
					{
						ParseNumericTypeSpec(me);
					}
					break;
				case 4:
					Get();
					Get();
					me.Keyword(StringResolver.Decode("", 59944)).Space().Keyword(StringResolver.Decode("", 61008));
					break;
				case 5:
					Get();
					me.Keyword(StringResolver.Decode("", 62212));
					break;
				case 6:
					Get();
					me.Keyword(StringResolver.Decode("", 58498));
					break;
				case 7:
					Get();
					me.Keyword(StringResolver.Decode("", 63142));
					break;
				case 8:
					Get();
					me.Keyword(StringResolver.Decode("", 57797));
					if (GetWayNode().Data == 1)
					{
						ParseNumericTypeSpec(me);
					}
					break;
				case 9:
					Get();
					me.Keyword(StringResolver.Decode("", 58936));
					if (GetWayNode().Data == 1)
					{
						ParseNumericTypeSpec(me);
					}
					break;
				case 10:
					Get();
					me.Keyword(StringResolver.Decode("", 62828));
					break;
				case 11:
					Get();
					me.Keyword(StringResolver.Decode("", 58643));
					break;
				default:
					throw new System.Exception(StringResolver.Decode("", 61205));
			}
		}


		/// <summary>
		/// In branches 1 and 2 two optional parts are checked in order: a numeric specification,
		/// then a three-keyword suffix. Each check reads its own decision value.
		/// </summary>
		public void ParseAlterOption(AstNodeWithList me)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					me.Keyword(StringResolver.Decode("", 58390));
					break;
				case 1:
					Get();
					me.Keyword(StringResolver.Decode("", 58706));
					if (GetWayNode().Data == 1)
					{
						ParseNumericTypeSpec(me);
					}
					// This check must come after the numeric specification so that the
					// specification, when present, appears before the suffix in the node.
					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						Get();
						// Unlike the same sequence in ParseAlterAction, this one starts with
						// Space() because it follows keywords already emitted.
						me.Space().Keyword(StringResolver.Decode("", 62564)).Space().Keyword(StringResolver.Decode("", 58706)).Space().Keyword(StringResolver.Decode("", 60514));
					}
					break;
				case 2:
					Get();
					me.Keyword(StringResolver.Decode("", 62089));
					if (GetWayNode().Data == 1)
					{
						ParseNumericTypeSpec(me);
					}
					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						Get();
						me.Space().Keyword(StringResolver.Decode("", 62564)).Space().Keyword(StringResolver.Decode("", 58706)).Space().Keyword(StringResolver.Decode("", 60514));
					}
					break;
				default:
					throw new System.Exception(StringResolver.Decode("", 61205));
			}
		}


		/// <summary>
		/// The leading token and its keyword are always consumed first. The switch then chooses a
		/// second keyword, each emitted after a space.
		/// </summary>
		public void ParseCreateOption(AstNodeWithList me)
		{
			Get();
			me.Keyword(StringResolver.Decode("", 59993));

			switch (GetWayNode().Data)
			{
				case 0:
					Get();
					me.Space().Keyword(StringResolver.Decode("", 61577));
					if (GetWayNode().Data == 1)
					{
						ParseNumericTypeSpec(me);
					}
					// The optional suffix is one token plus a space-wrapped keyword, followed by
					// one more choice. Branch 0 offers three follow-up keywords, branch 1 two, and
					// branches 2 and 5 one fixed keyword each.
					if (GetWayNode().Data == 1)
					{
						Get();
						me.Space().Keyword(StringResolver.Decode("", 57884)).Space();
						switch (GetWayNode().Data)
						{
							case 0:
								Get();
								me.Keyword(StringResolver.Decode("", 63002));
								break;
							case 1:
								Get();
								me.Keyword(StringResolver.Decode("", 63523));
								break;
							case 2:
								Get();
								me.Keyword(StringResolver.Decode("", 62680));
								break;
							default:
								throw new System.Exception(StringResolver.Decode("", 61205));
						}
					}
					break;
				case 1:
					Get();
					me.Space().Keyword(StringResolver.Decode("", 63002));
					if (GetWayNode().Data == 1)
					{
						ParseNumericTypeSpec(me);
					}
					if (GetWayNode().Data == 1)
					{
						Get();
						me.Space().Keyword(StringResolver.Decode("", 57884)).Space();
						switch (GetWayNode().Data)
						{
							case 0:
								Get();
								me.Keyword(StringResolver.Decode("", 63523));
								break;
							case 1:
								Get();
								me.Keyword(StringResolver.Decode("", 62680));
								break;
							default:
								throw new System.Exception(StringResolver.Decode("", 61205));
						}
					}
					break;
				case 2:
					Get();
					me.Space().Keyword(StringResolver.Decode("", 63523));
					if (GetWayNode().Data == 1)
					{
						ParseNumericTypeSpec(me);
					}
					if (GetWayNode().Data == 1)
					{
						Get();
						me.Space().Keyword(StringResolver.Decode("", 57884)).Space();
						// Only one follow-up is allowed here, so it is consumed and emitted
						// without consulting the decision value again.
						Get();
						me.Keyword(StringResolver.Decode("", 62680));
					}
					break;
				case 3:
					Get();
					me.Space().Keyword(StringResolver.Decode("", 62680));
					if (GetWayNode().Data == 1)
					{
						ParseNumericTypeSpec(me);
					}
					break;
				case 4:
					// Branch 4 has no optional parts at all; branch 3 allows only the numeric
					// specification.
					Get();
					me.Space().Keyword(StringResolver.Decode("", 59328));
					break;
				case 5:
					Get();
					me.Space().Keyword(StringResolver.Decode("", 61161));
					if (GetWayNode().Data == 1)
					{
						ParseNumericTypeSpec(me);
					}
					if (GetWayNode().Data == 1)
					{
						Get();
						me.Space().Keyword(StringResolver.Decode("", 57884)).Space();
						Get();
						me.Keyword(StringResolver.Decode("", 59328));
					}
					break;
				default:
					throw new System.Exception(StringResolver.Decode("", 61205));
			}
		}


		/// <summary>
		/// Branches 0 to 2 each choose among keyword forms and then allow a numeric specification.
		/// Branch 3 consumes two tokens and takes no specification.
		/// </summary>
		public void ParseConstraintOption(AstNodeWithList me)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					// An inner decision value chooses the keyword. The outer branch only fixes
					// which group of alternatives applies.
					switch (GetWayNode().Data)
					{
						case 0:
							Get();
							me.Keyword(StringResolver.Decode("", 60780));
							break;
						case 1:
							Get();
							me.Keyword(StringResolver.Decode("", 60737));
							break;
						default:
							throw new System.Exception(StringResolver.Decode("", 61205));
					}
					if (GetWayNode().Data == 1)
					{
						ParseNumericTypeSpec(me);
					}
					break;
				case 1:
					switch (GetWayNode().Data)
					{
						case 0:
							Get();
							me.Keyword(StringResolver.Decode("", 61634));
							break;
						case 1:
							Get();
							Get();
							Get();
							// Three tokens give three space-joined keywords, the same pattern as
							// ParseDeleteOptions branch 3 but with a different first keyword.
							me.Keyword(StringResolver.Decode("", 60737)).Space().Keyword(StringResolver.Decode("", 59067)).Space().Keyword(StringResolver.Decode("", 58323));
							break;
						default:
							throw new System.Exception(StringResolver.Decode("", 61205));
					}
					if (GetWayNode().Data == 1)
					{
						ParseNumericTypeSpec(me);
					}
					break;
				case 2:
					switch (GetWayNode().Data)
					{
						case 0:
							Get();
							Get();
							me.Keyword(StringResolver.Decode("", 60780)).Space().Keyword(StringResolver.Decode("", 62806));
							break;
						case 1:
							Get();
							Get();
							me.Keyword(StringResolver.Decode("", 60737)).Space().Keyword(StringResolver.Decode("", 62806));
							break;
						case 2:
							Get();
							me.Keyword(StringResolver.Decode("", 62431));
							break;
						default:
							throw new System.Exception(StringResolver.Decode("", 61205));
					}
					if (GetWayNode().Data == 1)
					{
						ParseNumericTypeSpec(me);
					}
					break;
				case 3:
					Get();
					Get();
					// This two-keyword form reuses the final keyword of branch 2's third
					// alternative, but has no optional specification after it.
					me.Keyword(StringResolver.Decode("", 63531)).Space().Keyword(StringResolver.Decode("", 62431));
					break;
				default:
					throw new System.Exception(StringResolver.Decode("", 61205));
			}
		}
    }
}
