/*
 * A TextRange tagged with a ColorSpanType and a color, describing an offset and length of text to
 * color. The three-argument constructor leaves Color as Color.Empty, while the four-argument one
 * stores the given color; both properties can be changed after construction.
 */
using System;
using System.Drawing;

namespace CyviNix.ExpressionEditor.TextEditorControl
{
    internal class ColorSpan : TextRange
    {
        private ColorSpanType type;
        private System.Drawing.Color color;

        public ColorSpanType Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        public System.Drawing.Color Color
        {
            get
            {
                return this.color;
            }
            set
            {
                this.color = value;
            }
        }

        public ColorSpan(ColorSpanType type, int offset, int length)
            : base(offset, length)
        {
            this.type = type;
            // Color.Empty marks that no color was supplied with this span.
            this.color = System.Drawing.Color.Empty;
        }

        public ColorSpan(ColorSpanType type, int offset, int length, System.Drawing.Color color)
            : base(offset, length)
        {
            this.type = type;
            this.color = color;
        }
    }
}
