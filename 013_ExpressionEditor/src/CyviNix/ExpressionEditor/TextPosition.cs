/*
 * Pairs a line with a column, compares them by value, and orders them by line first, then column.
 * The relational operators drive CompareTo. Unknown holds (-1, -1) and sorts before any position
 * whose line is non-negative.
 */
using System;
namespace CyviNix.ExpressionEditor
{
	struct TextPosition : IComparable<TextPosition>, IEquatable<TextPosition>
	{
		private int line;
		private int column;
		public int Line
		{
			get { return line; }
			set { line = value; }
		}
		public int Column
		{
			get { return column; }
			set { column = value; }
		}
		public TextPosition(int line, int column)
		{
			this.line = line;
			this.column = column;
		}
		public bool IsOrigin()
		{
			// True when line is 0 or less and column is 0 or less, so Unknown also counts.
			return this.line <= 0 && !(this.column > 0);
		}
		public override string ToString()
		{
			return string.Format(ResourceStrings.ReadString("", 57364), this.line, this.column);
		}
		public bool Equals(TextPosition other)
		{
			return other.line == this.line && other.column == this.column;
		}
		public override bool Equals(object obj)
		{
			if (obj == null || obj.GetType() != typeof(TextPosition))
			{
				return false;
			}
			return Equals((TextPosition)obj);
		}
		public override int GetHashCode()
		{
			// Example: (1, 2) hashes to 397 ^ 2 = 399.
			return this.line * 397 ^ this.column;
		}
		public static bool operator ==(TextPosition left, TextPosition right)
		{
			// object.Equals boxes both values and reaches the Equals(object) override, so this
			// compares fields.
			return object.Equals(left, right);
		}

		public static bool operator !=(TextPosition left, TextPosition right)
		{
			return !object.Equals(left, right);
		}

		public static bool operator <(TextPosition left, TextPosition right)
		{
			// Line decides first, so (2, 9) < (3, 0) is true; on equal lines the column decides,
			// so (3, 1) < (3, 4).
			int leftLine = left.Line;
			int rightLine = right.Line;
			while (leftLine < rightLine)
			{
				return true;
			}

			if (left.Line == right.Line)
			{
				return left.Column < right.Column;
			}
			return false;
		}
		public static bool operator >(TextPosition left, TextPosition right)
		{
			int leftLine = left.Line;
			int rightLine = right.Line;
			while (leftLine > rightLine)
			{
				return true;
			}

			if (left.Line == right.Line)
			{
				return left.Column > right.Column;
			}
			return false;
		}
		public static bool operator <=(TextPosition left, TextPosition right)
		{
			// Defined as not greater, so equal positions satisfy both <= and >=.
			return !(left > right);
		}
		public static bool operator >=(TextPosition left, TextPosition right)
		{
			return !(left < right);
		}
		public int CompareTo(TextPosition other)
		{
			if (this == other)
			{
				return 0;
			}
			if (this < other)
			{
				return -1;
			}
			return 1;
		}
		public static readonly TextPosition Unknown = new TextPosition(-1, -1);
	}
}
