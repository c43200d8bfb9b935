/*
 * A token within a TextLine that stores its type, offset, length, an optional color and an integer
 * exposed as DetailParenthesisColored. Text asks the owning line to extract the token's substring.
 * After Dispose clears the line reference, Text returns an empty string. Offset, Length, Type and
 * Color stay settable, so the token's position and styling can be changed after it is created.
 */
using System;
using System.Drawing;

namespace CyviNix.ExpressionEditor.TextEditorControl
{
	/// <summary>
	/// Word
	/// </summary>
    internal enum TextWordType
    {
        Space,
        Text,
        Symbol,
        Backet
    }

    internal class TextWord : IDisposable
    {
        private TextLine line;
        private TextWordType type;
        private int offset;
        private int length;
        private int index;

        /// <summary>
        /// Remains Color.Empty when the four-argument constructor is used.
        /// </summary>
        private Color color = Color.Empty;

        public TextWord(TextLine line, TextWordType type, int offset, int length)
        {
            this.line = line;
            this.type = type;
            this.offset = offset;
            this.length = length;
        }

        public TextWord(TextLine line, TextWordType type, int offset, int length, Color color)
        {
            this.line = line;
            this.type = type;
            this.offset = offset;
            this.length = length;
            this.color = color;
        }

        /// <summary>
        /// Only drops the line reference; the token holds no unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            line = null;
        }

        public TextLine Line
        {
            get { return line; }
        }

        public TextWordType Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public int Offset
        {
            get 
            { 
                return offset; 
            }
            set 
            { 
                offset = value; 
            }
        }

        public int Length
        {
            get
            {
                return length;
            }
            set
            {
                length = value;
            }
        }

        public Color Color
        {
            get
            {
                return color;
            }
            set
            {
                color = value;
            }
        }

        public string Text
        {
            get
            {
                // A disposed token, or one whose line was cleared, yields an empty string instead
                // of calling into a line.
                if (line == null)
                    return string.Empty;
                return line.GetWord(this);
            }
        }

        /// <summary>
        /// Reads and writes the index field; nothing else in the class uses it.
        /// </summary>
        public int DetailParenthesisColored
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }
    }
}
