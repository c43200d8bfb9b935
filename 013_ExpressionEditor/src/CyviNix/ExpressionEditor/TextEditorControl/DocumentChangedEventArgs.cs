namespace CyviNix.ExpressionEditor.TextEditorControl
{
	internal class DocumentChangedEventArgs
	{
		private TextDocument document;
		/// <summary>
		/// The TextDocument on which the buffer was changed.
		/// </summary>
		public TextDocument Document
		{
			get
			{
				return document;
			}
		}

		/// <summary>
		/// Starts at -1, but the only constructor always overwrites it.
		/// </summary>
		private int offset = -1;

		/// <summary>
		/// The offset at which the change was done.
		/// </summary>
		public int Offset
		{
			get
			{
				return offset;
			}
		}

		private string text;

		/// <summary>
		/// The text that was changed.
		/// </summary>
		public string Text
		{
			get
			{
				return text;
			}
		}

		private int length = -1;

		/// <summary>
		/// The length of the changed region.
		/// </summary>
		public int Length
		{
			get
			{
				return length;
			}
		}

		/// <summary>
		/// Initializes the <see cref="DocumentChangedEventArgs"/> instance.
		/// </summary>
		/// <param name="document">The TextDocument on which the buffer was changed.</param>
		/// <param name="offset">The start offset at which the change was done.</param>
		/// <param name="length">The length of the changed text.</param>
		/// <param name="text">The text that was changed.</param>
		public DocumentChangedEventArgs(TextDocument document, int offset, int length, string text)
		{
			this.document = document;
			// Offset and length are stored as given; no range check is made.
			this.offset = offset;
			this.length = length;
			this.text = text;
		}
	}
}
