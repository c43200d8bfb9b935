/*
 * Wraps a TextSpan and adds a line and a start column; Kind, Width and Text read and write through
 * to the wrapped span.
 */
#pragma warning disable 1591

internal class TokenPart
{
	private TextSpan data;

	public TextSpan Data
	{
		get
		{
			return this.data;
		}
	}

	public TokenKind Kind
	{
		get
		{
			return this.data.Kind;
		}
		set
		{
			this.data.Kind = value;
		}
	}

	public int Line
	{
		get
		{
			return this.line;
		}

		set
		{
			this.line = value;
		}
	}
	private int line;

	public int Start
	{
		get
		{
			return this.start;
		}

		set
		{
			this.start = value;
		}
	}
	private int start;

	public int End
	{
		get
		{
			return this.start + this.Width;
		}
	}

	public int Width
	{
		get
		{
			return this.data.Length;
		}

		set
		{
			this.data.Length = value;
		}
	}

	public string Text
	{
		get
		{
			return this.data.Text;
		}
	}

	public TokenPart(TextSpan item)
	{
		this.data = item;
	}

	public bool Covers(int col)
	{
		// Half-open test: with Start 4 and Width 3, columns 4 to 6 are covered and 7 is not.
		return col >= this.start && col < this.End;
	}
}
