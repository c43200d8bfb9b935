/*
 * Builds token lists for SQL data type syntax. SQLType reads a chain of branch selectors from
 * GetWayNode().Data and calls Get() as it moves through each branch. Along the way it appends
 * keywords, spaces, symbols and numbers to one AstNodeWithList, which becomes the Tokens of a new
 * SQLTypeStandard. The Append helpers add their pieces to that same list, passed in as parent, so
 * the call order sets the order of the emitted tokens. A selector value with no matching case
 * throws an exception built from the same interned resource string in every method here.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class WayPointParser3 : BaseParser
{
	public void SQLType(out SQLType st)
	{
		SQLTypeStandard type;
		AstNodeWithList list;

		// The first selector chooses between two paths. Case 0 hands off to ParseUserDefinedType,
		// which sets st and returns before any list is created. Case 1 goes on to build a standard
		// type below.
		switch (GetWayNode().Data)
		{
			case 0:
				ParseUserDefinedType(out st);
				return;
			case 1:
				break;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		}

		// The list is attached to the type before any tokens are appended, so everything appended
		// later in this method ends up in st.Tokens.
		list = new AstNodeWithList(SQLContext);
		type = new SQLTypeStandard(SQLContext);

		type.Tokens = list;
		st = type;

		// The second selector picks one of six type families, cases 0 to 5. Each family appends
		// its leading keywords, then any optional trailing parts.
		switch (GetWayNode().Data)
		{
			case 0:
				// Two Get calls are followed by two keywords, the second passed with the true
				// flag. No optional parts follow in this family.
				Get();
				Get();
				list.AddKeyword(ResourceStrings.GetInternedString("", 61515));
				list.AddKeyword(ResourceStrings.GetInternedString("", 62829), true);
				break;
			case 1:
				switch (GetWayNode().Data)
				{
					case 0:
						switch (GetWayNode().Data)
						{
							case 0:
								Get();
								list.AddKeyword(ResourceStrings.GetInternedString("", 59195));
								break;
							case 1:
								Get();
								list.AddKeyword(ResourceStrings.GetInternedString("", 59671));
								break;
							default:
								throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
						}

						// This is an optional suffix, taken when the selector is 1. A further
						// selector then picks either one spaced keyword after one Get, or two
						// spaced keywords after two Get calls.
						if (GetWayNode().Data == 1)
						{
							switch (GetWayNode().Data)
							{
								case 0:
									Get();
									list.AddSpace();
									list.AddKeyword(ResourceStrings.GetInternedString("", 61637));
									break;
								case 1:
									Get();
									Get();
									list.AddSpace();
									list.AddKeyword(ResourceStrings.GetInternedString("", 58858));
									list.AddSpace();
									list.AddKeyword(ResourceStrings.GetInternedString("", 57383));
									break;
								default:
									throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
							}
						}
						break;
					case 1:
						Get();
						list.AddKeyword(ResourceStrings.GetInternedString("", 63124));
						break;
					case 2:
						Get();
						list.AddKeyword(ResourceStrings.GetInternedString("", 62460));
						break;
					case 3:
						Get();
						list.AddKeyword(ResourceStrings.GetInternedString("", 62460));
						break;
					case 4:
						Get();
						list.AddKeyword(ResourceStrings.GetInternedString("", 62460));
						break;
					case 5:
						Get();
						list.AddKeyword(ResourceStrings.GetInternedString("", 62460));
						break;
					default:
						throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
				}

				// This is an optional length. Two Get calls come first, then the CurrentToken
				// value is wrapped in parentheses, and a third Get follows the closing symbol. For
				// example, a number token of 10 gives '(', 10, ')'.
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					list.AddSymbol("(");
					list.AddNumber(CurrentToken.val);
					list.AddSymbol(")");
					Get();
				}

				// This optional clause adds a spaced keyword, then either a literal number taken
				// from CurrentToken or one of three fixed keywords.
				if (GetWayNode().Data == 1)
				{
					Get();
					list.AddSpace();
					list.AddKeyword(ResourceStrings.GetInternedString("", 63085));
					list.AddSpace();

					switch (GetWayNode().Data)
					{
						case 0:
							Get();
							list.AddNumber(CurrentToken.val);
							break;
						case 1:
							Get();
							list.AddKeyword(ResourceStrings.GetInternedString("", 59572));
							break;
						case 2:
							Get();
							list.AddKeyword(ResourceStrings.GetInternedString("", 58872));
							break;
						case 3:
							Get();
							list.AddKeyword(ResourceStrings.GetInternedString("", 58963));
							break;
						default:
							throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
					}
				}

				// This optional clause offers three keyword choices between spaces. It ends with
				// one more Get and a spaced trailing keyword.
				if (GetWayNode().Data == 1)
				{
					Get();
					list.AddSpace();
					list.AddKeyword(ResourceStrings.GetInternedString("", 62464));
					list.AddSpace();

					switch (GetWayNode().Data)
					{
						case 0:
							Get();
							list.AddKeyword(ResourceStrings.GetInternedString("", 58853));
							break;
						case 1:
							Get();
							list.AddKeyword(ResourceStrings.GetInternedString("", 61964));
							break;
						case 2:
							Get();
							list.AddKeyword(ResourceStrings.GetInternedString("", 59830));
							break;
						default:
							throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
					}

					Get();
					list.AddSpace();
					list.AddKeyword(ResourceStrings.GetInternedString("", 59256));
				}
				break;
			case 2:
				switch (GetWayNode().Data)
				{
					case 0:
						Get();
						list.AddKeyword(ResourceStrings.GetInternedString("", 59830));

						// Only case 0 allows this extra keyword. It is appended with the true flag
						// and without AddSpace before it.
						if (GetWayNode().Data == 1)
						{
							Get();
							list.AddKeyword(ResourceStrings.GetInternedString("", 61637), true);
						}
						break;
					case 1:
						Get();
						list.AddKeyword(ResourceStrings.GetInternedString("", 59830));
						break;
					default:
						throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
				}

				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					list.AddSymbol("(");
					list.AddNumber(CurrentToken.val);
					list.AddSymbol(")");
					Get();
				}
				break;
			case 3:
				switch (GetWayNode().Data)
				{
					case 0:
						Get();
						list.AddKeyword(ResourceStrings.GetInternedString("", 60655));
						break;
					case 1:
						Get();
						list.AddKeyword(ResourceStrings.GetInternedString("", 59214));
						break;
					case 2:
						Get();
						list.AddKeyword(ResourceStrings.GetInternedString("", 57387));
						break;
					case 3:
						Get();
						list.AddKeyword(ResourceStrings.GetInternedString("", 57387));
						break;
					default:
						throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
				}

				// This is an optional precision. Unlike the other families, a second number may
				// follow after a comma, so numbers 10 and 2 give '(', 10, ',', 2, ')'.
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					list.AddSymbol("(");
					list.AddNumber(CurrentToken.val);

					if (GetWayNode().Data == 1)
					{
						Get();
						Get();
						list.AddSymbol(",");
						list.AddNumber(CurrentToken.val);
					}
					list.AddSymbol(")");
					Get();
				}
				break;
			case 4:
				switch (GetWayNode().Data)
				{
					case 0:
						Get();
						list.AddKeyword(ResourceStrings.GetInternedString("", 59705));
						break;
					case 1:
						Get();
						list.AddKeyword(ResourceStrings.GetInternedString("", 60013));
						break;
					default:
						throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
				}

				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					list.AddSymbol("(");
					list.AddNumber(CurrentToken.val);
					list.AddSymbol(")");
					Get();
				}

				// This optional suffix makes three Get calls and appends three keywords, all with
				// the true flag.
				if (GetWayNode().Data == 1)
				{
					Get();
					Get();
					Get();
					list.AddKeyword(ResourceStrings.GetInternedString("", 59122), true);
					list.AddKeyword(ResourceStrings.GetInternedString("", 59705), true);
					list.AddKeyword(ResourceStrings.GetInternedString("", 58802), true);
				}
				break;
			// The leading keyword and a space are always appended before the selector chooses
			// between the pair form (1) and the modifier form (0).
			case 5:
				Get();
				list.AddKeyword(ResourceStrings.GetInternedString("", 58985));
				list.AddSpace();

				switch (GetWayNode().Data)
				{
					case 1:
						AppendParenthesizedNumberPair(list);
						break;
					// The modifier form appends a set-operator keyword with an optional
					// parenthesized number. Then come a Get and a spaced keyword, and
					// AppendParenthesizedNumber adds a second qualifier.
					case 0:
						AppendTypeModifier(list);
						Get();
						list.AddSpace();
						list.AddKeyword(ResourceStrings.GetInternedString("", 58660), true);
						list.AddSpace();
						AppendParenthesizedNumber(list);
						break;
					default:
						throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
				}
				break;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Appends the keyword produced by ParseSetOperator. When the selector is 1, it also appends a
	/// parenthesized number, using the same two Get calls before reading CurrentToken.val and one
	/// after as the length pattern in SQLType.
	/// </summary>
	public void AppendTypeModifier(AstNodeWithList parent)
	{
		AstTokenKeyword kw1;
		ParseSetOperator(out kw1);
		parent.Add(kw1);

		int wayNode = GetWayNode().Data;

		// The selector is read only after ParseSetOperator has run, so it reflects the position
		// after the keyword.
		if (wayNode == 1) 
		{
			Get();
			Get();

			parent.AddSymbol("(");
			parent.AddNumber(CurrentToken.val);
			parent.AddSymbol(")");

			Get();
		}
	}

	/// <summary>
	/// Appends a single qualifier. Selector 0 adds the ParseSetOperator keyword with no number.
	/// Selector 1 adds a fixed keyword, optionally followed by a parenthesized number. Any other
	/// value throws.
	/// </summary>
	public void AppendParenthesizedNumber(AstNodeWithList parent)
	{
		AstTokenKeyword keyword;
		int wayNode = GetWayNode().Data;

		switch (wayNode)
		{
			case 0:
				{
					ParseSetOperator(out keyword);
					parent.Add(keyword);
					break;
				}
			case 1:
				{
					Get();
					parent.AddKeyword(ResourceStrings.GetInternedString("", 61507));

					if (GetWayNode().Data == 1)
					{
						Get();
						Get();

						parent.AddSymbol("(");
						parent.AddNumber(CurrentToken.val);
						parent.AddSymbol(")");

						Get();
					}
					break;
				}
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Works like AppendParenthesizedNumber with two extensions. Selector 0 also allows a
	/// parenthesized number after the set-operator keyword. Selector 1 allows a comma-separated
	/// second number inside the parentheses.
	/// </summary>
	public void AppendParenthesizedNumberPair(AstNodeWithList parent)
	{
		AstTokenKeyword keyword;
		int wayNode = GetWayNode().Data;

		switch (wayNode)
		{
			case 0:
				{
					ParseSetOperator(out keyword);
					parent.Add(keyword);

					if (GetWayNode().Data == 1)
					{
						Get();
						Get();

						parent.AddSymbol("(");
						parent.AddNumber(CurrentToken.val);
						parent.AddSymbol(")");

						Get();
					}
					break;
				}
			case 1:
				{
					Get();
					parent.AddKeyword(ResourceStrings.GetInternedString("", 61507));

					if (GetWayNode().Data == 1)
					{
						Get();
						Get();

						parent.AddSymbol("(");
						parent.AddNumber(CurrentToken.val);

						// The comma part is checked only after the first number has been appended.
						// The closing symbol and final Get run in either case.
						if (GetWayNode().Data == 1)
						{
							Get();
							Get();

							parent.AddSymbol(",");
							parent.AddNumber(CurrentToken.val);
						}

						parent.AddSymbol(")");

						Get();
					}
					break;
				}
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Always creates a new SQLQualifiedName. For selectors 0 to 9 it adds one fixed builtin part
	/// after a Get. For 10 to 12 it calls Get but adds nothing, so the name gets no builtin part
	/// from this call.
	/// </summary>
	public void ParseBuiltinQualifiedName(out SQLQualifiedName name)
	{
		name = new SQLQualifiedName(SQLContext);

		switch (GetWayNode().Data)
		{
			case 0:
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 59786));
				break;
			case 1:
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 63372));
				break;
			case 2:
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 59629));
				break;
			case 3:
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 61213));
				break;
			case 4:
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 62594));
				break;
			case 5:
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 60540));
				break;
			case 6:
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 61507));
				break;
			case 7:
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 61756));
				break;
			case 8:
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 60503));
				break;
			case 9:
				Get();
				name.AddBuiltin(ResourceStrings.GetInternedString("", 60194));
				break;
			case 10:
				Get();
				break;
			case 11:
				Get();
				break;
			case 12:
				Get();
				break;
			default:
				throw new System.Exception(ResourceStrings.GetInternedString("", 63448));
		}
	}

	/// <summary>
	/// Reads one identifier, calls Get once, then reads the second identifier. The token consumed
	/// by the Get in between is not stored in either output.
	/// </summary>
	public void ParseTwoIdentifiers(out AstTokenIdentifier first, out AstTokenIdentifier second)
	{
		ParseIdentifier(out first);
		Get();
		ParseIdentifier(out second);
	}
}
}
