/*
 * Colours expression text in two passes. ParseTokens splits a ScanContext's text into TextSpan
 * tokens with one shared regular expression and classifies words against the document's keyword
 * tables. Separately, edits call RestartDebounce, and 200 ms after the last call the timer starts
 * a PatternSearch on a background thread over the whole document text; a non-null result replaces
 * Spans and raises Refreshed. ColorAt prefers a Spans segment that fully contains a token and
 * otherwise uses the token's own style. Each colour has a matching SolidBrush that is rebuilt when
 * the colour changes and released by Dispose.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
namespace CyviNix.ExpressionEditor
{
	class SyntaxHighlighter : IDisposable
	{
		public event EventHandler Refreshed;
		public Color BackgroundColor
		{
			get { return backgroundColor; }
			// Each colour setter disposes the brush built from the old colour and creates a new
			// one, so a brush obtained from a Brush property before the change is disposed with
			// it.
			set
			{
				backgroundColor = value;
				{
					backgroundBrush.Dispose();
				}
				backgroundBrush = new SolidBrush(backgroundColor);
			}
		}
		public Color TextColor
		{
			get { return textColor; }
			set
			{
				textColor = value;
				{
					textBrush.Dispose();
				}
				textBrush = new SolidBrush(textColor);
			}
		}
		public Color SelectionColor
		{
			get { return selectionColor; }
			set
			{
				selectionColor = value;
				{
					selectionBrush.Dispose();
				}
				selectionBrush = new SolidBrush(selectionColor);
			}
		}
		public Color SelectionTextColor
		{
			get { return selectionTextColor; }
			set
			{
				selectionTextColor = value;
				{
					selectionTextBrush.Dispose();
				}
				selectionTextBrush = new SolidBrush(selectionTextColor);
			}
		}
		public Color InactiveSelectionColor
		{
			get { return inactiveSelectionColor; }
			set
			{
				inactiveSelectionColor = value;
				{
					inactiveSelectionBrush.Dispose();
				}
				inactiveSelectionBrush = new SolidBrush(inactiveSelectionColor);
			}
		}
		public Color CommentColor
		{
			get { return commentColor; }
			set
			{
				commentColor = value;
				{
					commentBrush.Dispose();
				}
				commentBrush = new SolidBrush(commentColor);
			}
		}
		public Color StringColor
		{
			get { return stringColor; }
			set
			{
				stringColor = value;
				{
					stringBrush.Dispose();
				}
				stringBrush = new SolidBrush(stringColor);
			}
		}
		public Color KeywordColor
		{
			get { return keywordColor; }
			set
			{
				keywordColor = value;
				{
					keywordBrush.Dispose();
				}
				keywordBrush = new SolidBrush(keywordColor);
			}
		}
		public Color TypeColor
		{
			get { return typeColor; }
			set
			{
				typeColor = value;
				{
					typeBrush.Dispose();
				}
				typeBrush = new SolidBrush(typeColor);
			}
		}
		public Color ConstantColor
		{
			get { return constantColor; }
			set
			{
				constantColor = value;
				{
					constantBrush.Dispose();
				}
				constantBrush = new SolidBrush(constantColor);
			}
		}
		public Brush BackgroundBrush
		{
			get { return backgroundBrush; }
		}
		public Brush TextBrush
		{
			get { return textBrush; }
		}
		public Brush SelectionBrush
		{
			get { return selectionBrush; }
		}
		public Brush SelectionTextBrush
		{
			get { return selectionTextBrush; }
		}
		public Brush InactiveSelectionBrush
		{
			get { return inactiveSelectionBrush; }
		}
		public Brush CommentBrush
		{
			get { return commentBrush; }
		}
		public Brush StringBrush
		{
			get { return stringBrush; }
		}
		public Brush KeywordBrush
		{
			get { return keywordBrush; }
		}
		public Brush TypeBrush
		{
			get { return typeBrush; }
		}
		public Brush ConstantBrush
		{
			get { return constantBrush; }
		}
		/// <summary>
		/// Segments in document-absolute offsets from the last completed search; ColorAt
		/// binary-searches them, so they are expected in ascending Start order without overlap.
		/// </summary>
		internal List<StyledSegment> Spans = new List<StyledSegment>();
		/// <summary>
		/// Static and built once by the first instance, then shared by all highlighters and by the
		/// static ParseTokens, which therefore needs a highlighter to have been constructed first.
		/// </summary>
		private static Regex tokenRegex;
		private readonly TextDocument document;
		private System.Windows.Forms.Timer debounceTimer = new System.Windows.Forms.Timer();
		private Thread searchThread;
		private Color backgroundColor = SystemColors.Window;
		private Color textColor = SystemColors.WindowText;
		private Color selectionColor = SystemColors.Highlight;
		private Color selectionTextColor = SystemColors.HighlightText;
		private Color inactiveSelectionColor = SystemColors.InactiveCaption;
		private Color commentColor = Color.Green;
		private Color stringColor = Color.DarkRed;
		private Color keywordColor = Color.DarkCyan;
		private Color typeColor = Color.Blue;
		private Color constantColor = Color.Purple;
		private Brush backgroundBrush;
		private Brush textBrush;
		private Brush selectionBrush;
		private Brush selectionTextBrush;
		private Brush inactiveSelectionBrush;
		private Brush commentBrush;
		private Brush stringBrush;
		private Brush keywordBrush;
		private Brush typeBrush;
		private Brush constantBrush;
		public SyntaxHighlighter(TextDocument document)
		{
			this.document = document;
			if (tokenRegex == null)
			{
				tokenRegex = new Regex(ResourceStrings.ReadString("", 63655), RegexOptions.Multiline | RegexOptions.Compiled);
			}
			backgroundBrush = new SolidBrush(backgroundColor);
			textBrush = new SolidBrush(textColor);
			selectionBrush = new SolidBrush(selectionColor);
			selectionTextBrush = new SolidBrush(selectionTextColor);
			inactiveSelectionBrush = new SolidBrush(inactiveSelectionColor);
			commentBrush = new SolidBrush(commentColor);
			stringBrush = new SolidBrush(stringColor);
			keywordBrush = new SolidBrush(keywordColor);
			typeBrush = new SolidBrush(typeColor);
			constantBrush = new SolidBrush(constantColor);
			// One-shot debounce: OnTimerTick stops the timer, so a search runs once per 200 ms
			// quiet period.
			debounceTimer.Interval = 200;
			debounceTimer.Enabled = false;
			debounceTimer.Tick += OnTimerTick;
		}
		/// <summary>
		/// Releases all ten brushes; the Brush properties return disposed objects afterwards.
		/// </summary>
		public void Dispose()
		{
			backgroundBrush.Dispose();
			textBrush.Dispose();
			selectionBrush.Dispose();
			selectionTextBrush.Dispose();
			inactiveSelectionBrush.Dispose();
			commentBrush.Dispose();
			stringBrush.Dispose();
			keywordBrush.Dispose();
			typeBrush.Dispose();
			constantBrush.Dispose();
		}
		/// <summary>
		/// Stopping before starting resets the countdown, so rapid edits keep postponing the search
		/// until 200 ms pass without a call.
		/// </summary>
		public void RestartDebounce()
		{
			debounceTimer.Stop();
			debounceTimer.Start();
		}
		private void OnTimerTick(object sender, EventArgs args)
		{
			debounceTimer.Stop();
			if (searchThread != null)
			{
				// A search still running for older text is aborted before the next one is started
				// on the current document.Text.
				searchThread.Abort();
			}
			PatternSearch search = new PatternSearch(document.Text, OnSearchCompleted);
			searchThread = new Thread(search.Search);
			searchThread.SetApartmentState(ApartmentState.STA);
			searchThread.Start();
		}
		private void OnSearchCompleted(PatternSearch search)
		{
			// A null result leaves the previous Spans and the searchThread reference in place and
			// raises no event.
			if (search.results != null)
			{
				searchThread = null;
				Spans = search.results;
				if (Refreshed != null)
				{
					Refreshed(this, EventArgs.Empty);
				}
			}

		}
		internal static void ParseTokens(ScanContext context, Dictionary<string, object> keywords, Dictionary<string, TextEditorControl.AdvancedKeywordInfo> advancedKeywords)
		{
			int index = 0;
			List<TextSpan> spans = new List<TextSpan>();
			// Every successful numbered group of every match adds one span, except empty word
			// groups, with Index and Length taken relative to context.Text.
			for (Match match = tokenRegex.Match(context.Text); match.Success; match = match.NextMatch())
			{
				for (int groupNumber = 1; groupNumber < match.Groups.Count; groupNumber++)
				{
					Group group = match.Groups[groupNumber];
					if (group.Success)
					{
						string groupName = tokenRegex.GroupNameFromNumber(groupNumber);
						// The name-to-index table is filled once, on the first successful group,
						// and kept in KeywordRegistry for all later parses.
						if (groupName != null && KeywordRegistry.KeywordIndexes == null)
						{
							Dictionary<string, int> indexes = new Dictionary<string, int>(8);
							indexes.Add(ResourceStrings.ReadString("", 59483), 0);
							indexes.Add(ResourceStrings.ReadString("", 60766), 1);
							indexes.Add(ResourceStrings.ReadString("", 59518), 2);
							indexes.Add(ResourceStrings.ReadString("", 58307), 3);
							indexes.Add(ResourceStrings.ReadString("", 61110), 4);
							indexes.Add(ResourceStrings.ReadString("", 63084), 5);
							indexes.Add(ResourceStrings.ReadString("", 60451), 6);
							indexes.Add(ResourceStrings.ReadString("", 59417), 7);
							KeywordRegistry.KeywordIndexes = indexes;
						}
						// Groups whose name is not among the table's eight keys fall through to
						// the plain span below.
						if (groupName != null && KeywordRegistry.KeywordIndexes.TryGetValue(groupName, out index))
						{
							switch (index)
							{
								case 0:
									spans.Add(new TextSpan(context, TokenKind.comment, group.Index, group.Length));
									break;
								case 1:
									spans.Add(new TextSpan(context, TokenKind.stringType, group.Index, group.Length));
									break;
								case 2:
								case 3:
								case 4:
									spans.Add(new TextSpan(context, TokenKind.normal, group.Index, group.Length, NodeKind.Plain));
									break;
								case 5:
									spans.Add(new TextSpan(context, TokenKind.normal, group.Index, group.Length, NodeKind.Keyword));
									break;
								case 6:
									// Single-character words stay Plain without a lookup, and
									// zero-length matches add no span.
									NodeKind kind = NodeKind.Plain;
									if (group.Length > 1)
									{
										kind = ClassifyWord(group.Value, keywords, advancedKeywords);
									}
									if (group.Length > 0)
									{
										spans.Add(new TextSpan(context, TokenKind.normal, group.Index, group.Length, kind));
									}
									break;
								case 7:
									// The break token also records its text on the context; when
									// several match, the last one wins, and ContentEnd subtracts
									// its length.
									spans.Add(new TextSpan(context, TokenKind.keyword, group.Index, group.Length));
									context.LineBreakText = group.Value;
									break;
							}
						}
						else
						{
							spans.Add(new TextSpan(context, TokenKind.normal, group.Index, group.Length, NodeKind.Plain));
						}
					}
				}
			}
			// Assigning through the Tokens setter stores the list, so the lazy getters in
			// ScanContext do not parse again.
			context.Tokens = spans;
		}
		/// <summary>
		/// Lowercases the word with the current culture and checks keywords before
		/// advancedKeywords, so a word present in both is a Type; for example "Sum" is looked up as
		/// "sum". Matching therefore relies on lowercase keys unless a table's comparer ignores
		/// case.
		/// </summary>
		private static NodeKind ClassifyWord(string word, Dictionary<string, object> keywords, Dictionary<string, TextEditorControl.AdvancedKeywordInfo> advancedKeywords)
		{
			string lowered = word.ToLower();
			if (keywords != null)
			{
				if (keywords.ContainsKey(lowered))
				{
					return NodeKind.Type;
				}
			}
			if (advancedKeywords != null)
			{
				if (advancedKeywords.ContainsKey(lowered))
				{
					return NodeKind.Constant;
				}
			}
			return NodeKind.Plain;
		}
		public Color ColorAt(TextSpan span)
		{
			// The probe turns the token's line-relative Start into a document offset by adding
			// ParentLine.StartOffset, matching the offsets in Spans; the Toggle.Off value plays no
			// part in SpanComparer.
			int found = Spans.BinarySearch(new StyledSegment(Toggle.Off, span.ParentLine.StartOffset + span.Start, span.Length), new SpanComparer());
			if (found >= 0)
			{
				return ColorForKind(Spans[found].Style);
			}
			// With no containing segment, including a token that straddles a segment's end, the
			// style the tokenizer gave is used.
			return ColorForKind(span.Style);
		}
		/// <summary>
		/// Kinds without a case of their own are drawn in TextColor.
		/// </summary>
		public Color ColorForKind(NodeKind kind)
		{
			switch (kind)
			{
				case NodeKind.Plain:
					return TextColor;
				case NodeKind.Comment:
					return CommentColor;
				case NodeKind.Keyword:
					return KeywordColor;
				case NodeKind.String:
					return StringColor;
				case NodeKind.Type:
					return TypeColor;
				case NodeKind.Constant:
					return ConstantColor;
				default:
					return TextColor;
			}
		}
		/// <summary>
		/// List.BinarySearch passes the list element as x and the probe as y. Compare returns 1
		/// when the probe starts before the element, 0 when the probe lies wholly inside it, and -1
		/// otherwise. Example: for an element with Start 10 and Length 5, a probe at 12 with Length
		/// 2 gives 0, while a probe at 14 with Length 3 ends at 17 and gives -1, so the search
		/// moves right.
		/// </summary>
		class SpanComparer : IComparer<StyledSegment>
		{
			public int Compare(StyledSegment x, StyledSegment y)
			{
				int searchedStart = y.Start;
				int itemStart = x.Start;
				while (searchedStart < itemStart)
				{
					return 1;
				}

				if (y.Start >= x.Start && y.Start + y.Length <= x.Start + x.Length)
				{
					return 0;
				}
				return -1;
			}
		}
	}
}
