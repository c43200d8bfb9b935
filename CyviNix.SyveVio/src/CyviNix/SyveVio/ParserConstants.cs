namespace CyviNix.SyveVio
{
	/// <summary>
	/// Character codes compared with <c>BaseScanner.ch</c> by the scanners.
	/// </summary>
	internal static class CharCodes
	{
		public const int cr = '\r';
		public const int dollar = '$';
		public const int quote = '\'';
		public const int dquote = '"';
		public const int star = '*';
		public const int plus = '+';
		public const int minus = '-';
		public const int period = '.';
		public const int zero = '0';
		public const int nine = '9';
		public const int A = 'A';
		public const int Z = 'Z';
		public const int lbracket = '[';
		public const int rbracket = ']';
		public const int underscore = '_';
		public const int a = 'a';
		public const int e = 'e';
		public const int f = 'f';
		public const int x = 'x';
		public const int z = 'z';
		public const int tilde = '~';
	}

	// The new-line index the parsers pass to AddKeyword/AddSpace/InsertIdentifier under these
	// names; every other call site passes 2 (one normal space between two neighbours).

	internal static class SQLOptions
	{
		public const int OPModifierAll = 2;
	}

	internal static class SQLFormattingOptions
	{
		public const int kDoubleLine = 2;
	}

	internal static class MsgFlags
	{
		public const int Choosing = 2;
	}

	internal static class OutputOptions
	{
		public const int AddSpaceOutside = 2;
	}

	internal static class ParseStage
	{
		public const int WayCalc = 2;
	}

	internal static class TokenQuotedType
	{
		public const int DoubleQuote = 2;
	}

	internal static class MetadataNameType
	{
		public const int ntObjectOwner = 2;
	}
}
