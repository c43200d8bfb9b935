#region Using directives

using System;
using System.Text;

#endregion

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Kinds 1 to 8 come straight from NextToken's states. Punctuation, operator and keyword kinds
	/// are interleaved between 9 and 148, and 149 means nothing matched.
	/// </summary>
	internal class InformixScanner : BaseScanner
	{
		public const int charSetSize = 65536;
		/// <summary>
		/// Both are 149, the kind given to any text that no state accepts, such as a lone '!' or
		/// '|'.
		/// </summary>
		public const int maxT = 149;
		public const int noSym = 149;
		/// <summary>
		/// Only kinds 0 to 19 have names. The other kinds appear as bare numbers in CheckLiteral
		/// and NextToken, so a renumbering must be made in both.
		/// </summary>
		public const int _EOF = 0;
		public const int _integer = 1;
		public const int _real = 2;
		public const int _ODBCDateTime = 3;
		public const int _NonQuotedIdentifier = 4;
		public const int _QuotedIdentifier = 5;
		public const int _HexLiteral = 6;
		public const int _ASCIIStringLiteral = 7;
		public const int _Variable = 8;
		public const int _AVG = 9;
		public const int _MIN = 10;
		public const int _MAX = 11;
		public const int _SUM = 12;
		public const int _COUNT = 13;
		public const int _RANGE = 14;
		public const int _STDEV = 15;
		public const int _VARIANCE = 16;
		public const int _LIKE = 17;
		public const int _BETWEEN = 18;
		public const int _IN = 19;

		/// <summary>
		/// Holds the same words CheckLiteral maps, all in lowercase. GetKeywords hands this array
		/// out.
		/// </summary>
		private static string[] keywords = 
		{
			"avg",
			"min",
			"max",
			"sum",
			"count",
			"range",
			"stdev",
			"variance",
			"like",
			"between",
			"in",
			"for",
			"read",
			"only",
			"update",
			"of",
			"order",
			"by",
			"asc",
			"desc",
			"union",
			"all",
			"where",
			"having",
			"select",
			"skip",
			"first",
			"limit",
			"middle",
			"distinct",
			"unique",
			"group",
			"as",
			"from",
			"cross",
			"join",
			"inner",
			"left",
			"right",
			"full",
			"outer",
			"on",
			"or",
			"and",
			"not",
			"true",
			"false",
			"is",
			"null",
			"escape",
			"exists",
			"some",
			"any",
			"rowid",
			"row",
			"set",
			"multiset",
			"list",
			"case",
			"when",
			"then",
			"else",
			"end",
			"year",
			"month",
			"day",
			"hour",
			"minute",
			"second",
			"fraction",
			"int",
			"integer",
			"smallint",
			"int8",
			"smallfloat",
			"real",
			"text",
			"byte",
			"date",
			"boolean",
			"blob",
			"clob",
			"collection",
			"char",
			"character",
			"nchar",
			"lvarchar",
			"serial",
			"serial8",
			"float",
			"double",
			"precision",
			"nvarchar",
			"varchar",
			"varying",
			"decimal",
			"dec",
			"numeric",
			"money",
			"interval",
			"datetime",
			"to",
			"cast",
			"extend",
			"current",
			"current_role",
			"default_role",
			"dbservername",
			"sitename",
			"today",
			"user",
			"units",
			"curval",
			"nextval"
		};

		/// <summary>
		/// NextToken reads both tables filled here, so they need to be set before the first token
		/// is read.
		/// </summary>
		public override void InitInternal()
		{
			// Codes 1 to 32, the control characters and space, count as whitespace. NextToken
			// skips them only while AllowSpaces is set.
			this.ignore[1] = true;
			this.ignore[2] = true;
			this.ignore[3] = true;
			this.ignore[4] = true;
			this.ignore[5] = true;
			this.ignore[6] = true;
			this.ignore[7] = true;
			this.ignore[8] = true;
			this.ignore[9] = true;
			this.ignore[10] = true;
			this.ignore[11] = true;
			this.ignore[12] = true;
			this.ignore[13] = true;
			this.ignore[14] = true;
			this.ignore[15] = true;
			this.ignore[16] = true;
			this.ignore[17] = true;
			this.ignore[18] = true;
			this.ignore[19] = true;
			this.ignore[20] = true;
			this.ignore[21] = true;
			this.ignore[22] = true;
			this.ignore[23] = true;
			this.ignore[24] = true;
			this.ignore[25] = true;
			this.ignore[26] = true;
			this.ignore[27] = true;
			this.ignore[28] = true;
			this.ignore[29] = true;
			this.ignore[30] = true;
			this.ignore[31] = true;
			this.ignore[32] = true;
			// Characters with no entry below fall to state 18 and start an identifier. These
			// include letters, '$' and '_'.
			this.start.DefaultState = 18;
			// State 0 yields a noSym token at once. Control characters and space land here when
			// AllowSpaces is off, as do '%', '&', '\', '^', '`' and '}'.
			this.start[1] = 0;
			this.start[2] = 0;
			this.start[3] = 0;
			this.start[4] = 0;
			this.start[5] = 0;
			this.start[6] = 0;
			this.start[7] = 0;
			this.start[8] = 0;
			this.start[9] = 0;
			this.start[10] = 0;
			this.start[11] = 0;
			this.start[12] = 0;
			this.start[13] = 0;
			this.start[14] = 0;
			this.start[15] = 0;
			this.start[16] = 0;
			this.start[17] = 0;
			this.start[18] = 0;
			this.start[19] = 0;
			this.start[20] = 0;
			this.start[21] = 0;
			this.start[22] = 0;
			this.start[23] = 0;
			this.start[24] = 0;
			this.start[25] = 0;
			this.start[26] = 0;
			this.start[27] = 0;
			this.start[28] = 0;
			this.start[29] = 0;
			this.start[30] = 0;
			this.start[31] = 0;
			this.start[32] = 0;
			// '!', '<', '>', ':', '|' and '.' go to states that look at the following character.
			// The remaining punctuation maps to states that finish immediately.
			this.start[33] = 65;
			// A double quote opens a quoted identifier in state 19; a single quote opens a string
			// literal in state 24.
			this.start[34] = 19;
			this.start[35] = 55;
			this.start[37] = 0;
			this.start[38] = 0;
			this.start[39] = 24;
			this.start[40] = 41;
			this.start[41] = 42;
			this.start[42] = 43;
			this.start[43] = 46;
			this.start[44] = 40;
			this.start[45] = 47;
			this.start[46] = 62;
			this.start[47] = 48;
			// '0' gets state 29, which unlike state 28 for '1' to '9' also accepts 'x' for a hex
			// literal.
			this.start[48] = 29;
			this.start[49] = 28;
			this.start[50] = 28;
			this.start[51] = 28;
			this.start[52] = 28;
			this.start[53] = 28;
			this.start[54] = 28;
			this.start[55] = 28;
			this.start[56] = 28;
			this.start[57] = 28;
			this.start[58] = 63;
			this.start[59] = 39;
			this.start[60] = 64;
			this.start[61] = 44;
			this.start[62] = 66;
			this.start[63] = 54;
			this.start[64] = 27;
			this.start[91] = 52;
			this.start[92] = 0;
			this.start[93] = 53;
			this.start[94] = 0;
			this.start[96] = 0;
			// '{' opens the escape handled by states 8 to 17, which ends as kind 3.
			this.start[123] = 8;
			this.start[124] = 49;
			this.start[125] = 0;
		}

		/// <summary>
		/// When an identifier's lowered text is a keyword, its kind is replaced; any other text
		/// keeps kind 4. For example, 'Select' lowers to 'select' and becomes kind 37.
		/// </summary>
		public override void CheckLiteral(Token t)
		{
			switch (t.val.ToLower())
			{
				case "all":
					t.kind = 32;
					break;
				case "and":
					t.kind = 59;
					break;
				case "any":
					t.kind = 68;
					break;
				case "as":
					t.kind = 48;
					break;
				case "asc":
					t.kind = 29;
					break;
				case "avg":
					t.kind = 9;
					break;
				case "between":
					t.kind = 18;
					break;
				case "blob":
					t.kind = 106;
					break;
				case "boolean":
					t.kind = 105;
					break;
				case "by":
					t.kind = 28;
					break;
				case "byte":
					t.kind = 103;
					break;
				case "case":
					t.kind = 84;
					break;
				case "cast":
					t.kind = 128;
					break;
				case "char":
					t.kind = 109;
					break;
				case "character":
					t.kind = 110;
					break;
				case "clob":
					t.kind = 107;
					break;
				case "collection":
					t.kind = 108;
					break;
				case "count":
					t.kind = 13;
					break;
				case "cross":
					t.kind = 50;
					break;
				case "current":
					t.kind = 131;
					break;
				case "current_role":
					t.kind = 132;
					break;
				case "curval":
					t.kind = 139;
					break;
				case "date":
					t.kind = 104;
					break;
				case "datetime":
					t.kind = 126;
					break;
				case "day":
					t.kind = 91;
					break;
				case "dbservername":
					t.kind = 134;
					break;
				case "dec":
					t.kind = 122;
					break;
				case "decimal":
					t.kind = 121;
					break;
				case "default_role":
					t.kind = 133;
					break;
				case "desc":
					t.kind = 30;
					break;
				case "distinct":
					t.kind = 42;
					break;
				case "double":
					t.kind = 116;
					break;
				case "else":
					t.kind = 87;
					break;
				case "end":
					t.kind = 88;
					break;
				case "escape":
					t.kind = 65;
					break;
				case "exists":
					t.kind = 66;
					break;
				case "extend":
					t.kind = 130;
					break;
				case "false":
					t.kind = 62;
					break;
				case "first":
					t.kind = 39;
					break;
				case "float":
					t.kind = 115;
					break;
				case "for":
					t.kind = 21;
					break;
				case "fraction":
					t.kind = 95;
					break;
				case "from":
					t.kind = 49;
					break;
				case "full":
					t.kind = 55;
					break;
				case "group":
					t.kind = 44;
					break;
				case "having":
					t.kind = 36;
					break;
				case "hour":
					t.kind = 92;
					break;
				case "in":
					t.kind = 19;
					break;
				case "inner":
					t.kind = 52;
					break;
				case "int":
					t.kind = 96;
					break;
				case "int8":
					t.kind = 99;
					break;
				case "integer":
					t.kind = 97;
					break;
				case "interval":
					t.kind = 125;
					break;
				case "is":
					t.kind = 63;
					break;
				case "join":
					t.kind = 51;
					break;
				case "left":
					t.kind = 53;
					break;
				case "like":
					t.kind = 17;
					break;
				case "limit":
					t.kind = 40;
					break;
				case "list":
					t.kind = 83;
					break;
				case "lvarchar":
					t.kind = 112;
					break;
				case "max":
					t.kind = 11;
					break;
				case "middle":
					t.kind = 41;
					break;
				case "min":
					t.kind = 10;
					break;
				case "minute":
					t.kind = 93;
					break;
				case "money":
					t.kind = 124;
					break;
				case "month":
					t.kind = 90;
					break;
				case "multiset":
					t.kind = 82;
					break;
				case "nchar":
					t.kind = 111;
					break;
				case "nextval":
					t.kind = 140;
					break;
				case "not":
					t.kind = 60;
					break;
				case "null":
					t.kind = 64;
					break;
				case "numeric":
					t.kind = 123;
					break;
				case "nvarchar":
					t.kind = 118;
					break;
				case "of":
					t.kind = 25;
					break;
				case "on":
					t.kind = 57;
					break;
				case "only":
					t.kind = 23;
					break;
				case "or":
					t.kind = 58;
					break;
				case "order":
					t.kind = 27;
					break;
				case "outer":
					t.kind = 56;
					break;
				case "precision":
					t.kind = 117;
					break;
				case "range":
					t.kind = 14;
					break;
				case "read":
					t.kind = 22;
					break;
				case "real":
					t.kind = 101;
					break;
				case "right":
					t.kind = 54;
					break;
				case "row":
					t.kind = 80;
					break;
				case "rowid":
					t.kind = 75;
					break;
				case "second":
					t.kind = 94;
					break;
				case "select":
					t.kind = 37;
					break;
				case "serial":
					t.kind = 113;
					break;
				case "serial8":
					t.kind = 114;
					break;
				case "set":
					t.kind = 81;
					break;
				case "sitename":
					t.kind = 135;
					break;
				case "skip":
					t.kind = 38;
					break;
				case "smallfloat":
					t.kind = 100;
					break;
				case "smallint":
					t.kind = 98;
					break;
				case "some":
					t.kind = 67;
					break;
				case "stdev":
					t.kind = 15;
					break;
				case "sum":
					t.kind = 12;
					break;
				case "text":
					t.kind = 102;
					break;
				case "then":
					t.kind = 86;
					break;
				case "to":
					t.kind = 127;
					break;
				case "today":
					t.kind = 136;
					break;
				case "true":
					t.kind = 61;
					break;
				case "union":
					t.kind = 31;
					break;
				case "unique":
					t.kind = 43;
					break;
				case "units":
					t.kind = 138;
					break;
				case "update":
					t.kind = 24;
					break;
				case "user":
					t.kind = 137;
					break;
				case "variance":
					t.kind = 16;
					break;
				case "varchar":
					t.kind = 119;
					break;
				case "varying":
					t.kind = 120;
					break;
				case "when":
					t.kind = 85;
					break;
				case "where":
					t.kind = 35;
					break;
				case "year":
					t.kind = 89;
					break;
			}
		}

		/// <summary>
		/// Returns the static array itself rather than a copy, so all scanners and callers share
		/// the one instance.
		/// </summary>
		public override string[] GetKeywords()
		{
			return InformixScanner.keywords;
		}

		/// <summary>
		/// Each case is a state. A 'goto case' appends the current character and moves to another
		/// state, and a 'break' ends the token with the kind just set. The reader is left on the
		/// first character after the token.
		/// </summary>
		public override Token NextToken()
		{
			// With AllowSpaces off nothing is skipped, so a space reaches state 0 and comes back
			// as a noSym token.
			while (this.ch != Helpers.EOF && this.AllowSpaces && this.ignore[this.ch])
				this.NextCh();
			// Codes 47 and 45 are '/' and '-'. A helper that returns true has consumed the whole
			// comment, and the recursive call then skips any whitespace or further comments after
			// it. When there is no comment, '/' or '-' stays current and is scanned as kind 71 or
			// 70.
			if (this.AllowComments && (this.ch == 47 && Comment0() || this.ch == 45 && Comment1()))
				return NextToken();
			StringBuilder vsb = new StringBuilder();
			Token t = new Token();
			// The position is taken before the first character is consumed, so it marks where the
			// token starts. The column is 1-based: pos 12 with lineStart 10 gives column 3.
			t.pos.pos = pos;
			t.pos.col = (pos - lineStart) + 1;
			t.pos.line = line;
			int start;
			if (this.ch == Helpers.EOF)
				start = -1;
			else
				start = (int)this.start[this.ch];
			// The first character is appended and consumed before the switch, so every state tests
			// the character after the one that chose it.
			vsb.Append(this.valCh);
			NextCh();
			switch (start)
			{
				case -1:
					{
						t.kind = Helpers.eofSym;
						break;
					} // NextCh already done
				case 0:
					{
						t.kind = noSym;
						break;
					} // NextCh already done
				// States 1 to 4 carry on a number that began with '.' and a digit. Tracing '.5e3':
				// it goes through states 62, 1, 2 and 4 and ends as kind 2, while '.5e' alone is
				// noSym.
				case 1:
					{
						if (ch >= '0' && ch <= '9')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 1;
						}
						else if (ch == 'e')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 2;
						}
						else
						{
							t.kind = 2; break;
						}
					}
				case 2:
					{
						if (ch >= '0' && ch <= '9')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 4;
						}
						else if (ch == '+' || ch == '-')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 3;
						}
						else
						{
							t.kind = noSym; break;
						}
					}
				case 3:
					{
						if (ch >= '0' && ch <= '9')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 4;
						}
						else
						{
							t.kind = noSym; break;
						}
					}
				case 4:
					{
						if (ch >= '0' && ch <= '9')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 4;
						}
						else
						{
							t.kind = 2; break;
						}
					}
				// States 5 to 7 read an exponent that follows integer digits directly. '3e5' and
				// '3e-5' end as kind 2, while '3e' or '3e+' on its own is noSym.
				case 5:
					{
						if (ch >= '0' && ch <= '9')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 7;
						}
						else if (ch == '+' || ch == '-')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 6;
						}
						else
						{
							t.kind = noSym; break;
						}
					}
				case 6:
					{
						if (ch >= '0' && ch <= '9')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 7;
						}
						else
						{
							t.kind = noSym; break;
						}
					}
				case 7:
					{
						if (ch >= '0' && ch <= '9')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 7;
						}
						else
						{
							t.kind = 2; break;
						}
					}
				// No state here loops on whitespace, so at most one whitespace character is
				// allowed at each optional spot.
				case 8:
					{
						if (ch >= '\u0009' && ch <= '\u000a' || ch == '\u000d' || ch == ' ')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 9;
						}
						else if (ch == 't')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 30;
						}
						else if (ch == 'd')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 10;
						}
						else
						{
							t.kind = noSym; break;
						}
					}
				case 9:
					{
						if (ch == 't')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 30;
						}
						else if (ch == 'd')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 10;
						}
						else
						{
							t.kind = noSym; break;
						}
					}
				// An 'n' may stand right before the opening quote, either directly or after one
				// whitespace character.
				case 10:
					{
						if (ch >= '\u0009' && ch <= '\u000a' || ch == '\u000d' || ch == ' ')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 11;
						}
						else if (ch == '\'')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 13;
						}
						else if (ch == 'n')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 12;
						}
						else
						{
							t.kind = noSym; break;
						}
					}
				case 11:
					{
						if (ch == '\'')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 13;
						}
						else if (ch == 'n')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 12;
						}
						else
						{
							t.kind = noSym; break;
						}
					}
				case 12:
					{
						if (ch == '\'')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 13;
						}
						else
						{
							t.kind = noSym; break;
						}
					}
				// Takes every character up to the next quote. Reaching end of input first makes
				// the whole escape noSym.
				case 13:
					{
						if (ch == '\'')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 14;
						}
						else if (ch == Helpers.EOF)
						{
							t.kind = noSym; break;
						}
						else
						{
							vsb.Append(valCh);
							NextCh();
							goto case 13;
						}
					}
				// '}' ends the escape, either directly or after one whitespace character. A second
				// quote is a doubled quote inside the text, so state 16 keeps reading. For
				// example, {d 'a''b'} passes through states 8, 10, 11, 13, 14, 16, 14 and 17.
				case 14:
					{
						if (ch >= '\u0009' && ch <= '\u000a' || ch == '\u000d' || ch == ' ')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 15;
						}
						else if (ch == '}')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 17;
						}
						else if (ch == '\'')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 16;
						}
						else
						{
							t.kind = noSym; break;
						}
					}
				case 15:
					{
						if (ch == '}')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 17;
						}
						else
						{
							t.kind = noSym; break;
						}
					}
				case 16:
					{
						if (ch == '\'')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 14;
						}
						else if (ch == Helpers.EOF)
						{
							t.kind = noSym; break;
						}
						else
						{
							vsb.Append(valCh);
							NextCh();
							goto case 16;
						}
					}
				case 17:
					{
						t.kind = 3; break;
					}
				// Identifier characters are '$', '_', ASCII letters and digits, code 0 and
				// anything from '~' upward.
				case 18:
					{
						if (ch == '\u0000' || ch == '$' || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~') {
							vsb.Append(valCh);
							NextCh();
							goto case 18;
						} else {
							// Returns here because val must be set before CheckLiteral reads it;
							// the assignment after the switch would come too late.
							t.kind = 4; t.val = vsb.ToString(); CheckLiteral(t);
							return t;
						}
					}
				// States 19 to 21 read a double-quoted identifier in which a doubled quote stands
				// for one quote. "a""b" goes through states 19, 20, 21 and 20 and ends as kind 5,
				// with its quotes kept in val. If end of input comes before the closing quote, the
				// result is noSym.
				case 19:
					{
						if (ch == '"')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 20;
						}
						else if (ch == Helpers.EOF)
						{
							t.kind = noSym; break;
						}
						else
						{
							vsb.Append(valCh);
							NextCh();
							goto case 19;
						}
					}
				case 20:
					{
						if (ch == '"')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 21;
						}
						else
						{
							t.kind = 5; break;
						}
					}
				case 21:
					{
						if (ch == '"')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 20;
						}
						else if (ch == Helpers.EOF)
						{
							t.kind = noSym; break;
						}
						else
						{
							vsb.Append(valCh);
							NextCh();
							goto case 21;
						}
					}
				// Only '0'-'9' and lowercase 'a'-'f' count as hex digits. '0x' with no digits
				// gives noSym; '0x1f' gives kind 6.
				case 22:
					{
						if (ch >= '0' && ch <= '9' || ch >= 'a' && ch <= 'f')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 23;
						}
						else
						{
							t.kind = noSym; break;
						}
					}
				case 23:
					{
						if (ch >= '0' && ch <= '9' || ch >= 'a' && ch <= 'f')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 23;
						}
						else
						{
							t.kind = 6; break;
						}
					}
				// States 24 to 26 read a single-quoted string in the same way, with '' as an
				// embedded quote. 'it''s' ends as kind 7 with its outer quotes kept.
				case 24:
					{
						if (ch == '\'')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 25;
						}
						else if (ch == Helpers.EOF)
						{
							t.kind = noSym; break;
						}
						else
						{
							vsb.Append(valCh);
							NextCh();
							goto case 24;
						}
					}
				case 25:
					{
						if (ch == '\'')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 26;
						}
						else
						{
							t.kind = 7; break;
						}
					}
				case 26:
					{
						if (ch == '\'')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 25;
						}
						else if (ch == Helpers.EOF)
						{
							t.kind = noSym; break;
						}
						else
						{
							vsb.Append(valCh);
							NextCh();
							goto case 26;
						}
					}
				// Takes the same characters as an identifier, but no keyword lookup is done. A
				// lone '@' is also kind 8.
				case 27:
					{
						if (ch == '\u0000' || ch == '$' || ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'Z' || ch == '_' || ch >= 'a' && ch <= 'z' || ch >= '~') {
							vsb.Append(valCh);
							NextCh();
							goto case 27;
						} else {
							t.kind = 8; break;
						}
					}
				// For '1' to '9', digits continue here. '42' ends as kind 1, '42.' moves on to
				// state 31 and '42e' to state 5.
				case 28:
					{
						if (ch >= '0' && ch <= '9')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 28;
						}
						else if (ch == '.')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 31;
						}
						else if (ch == 'e')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 5;
						}
						else
						{
							t.kind = 1; break;
						}
					}
				// Only a leading '0' can be followed by 'x'. '10x' ends as integer 10 and leaves
				// 'x' for the next token.
				case 29:
					{
						if (ch >= '0' && ch <= '9')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 28;
						}
						else if (ch == '.')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 31;
						}
						else if (ch == 'e')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 5;
						}
						else if (ch == 'x')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 22;
						}
						else
						{
							t.kind = 1; break;
						}
					}
				case 30:
					{
						if (ch >= '\u0009' && ch <= '\u000a' || ch == '\u000d' || ch == ' ')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 11;
						}
						else if (ch == 's')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 10;
						}
						else if (ch == '\'')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 13;
						}
						else if (ch == 'n')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 12;
						}
						else
						{
							t.kind = noSym; break;
						}
					}
				// '12.' with no digits after the point is already kind 2. Digits go to state 32,
				// and 'e' goes to the exponent states 33 to 38.
				case 31:
					{
						if (ch >= '0' && ch <= '9')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 32;
						}
						else if (ch == 'e')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 33;
						}
						else
						{
							t.kind = 2; break;
						}
					}
				case 32:
					{
						if (ch >= '0' && ch <= '9')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 32;
						}
						else if (ch == 'e')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 34;
						}
						else
						{
							t.kind = 2; break;
						}
					}
				// After 'e' a digit or sign is required, and after a sign a digit. '12.e' and
				// '12.5e+' both end as noSym.
				case 33:
					{
						if (ch >= '0' && ch <= '9')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 35;
						}
						else if (ch == '+' || ch == '-')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 36;
						}
						else
						{
							t.kind = noSym; break;
						}
					}
				case 34:
					{
						if (ch >= '0' && ch <= '9')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 37;
						}
						else if (ch == '+' || ch == '-')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 38;
						}
						else
						{
							t.kind = noSym; break;
						}
					}
				case 35:
					{
						if (ch >= '0' && ch <= '9')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 35;
						}
						else
						{
							t.kind = 2; break;
						}
					}
				case 36:
					{
						if (ch >= '0' && ch <= '9')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 35;
						}
						else
						{
							t.kind = noSym; break;
						}
					}
				case 37:
					{
						if (ch >= '0' && ch <= '9')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 37;
						}
						else
						{
							t.kind = 2; break;
						}
					}
				case 38:
					{
						if (ch >= '0' && ch <= '9')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 37;
						}
						else
						{
							t.kind = noSym; break;
						}
					}
				// These states end the token with no further look-ahead, because the character was
				// consumed before the switch or by the state that jumped here.
				case 39:
					{
						t.kind = 20; break;
					}
				case 40:
					{
						t.kind = 26; break;
					}
				case 41:
					{
						t.kind = 33; break;
					}
				case 42:
					{
						t.kind = 34; break;
					}
				case 43:
					{
						t.kind = 45; break;
					}
				case 44:
					{
						t.kind = 46; break;
					}
				case 45:
					{
						t.kind = 47; break;
					}
				case 46:
					{
						t.kind = 69; break;
					}
				case 47:
					{
						t.kind = 70; break;
					}
				case 48:
					{
						t.kind = 71; break;
					}
				// A lone '|' gives noSym; only '||' is a token.
				case 49:
					{
						if (ch == '|')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 50;
						}
						else
						{
							t.kind = noSym; break;
						}
					}
				case 50:
					{
						t.kind = 72; break;
					}
				case 51:
					{
						t.kind = 73; break;
					}
				case 52:
					{
						t.kind = 76; break;
					}
				case 53:
					{
						t.kind = 77; break;
					}
				case 54:
					{
						t.kind = 78; break;
					}
				case 55:
					{
						t.kind = 129; break;
					}
				case 56:
					{
						t.kind = 141; break;
					}
				case 57:
					{
						t.kind = 142; break;
					}
				case 58:
					{
						t.kind = 143; break;
					}
				case 59:
					{
						t.kind = 144; break;
					}
				case 60:
					{
						t.kind = 146; break;
					}
				case 61:
					{
						t.kind = 147; break;
					}
				// A '.' followed by a digit starts a real number such as '.5'. '.*' is kind 47,
				// and the point alone is kind 74.
				case 62:
					{
						if (ch >= '0' && ch <= '9')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 1;
						}
						else if (ch == '*')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 45;
						}
						else
						{
							t.kind = 74; break;
						}
					}
				// '::' is kind 73 and a single ':' is kind 79.
				case 63:
					{
						if (ch == ':')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 51;
						}
						else
						{
							t.kind = 79; break;
						}
					}
				// '<>' is kind 141, '<=' is 143 and a plain '<' is 145.
				case 64:
					{
						if (ch == '>')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 56;
						}
						else if (ch == '=')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 58;
						}
						else
						{
							t.kind = 145; break;
						}
					}
				// '!=' is kind 142, '!>' is 144 and '!<' is 147. A '!' alone is noSym.
				case 65:
					{
						if (ch == '=')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 57;
						}
						else if (ch == '>')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 59;
						}
						else if (ch == '<')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 61;
						}
						else
						{
							t.kind = noSym; break;
						}
					}
				// '>=' is kind 146 and a plain '>' is 148.
				case 66:
					{
						if (ch == '=')
						{
							vsb.Append(valCh);
							NextCh();
							goto case 60;
						}
						else
						{
							t.kind = 148; break;
						}
					}
			} // switch
			// Every token except an identifier gets its text here. A noSym token keeps the
			// characters read up to the failing state.
			t.val = vsb.ToString();
			return t;
		} // NextToken

		protected bool Comment0()
		{
			// Saves every field the rollback below restores: line, line start, position, buffer
			// position and both forms of the current character.
			int level = 1, line0 = line, lineStart0 = lineStart, pos0 = pos, bufPos0 = fBuffer.Pos;
			int ch0 = ch;
			char valCh0 = valCh;
			NextCh();
			if (ch == '*') {
				NextCh();
				for(;;) {
					if (ch == '*') {
						NextCh();
						if (ch == '/') {
							level--;
							// For a comment that spans one line break, line has grown by one since
							// line0, so oldEols is 1. The NextCh call steps past the closing '/'.
							if (level == 0) { oldEols = line - line0; NextCh(); return true; }
							NextCh();
						}
					} else if (ch == Helpers.EOF) {
						// Returns without restoring anything. NextToken then finds ch at end of
						// input and returns the end token, so an unclosed comment takes the rest
						// of the text.
						return false;
					} else NextCh();
				}
			} else {
				// When the peeked character was a line break, this undoes the line advance from
				// stepping onto it, so the token at '/' keeps its own line.
				if (ch == Helpers.EOL) { line--; lineStart = lineStart0; }
				pos = pos0; fBuffer.Pos = bufPos0; ch = ch0; valCh = valCh0;
				return false;
			}
		}

		/// <summary>
		/// Uses the same rollback scheme for '--' comments, which run to a carriage return (13) or
		/// EOL. The terminator is consumed, and the line breaks crossed are stored in oldEols.
		/// </summary>
		protected bool Comment1()
		{
			int level = 1, line0 = line, lineStart0 = lineStart, pos0 = pos, bufPos0 = fBuffer.Pos;
			int ch0 = ch;
			char valCh0 = valCh;
			NextCh();
			if (ch == '-') {
				NextCh();
				for(;;) {
					if (ch == 13 || ch == Helpers.EOL) {
						level--;
						if (level == 0) { oldEols = line - line0; NextCh(); return true; }
						NextCh();
					} else if (ch == Helpers.EOF) {
						// As in Comment0, a '--' comment that reaches end of input returns false,
						// and NextToken then returns the end token.
						return false;
					} else NextCh();
				}
			} else {
				if (ch == Helpers.EOL) { line--; lineStart = lineStart0; }
				pos = pos0; fBuffer.Pos = bufPos0; ch = ch0; valCh = valCh0;
				return false;
			}
		}
	}
}
