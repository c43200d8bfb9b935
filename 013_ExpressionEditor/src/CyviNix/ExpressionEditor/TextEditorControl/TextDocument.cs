/*
 * Keeps the document's text and a list of TextLine entries cut from it by a static regex that all
 * instances share, together with a TextColorizer and an UndoManager. The first instance
 * constructed compiles the regex. Each constructor then creates the colorizer and undo manager and
 * calls UpdateLines, which adds one TextLine per regex match and has the colorizer recalculate
 * spans for each line. Assigning Text turns null into an empty string, rebuilds the lines, and
 * then raises TextChanged followed by DocumentChanged. Undo and Redo forward to the UndoManager
 * only when its matching stack is non-empty.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace CyviNix.ExpressionEditor.TextEditorControl
{
    internal delegate void DocumentChangedEventHandler(object sender, DocumentChangedEventArgs e);

	/// <summary>
	/// Holds the contents of the document being edited and tools for working 
    /// with the contents of a text document.
	/// </summary>
    internal partial class TextDocument
    {
        #region TextDocument Events

        public event EventHandler TextChanged;

        public event DocumentChangedEventHandler DocumentChanged;
        #endregion

        public Dictionary<string, object> HintModels;

        public Dictionary<string, AdvancedKeywordInfo> HintKeywords;

        private string text = string.Empty;
        private readonly List<TextLine> lines = new List<TextLine>();
        /// <summary>
        /// Static and built only while still null, so every later instance reuses the first
        /// compiled Regex. MatchCount and UpdateLines depend on a constructor having set it.
        /// </summary>
        private static Regex re;        

		private TextColorizer colorizer;
        private UndoManager undoManager;
        /// <summary>
        /// Only stored and returned by UndoEnabled. Undo, Redo, CanUndo and CanRedo check the
        /// UndoManager's stacks instead.
        /// </summary>
        private bool undoEnabled;

        /// <summary>
        /// Gets or sets the whole document
        /// </summary>
        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                if (text == null)
                    text = string.Empty;
                // Lines are rebuilt before either event fires, so handlers already see a line list
                // that matches the new text.
                RebuildLines();
                                
                OnTextChanged(new EventArgs());

                if (DocumentChanged != null)
                {
                    DocumentChanged(this, new DocumentChangedEventArgs(this, 0, 0, value));
                }                    
            }
        }

        /// <summary>
        /// Gets the number of characters
        /// </summary>
        public int TextLength
        {
            get { return text.Length; }
        }

        public TextColorizer Colorizer
        {
            get { return colorizer; }
            set { colorizer = value; }
        }

        public int LineCount
        {
            get { return lines.Count; }
        }

        internal List<TextLine> Lines
        {
            get { return lines; }
        }

        public bool UndoEnabled
        {
            get { return undoEnabled; }
            set { undoEnabled = value; }
        }

        public UndoManager UndoManager
        {
            get { return undoManager; }
        }

        /// <summary>
		/// Initializes a new instance of the TextDocument class.
		/// </summary>
		public TextDocument()
		{
			if (re == null)
            {
                re = new Regex(Strings.__ReLine, RegexOptions.Multiline | RegexOptions.Compiled);            
                
            }            
            // The colorizer must exist before UpdateLines runs, because that method calls
            // RecalculateSpans on it for every line.
            colorizer = new TextColorizer(this);

            undoManager = new UndoManager();

            UpdateLines();                                   
		}
		
		private void UpdateLines()
		{            
            Match m;
            for (m = re.Match(text); m.Success; m = m.NextMatch())
            {
                // Each match becomes a line built from its start index and length. For example, a
                // match at index 10 of length 5 covers characters 10 to 14.
                lines.Add(new TextLine(this, m.Index, m.Length));
            }
            
            foreach (TextLine line in lines)
            {
                colorizer.RecalculateSpans(line);            
            }
		}

        protected void OnTextChanged(EventArgs e)
        {
            if (TextChanged != null)
            {
                TextChanged(this, e);
            }
        }   

        public void OnDocumentChanged(DocumentChangedEventArgs dcea)
        {
            if (DocumentChanged != null)
            {
                DocumentChanged(this, dcea);
            }
        }

		/// <summary>
		/// Deletes the segment of text between the given start and end index
		/// </summary>
		public void Delete(int startOffset, int endOffset)
		{
            // Passes null for the text, while the overload below passes 0 as the end offset, so
            // the three-argument Delete receives either a range or a string.
            Delete(startOffset, endOffset, null);
		}
        
		/// <summary>
		/// Deletes the subtstring of the document's text
		/// </summary>
		public void Delete(int startOffset, string text)
		{
            Delete(startOffset, 0, text);
		}

        private int MatchCount(string s)
        {
            MatchCollection mc = re.Matches(s);
            return mc.Count;
        }

        public void Undo()
        {
            if (undoManager.UndoEnabled)
                undoManager.Undo();
        }

        public void Redo()
        {
            if (undoManager.RedoEnabled)
                undoManager.Redo();
        }

        public bool CanUndo()
        {
            return undoManager.UndoEnabled;
        }

        public bool CanRedo()
        {
            return undoManager.RedoEnabled;
        }
    }
}
