/*
 * A span of a ScanContext's text at an absolute offset. Parts, Extent and Width call
 * view.MeasureLine while parts is null, so token parts are measured lazily on first use.
 */
using System.Collections.Generic;
#pragma warning disable 1591

internal class TextSpan2
{
	private EditorView view;
	private ScanContext source;
	private int offset;
	private int length;
	private int extent;
	private List<TokenPart> parts;

	public ScanContext Source
	{
		get
		{
			return this.source;
		}
	}

	public List<TokenPart> Parts
	{
		get
		{
			if (this.parts == null)
			{
				this.view.MeasureLine(this);
			}
			return this.parts;
		}
		set
		{
			this.parts = value;
		}
	}

	public int Extent
	{
		get
		{
			if (this.parts == null)
			{
				this.view.MeasureLine(this);
			}
			return this.extent;
		}
		set
		{
			this.extent = value;
		}
	}

	public int Offset
	{
		get
		{
			return this.offset;
		}
		set
		{
			this.offset = value;
		}
	}

	public int Width
	{
		get
		{
			int fLength;

			if (this.parts == null)
			{
				this.view.MeasureLine(this);
			}
			fLength = this.length;
			// A trailing Symbol (the line break) is left out, so End stops before it; for example,
			// length 12 with a break of width 2 gives 10.
			if (this.parts.Count > 0)
			{
				if (this.parts[this.Parts.Count - 1].Kind == TokenKind.Symbol)
				{
					fLength -= this.parts[this.parts.Count - 1].Width;
				}
			}
			return fLength;
		}
	}

	public int Length
	{
		get
		{
			return this.length;
		}

		internal set
		{
			this.length = value;
		}
	}

	public int End
	{
		get
		{
			return this.Offset + this.Width;
		}
	}

	public string Text
	{
		get
		{
			// Offsets are absolute, so subtracting StartOffset indexes into Source.Text; for
			// example, offset 105 with StartOffset 100 reads from index 5.
			return this.Source.Text.Substring(this.offset - this.Source.StartOffset, this.length);
		}
	}

	public bool HasParts()
	{
		return this.Parts.Count > 0;
	}

	public TextSpan2(EditorView view, ScanContext source, int offset, int length)
	{
		this.view = view;
		this.source = source;
		this.offset = offset;
		this.length = length;
	}

	public TextSpan2(EditorView view, ScanContext source, int offset)
	{
		this.view = view;
		this.source = source;
		this.offset = offset;
	}

	public bool ContainsOffset(int pos)
	{
		int adOffset;

		adOffset = this.Offset;
		// The equality check lets a zero-length span contain its own Offset; otherwise the range
		// is half-open, from Offset up to Offset + Length.
		if (pos == adOffset)
		{
			return true;
		}
		if (pos >= this.Offset)
		{
			return pos < this.Offset + this.Length;
		}
		return false;
	}

}
