/*
 * Holds one slice of a TextDocument's text, given by a start offset and length, plus the tokens
 * parsed from it. The slice is copied out of the document at construction. The first read of
 * Tokens or ContentEnd runs SyntaxHighlighter.ParseTokens, which also sets LineBreakText. Token
 * offsets are relative to the slice, while Contains tests document offsets.
 */
using System;
using System.Collections.Generic;
namespace CyviNix.ExpressionEditor
{
	class ScanContext : IDisposable
	{
		private List<TextSpan> tokens;
		private TextDocument document;
		private int startOffset;
		private int length;
		private Placement state;
		public TextDocument Document
		{
			get { return document; }
		}
		public int StartOffset
		{
			get { return startOffset; }
			set { startOffset = value; }
		}
		/// <summary>
		/// Forces a parse if needed so LineBreakText is known, then drops the trailing break from
		/// the length; for example length 12 with a two-character break gives 10.
		/// </summary>
		public int ContentEnd
		{
			get
			{
				if (tokens == null)
				{
					SyntaxHighlighter.ParseTokens(this, document.Keywords, document.AdvancedKeywords);
				}
				return this.length - lineBreakText.Length;
			}
		}
		public int Length
		{
			get { return length; }
			set { length = value; }
		}
		public string LineBreakText
		{
			get { return lineBreakText; }
			set { lineBreakText = value; }
		}
		public int LineBreakLength
		{
			get { return lineBreakText.Length; }
		}
		public List<TextSpan> Tokens
		{
			get
			{
				if (this.tokens == null)
				{
					SyntaxHighlighter.ParseTokens(this, document.Keywords, document.AdvancedKeywords);
				}
				return tokens;
			}
			set { this.tokens = value; }
		}
		public string Text
		{
			get { return text; }
			set { text = value; }
		}
		public Placement State
		{
			get { return state; }
			set { state = value; }
		}
		private string text = string.Empty;
		private string lineBreakText = string.Empty;
		public ScanContext(TextDocument document, int startOffset, int length)
		{
			this.document = document;
			this.startOffset = startOffset;
			this.length = length;
			// startOffset plus length must lie within document.Text, or Substring throws; a null
			// document leaves Text empty.
			text = this.document != null ? this.document.Text.Substring(this.startOffset, this.length) : string.Empty;
		}
		public void Dispose()
		{
			this.document = null;
		}
		/// <summary>
		/// Reads the tokens field directly, so tokens must already be parsed; returns 0 both for
		/// the first token and when no token covers the offset.
		/// </summary>
		public int IndexAt(int offset)
		{
			for (int index = 0; index < this.tokens.Count; index++)
			{
				TextSpan token = this.tokens[index];
				if (offset >= token.Start && offset < token.Start + token.Length)
				{
					return index;
				}
			}
			return 0;
		}
		public TextSpan TokenAt(int offset)
		{
			for (int index = 0; index < this.tokens.Count; index++)
			{
				TextSpan token = this.tokens[index];
				if (offset >= token.Start && offset < token.Start + token.Length)
				{
					return token;
				}
			}
			return null;
		}
		public string TextOf(TextSpan span)
		{
			return this.text.Substring(span.Start, span.Length);
		}
		public string TextOfToken(int index)
		{
			TextSpan token = this.tokens[index];
			return this.text.Substring(token.Start, token.Length);
		}
		/// <summary>
		/// Half-open document range: start 10 with length 5 covers offsets 10 through 14.
		/// </summary>
		public bool Contains(int offset)
		{
			return offset >= this.startOffset && offset < this.startOffset + this.length;
		}
		public bool HasTokens()
		{
			return this.tokens != null;
		}
	}
}
