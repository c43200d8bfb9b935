namespace CyviNix.ExpressionEditor.TextEditorControl
{
	internal class TextRange
	{
		int offset;
		int length;

		/// <summary>The start offset of the location in the document.</summary>
		[System.ComponentModel.DefaultValue(0)]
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

		/// <summary>The length of the document range of the location.</summary>
		[System.ComponentModel.DefaultValue(0)]
		public int Length
		{
			get
			{
				return this.length;
			}
			set
			{
				this.length = value;
			}
		}

		/// <summary>The end offset of the location in the document.</summary>
		public int EndOffset
		{
			get
			{
				// Inclusive end: a range with offset 5 and length 3 ends at 7. An empty range ends
				// one before its offset.
				return this.offset + this.length - 1;
			}
		}

		/// <summary>Creates a new <see cref="TextRange"/> instance.</summary>
		/// <param name="offset">The start offset in the document.</param>
		/// <param name="length">The length of the document range.</param>
		public TextRange(int offset, int length)
		{
			this.offset = offset;
			this.length = length;
		}

		public bool IsEmpty()
		{
			return this.length == 0;
		}

		public bool Equals(TextRange other)
		{
			if (object.ReferenceEquals(null, other))
			{
				return false;
			}
			if (object.ReferenceEquals(this, other))
			{
				return true;
			}
			return other.offset == offset && other.length == length;
		}

		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(null, obj))
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			// The exact type must match, so a ColorSpan never equals a TextRange with the same
			// offset and length.
			if (obj.GetType() != typeof(TextRange))
			{
				return false;
			}
			return Equals((TextRange)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				return (this.offset * 397) ^ this.length;
			}
		}

		public void Clear()
		{
			this.length = 0;
			this.offset = 0;
		}

		/// <summary>
		/// A shared, mutable instance: calling a setter or Clear on it changes every use of Empty.
		/// </summary>
		public static readonly TextRange Empty = new TextRange(0, 0);
	}
}
