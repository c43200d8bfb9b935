/*
 * Provides the modal dialog in which a SQL expression is typed into an SqlTextEditor, beside a
 * left pane of items that can be inserted at the caret. The upper tree lists metadata objects from
 * the owner's QueryBuilder and loads their fields on demand; the lower tree lists keywords from
 * the editor's SyntaxInfo; a row of comparison-operator buttons sits between them. Each tree has a
 * filter box that either rebuilds the tree (filter mode checked) or finds and selects the next
 * match, and owner-drawn nodes mark the matched text. Double-clicks, context menus and operator
 * buttons all insert through ReplaceSelection, and layout and editor settings are read from and
 * written back to the owning ExpressionEditor.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CyviNix.ExpressionEditor.TextEditorControl;
using CyviNix.SyveVio;

namespace CyviNix.ExpressionEditor
{
	internal sealed class ExpressionEditorForm : Form
	{
		/// <summary>
		/// Owning ExpressionEditor. The form reads QueryBuilder and stored settings from it, and
		/// writes splitter, pane and editor settings back to it.
		/// </summary>
		private readonly ExpressionEditor MyOwner;

		/// <summary>
		/// Gives callers outside the form access to the embedded editor control.
		/// </summary>
		public SqlTextEditor SqlTextEditor
		{
			get { return sqlTextEditor; }
		}

		/// <summary>
		/// Rebuilds the operator row from the syntax provider's comparison operators, one button
		/// per operator. The panel is cleared first, so repeated calls do not duplicate buttons.
		/// With no QueryBuilder or no SyntaxProvider, the row is left empty.
		/// </summary>
		public void FillOperatorButtonsPanel()
		{
			buttonsFlowLayoutPanel.Controls.Clear();
			if (MyOwner.QueryBuilder != null && MyOwner.QueryBuilder.SyntaxProvider != null)
			{
				List<string> Result = new List<string>();
				// The provider fills the supplied list rather than returning one.
				MyOwner.QueryBuilder.SyntaxProvider.GetComparisonOperators(Result);
				foreach (string s in Result)
				{
					Button btn = new Button();
					btn.AutoSize = true;
					// GrowAndShrink lets each button fit its operator text, so short operators
					// produce narrow buttons.
					btn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
					btn.Text = s;
					btn.Margin = new Padding(0);
					btn.Padding = new Padding(0);
					// Clicking a button inserts its Text at the editor selection.
					btn.Click += new EventHandler(InsertOperatorFromMenuItemClicl);
					this.buttonsFlowLayoutPanel.Controls.Add(btn);
				}
			}
		}

		#region TreeView

		/// <summary>
		/// Rebuilds the metadata tree from QueryBuilder.MetadataContainer. First it selects the
		/// objects to show, then sorts them, then adds one root node per object, with field
		/// children or a placeholder child. The tree is left empty when QueryBuilder is null.
		/// </summary>
		public void fillTreeView()
		{
			List<MetadataObject> MetadataObjectList = new List<MetadataObject>();
			// Filter mode and filter text are read once, so the whole rebuild uses one consistent
			// snapshot.
			bool Filter = treeViewFilter.Checked;
			string FilterStr = tbTreeViewExpressionSyntaxFilter.Text;

			// BeginUpdate/EndUpdate in try/finally suppress repainting while nodes are rebuilt,
			// and restore it even if metadata access throws.
			treeViewExpressionSyntax.BeginUpdate();
			try
			{
				treeViewExpressionSyntax.Nodes.Clear();
				treeViewExpressionSyntax.Sorted = false;

				if (MyOwner.QueryBuilder != null)
				{
					// Presizes the list to the container count, the most it can hold.
					MetadataObjectList.Capacity = MyOwner.QueryBuilder.MetadataContainer.Count;
					bool ShowSystemTables = MyOwner.QueryBuilder.MetadataTreeOptions.ShowSystemTables;
					bool ShowSystemViews = MyOwner.QueryBuilder.MetadataTreeOptions.ShowSystemViews;
					bool ShowSystemProcedures = MyOwner.QueryBuilder.MetadataTreeOptions.ShowSystemProcedures;
					bool ShowSystemSynonyms = MyOwner.QueryBuilder.MetadataTreeOptions.ShowSystemSynonyms;

					for (int i = 0; i < MyOwner.QueryBuilder.MetadataContainer.Count; i++)
					{
						MetadataObject meta = MyOwner.QueryBuilder.MetadataContainer[i];
						// Non-system objects always pass. A system object passes only when the
						// Show flag for its kind is set. For example, a system MetadataView with
						// ShowSystemViews false is dropped, while a system object of none of the
						// four kinds passes.
						if (!meta.System || ((!(meta is MetadataTable) || ShowSystemTables) &&
							(!(meta is MetadataView) || ShowSystemViews) &&
							(!(meta is MetadataProcedure) || ShowSystemProcedures) &&
							(!(meta is MetadataSynonym) || ShowSystemSynonyms)))
						{
							// In filter mode only matching objects are kept, and an empty filter
							// string keeps none, so the tree stays empty until text is typed.
							if (Filter)
							{
								if (FilterStr.Length > 0)
								{
									// Matching uses the alternative name when alt names are on and
									// one exists, otherwise the unquoted name. This is the same
									// text the node will display, so matches agree with what the
									// user sees.
									if (MyOwner.QueryBuilder.UseAltNames && !String.IsNullOrEmpty(meta.AltName))
									{
										if (meta.AltName.IndexOf(FilterStr, StringComparison.InvariantCultureIgnoreCase) != -1)
											MetadataObjectList.Add(MyOwner.QueryBuilder.MetadataContainer[i]);
									}
									else
									{
										if (meta.NameStrNotQuoted.IndexOf(FilterStr, StringComparison.InvariantCultureIgnoreCase) != -1)
											MetadataObjectList.Add(MyOwner.QueryBuilder.MetadataContainer[i]);
									}
								}
							}
							else
								MetadataObjectList.Add(MyOwner.QueryBuilder.MetadataContainer[i]);
						}
					}

					int n;
					string NodeText, Hint;
					TreeNode MetadataNode;
					// This ordering applies to the list before the nodes are added. The tree
					// itself is also sorted at the end when the ordering is alphabetical.
					ObjectsSortingType SortingType = MyOwner.QueryBuilder.MetadataTreeOptions.SortingType;
					switch (SortingType)
					{
						case ObjectsSortingType.Alphabetical:
							MetadataObjectList.Sort(new SortByNameCompare());
							break;
						case ObjectsSortingType.TablesViewsSynonymsProcedures:
							MetadataObjectList.Sort(new SortByTypeNameCompare());
							break;
						case ObjectsSortingType.BySchemaTablesViewsSynonymsProcedures:
							MetadataObjectList.Sort(new SortBySchemaTypeNameCompare());
							break;
					}

					// Builds one root node per kept object. Tag holds the MetadataObject so later
					// handlers can tell object nodes from field nodes.
					foreach (MetadataObject meta in MetadataObjectList)
					{
						// Image index -1 remains for objects that are none of the four recognised
						// kinds.
						n = -1;
						if (MyOwner.QueryBuilder.UseAltNames && !String.IsNullOrEmpty(meta.AltName))
						{
							NodeText = meta.AltName;
							Hint = String.Format(@"{0} ({1})", meta.AltName, meta.NameStr, meta.FullNameStr);
						}
						else
						{
							NodeText = meta.NameStrNotQuoted;
							Hint = String.Format(@"{0} ({1})", meta.NameStr, meta.FullNameStr);
						}
						MetadataNode = treeViewExpressionSyntax.Nodes.Add(NodeText);
						MetadataNode.Tag = meta;
						MetadataNode.ToolTipText = Hint;
						// Image indices used here: tables 1, views 2, procedures 3, synonyms 4.
						// Field nodes use 0.
						if (meta is MetadataTable)
							n = 1;
						else if (meta is MetadataView)
							n = 2;
						else if (meta is MetadataProcedure)
							n = 3;
						else if (meta is MetadataSynonym)
							n = 4;
						MetadataNode.ImageIndex = MetadataNode.SelectedImageIndex = n;

						// Fields already loaded are added immediately. Otherwise a single untagged
						// placeholder child gives the node an expand sign, and
						// treeViewExpressionSyntax_BeforeExpand replaces it on first expansion.
						if (meta.Fields.Loaded)
						{
							for (int i = 0; i < meta.Fields.Count; i++)
							{
								MetadataField field = meta.Fields[i];
								if (MyOwner.QueryBuilder.UseAltNames && !String.IsNullOrEmpty(field.AltName))
								{
									NodeText = field.AltName;
									// The hint shows the field's type name, or the FieldType enum
									// value when no type name is set.
									Hint = String.Format(@"{0}, {1} ({2})", field.AltName, field.NameStr,
										String.IsNullOrEmpty(field.FieldTypeName) ? field.FieldType.ToString() : field.FieldTypeName);
								}
								else
								{
									NodeText = field.NameStrNotQuoted;
									Hint = String.Format(@"{0} ({1})", field.NameStr,
										String.IsNullOrEmpty(field.FieldTypeName) ? field.FieldType.ToString() : field.FieldTypeName);
								}
								TreeNode FieldNode = MetadataNode.Nodes.Add(NodeText);
								FieldNode.Tag = field;
								FieldNode.ToolTipText = Hint;
								FieldNode.ImageIndex = FieldNode.SelectedImageIndex = 0;
							}
						}
						else
							MetadataNode.Nodes.Add(SqlTextEditorResStrings.TextHeader);
					}
				}

			}
			finally
			{
				treeViewExpressionSyntax.EndUpdate();
			}

			// Runs after EndUpdate and only for alphabetical ordering, so the displayed nodes end
			// up sorted by their text.
			if (MyOwner.QueryBuilder != null && MyOwner.QueryBuilder.MetadataTreeOptions.SortingType == ObjectsSortingType.Alphabetical)
				treeViewExpressionSyntax.Sort();
		}

		/// <summary>
		/// Owner-draws each metadata node. It paints the background across the full row in
		/// selection or normal colours, draws the text, then marks every occurrence of the filter
		/// box text.
		/// </summary>
		private void TreeViewMetadataTreeDrawNode(object sender, DrawTreeNodeEventArgs e)
		{
			Color BackColor = (e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected ?
				SystemColors.Highlight : treeViewExpressionSyntax.BackColor;
			Color ForeColor = (e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected ?
				SystemColors.HighlightText : treeViewExpressionSyntax.ForeColor;

			Rectangle Bounds = e.Bounds;
			// Stretches the bounds to the client area's right edge minus one pixel, so the
			// highlight fills the row rather than only the text width.
			Bounds.Width = treeViewExpressionSyntax.ClientRectangle.Right - Bounds.Left - 1;

			using (Brush backgroundBrush = new SolidBrush(BackColor))
				e.Graphics.FillRectangle(backgroundBrush, Bounds);
			// Shrinks the rectangle by 2 pixels on each side so the text is inset from the
			// background edges.
			Bounds.Inflate(-2, 0);

			TextRenderer.DrawText(e.Graphics, e.Node.Text, treeViewExpressionSyntax.Font, Bounds, ForeColor,
				TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);

			#region highlight search string in selected node
			int StartIndex = 0;
			string HighLightText = tbTreeViewExpressionSyntaxFilter.Text;
			// Search is case-insensitive. An empty filter or no match skips the loop, leaving
			// plain text.
			int Position = e.Node.Text.IndexOf(HighLightText, StringComparison.InvariantCultureIgnoreCase);
			while (!String.IsNullOrEmpty(HighLightText) && (Position != -1))
			{
				// Replaces the search text with the node's own characters at the match, so the
				// measured and marked text is exactly what is drawn.
				HighLightText = e.Node.Text.Substring(Position, HighLightText.Length);
				TextFormatFlags Flags = TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;
				// The width of the text before the match gives the match's x offset. With the same
				// flags as drawing (NoPadding), the offset lines up with the rendered glyphs.
				Size FoundPos = TextRenderer.MeasureText(e.Graphics, e.Node.Text.Substring(0, Position), treeViewExpressionSyntax.Font, new Size(), Flags);
				Size HighLightTextSize = TextRenderer.MeasureText(e.Graphics, HighLightText, treeViewExpressionSyntax.Font, new Size(), Flags);
				HighLightTextSize.Height = Bounds.Height - 2;
				// Applies CopyPixelOperation.PatInvert to the match rectangle, one pixel in from
				// the row's top, to mark the matched text in place.
				e.Graphics.CopyFromScreen(Bounds.X + FoundPos.Width, Bounds.Y + 1, Bounds.X + FoundPos.Width, Bounds.Y + 1,
					HighLightTextSize, CopyPixelOperation.PatInvert);

				// Continues after the current match, so for "ab" in "abab" the second occurrence
				// at index 2 is also marked.
				StartIndex = Position + HighLightText.Length;
				Position = e.Node.Text.IndexOf(HighLightText, StartIndex);
			}
			#endregion
		}

		/// <summary>
		/// Selects the node under the cursor on any mouse button. The MouseUp context menu and
		/// double-click act on SelectedNode, so this makes them apply to the clicked node.
		/// </summary>
		private void TreeViewMetadataTreeMouseDown(object sender, MouseEventArgs e)
		{
			TreeNode node = treeViewExpressionSyntax.GetNodeAt(e.Location);
			if (node != null)
				treeViewExpressionSyntax.SelectedNode = node;
		}

		/// <summary>
		/// In filter mode a text change rebuilds the tree. Otherwise it searches from the top and
		/// invalidates the tree so the owner-drawn match marks are redrawn.
		/// </summary>
		private void TreeViewSearchFilterTextBoxTextChanged(object sender, EventArgs e)
		{
			if (treeViewFilter.Checked)
				fillTreeView();
			else
			{
				ScrollToFoundTextInTreeView(true, false);
				treeViewExpressionSyntax.Invalidate();
			}
		}

		private void treeViewSearchFilterTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// F3 or Return finds the next match. Shift alone (without Ctrl or Alt) searches
			// backward.
			if (e.KeyCode == Keys.F3 || e.KeyCode == Keys.Return)
				this.ScrollToFoundTextInTreeView(false, e.Shift && !e.Control && !e.Alt);
		}

		/// <summary>
		/// Selects the next node whose text contains the filter text, case-insensitively. StartNew
		/// (or no selection) tests the first root node itself; otherwise the search begins at the
		/// neighbour of the selection. If nothing matches, the selection stays as it was.
		/// </summary>
		private void ScrollToFoundTextInTreeView(bool StartNew, bool searchBackward)
		{
			string SearchStr = tbTreeViewExpressionSyntaxFilter.Text;
			if (treeViewExpressionSyntax.Nodes.Count == 0)
				return;
			// An empty search clears the selection and scrolls back to the first node.
			if (String.IsNullOrEmpty(SearchStr))
			{
				treeViewExpressionSyntax.SelectedNode = null;
				treeViewExpressionSyntax.TopNode = treeViewExpressionSyntax.Nodes[0];
				return;
			}

			bool found;
			TreeNode currentNode = treeViewExpressionSyntax.SelectedNode;
			if (StartNew || currentNode == null)
				currentNode = treeViewExpressionSyntax.Nodes[0];
			else
			{
				// A null neighbour means the start or end of the tree was reached, so the search
				// stops without wrapping.
				currentNode = searchBackward ? PrevVisibleNode(currentNode) : NextVisibleNode(currentNode);
				if (currentNode == null)
					return;
			}

			do
			{
				found = (currentNode.Text.IndexOf(SearchStr, StringComparison.InvariantCultureIgnoreCase) != -1);
				if (!found)
					currentNode = searchBackward ? PrevVisibleNode(currentNode) : NextVisibleNode(currentNode);
			} while ((currentNode != null) && (!found));

			if (found)
				treeViewExpressionSyntax.SelectedNode = currentNode;
		}

		/// <summary>
		/// Returns the visible node above. If that node is a metadata object, it is expanded first
		/// and the neighbour re-read. Expanding moves its last field into the position just above,
		/// so a backward search enters each object's fields.
		/// </summary>
		private TreeNode PrevVisibleNode(TreeNode node)
		{
			TreeNode result = null;
			result = node.PrevVisibleNode;
			if ((result != null) && (result.Tag != null) && (result.Tag is MetadataObject))
			{
				result.Expand();
			}
			result = node.PrevVisibleNode;
			return result;
		}

		private TreeNode NextVisibleNode(TreeNode node)
		{
			// Expanding a metadata object before stepping makes its first field the next visible
			// node, so a forward search walks into fields. Expansion triggers BeforeExpand, which
			// loads the fields.
			if ((node.Tag != null) && (node.Tag is MetadataObject))
			{
				node.Expand();
			}
			return node.NextVisibleNode;
		}

		/// <summary>
		/// Replaces the placeholder child with real field nodes the first time a metadata node is
		/// expanded, loading the fields from metadata if needed.
		/// </summary>
		private void treeViewExpressionSyntax_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			if ((e.Node.Tag != null) && (e.Node.Tag is MetadataObject))
			{
				// A tagged first child means field nodes were already built, so nothing is rebuilt
				// on later expansions.
				if (e.Node.FirstNode != null && e.Node.FirstNode.Tag != null)
					return;

				MetadataObject metaObject = (MetadataObject)e.Node.Tag;
				if (!metaObject.Fields.Loaded)
					metaObject.LoadFields();

				e.Node.Nodes.Clear();
				for (int i = 0; i < metaObject.Fields.Count; i++)
				{
					string NodeText, Hint;
					MetadataField field = metaObject.Fields[i];
					if (MyOwner.QueryBuilder.UseAltNames && !String.IsNullOrEmpty(field.AltName))
					{
						NodeText = field.AltName;
						Hint = String.Format(@"{0}, {1} ({2})", field.AltName, field.NameStr, 
							String.IsNullOrEmpty(field.FieldTypeName) ? field.FieldType.ToString() : field.FieldTypeName);
					}
					else
					{
						NodeText = field.NameStrNotQuoted;
						Hint = String.Format(@"{0} ({1})", field.NameStr,
							String.IsNullOrEmpty(field.FieldTypeName) ? field.FieldType.ToString() : field.FieldTypeName);
					}
					TreeNode FieldNode = e.Node.Nodes.Add(NodeText);
					FieldNode.Tag = field;
					FieldNode.ToolTipText = Hint;
					FieldNode.ImageIndex = FieldNode.SelectedImageIndex = 0;
				}

				// An object with no fields gets the placeholder back, so it keeps an expand sign
				// and repeats this check on the next expansion.
				if (e.Node.Nodes.Count == 0)
					e.Node.Nodes.Add(SqlTextEditorResStrings.TextHeader);
			}
		}

		private void treeViewSearchFilter_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F3 || e.KeyCode == Keys.Return)
				this.ScrollToFoundTextInTreeView(false, e.Shift && !e.Control && !e.Alt);
		}

		private void ExpressionSyntaxTreeViewFilterChanged(object sender, EventArgs e)
		{
			fillTreeView();
		}

		/// <summary>
		/// Inserts the selected node's name into the editor. An alternative name is used as is when
		/// SQLContext accepts it as an identifier, and wrapped in the provider's
		/// QuoteBegin/QuoteEnd otherwise; without alt names NameStr is used. Focus returns to the
		/// editor afterwards.
		/// </summary>
		private void ExpressionSyntaxTreeDoubleClick(object sender, EventArgs e)
		{
			if (treeViewExpressionSyntax.SelectedNode != null)
			{
				string ExpressionBefore = "";
				if (treeViewExpressionSyntax.SelectedNode.Tag is MetadataObject)
				{
					MetadataObject meta = (MetadataObject)treeViewExpressionSyntax.SelectedNode.Tag;
					if (MyOwner.QueryBuilder.UseAltNames && !String.IsNullOrEmpty(meta.AltName))
					{
						if (MyOwner.QueryBuilder.SQLContext.IsValidIdent(meta.AltName))
							ExpressionBefore = meta.AltName;
						else
							ExpressionBefore = MyOwner.QueryBuilder.SyntaxProvider.QuoteBegin + meta.AltName + MyOwner.QueryBuilder.SyntaxProvider.QuoteEnd;
					}
					else
						ExpressionBefore = meta.NameStr;
				}
				else if (treeViewExpressionSyntax.SelectedNode.Tag is MetadataField)
				{
					MetadataField field = (MetadataField)treeViewExpressionSyntax.SelectedNode.Tag;
					if (MyOwner.QueryBuilder.UseAltNames && !String.IsNullOrEmpty(field.AltName))
					{
						if (MyOwner.QueryBuilder.SQLContext.IsValidIdent(field.AltName))
							ExpressionBefore = field.AltName;
						else
							ExpressionBefore = MyOwner.QueryBuilder.SyntaxProvider.QuoteBegin + field.AltName + MyOwner.QueryBuilder.SyntaxProvider.QuoteEnd;
					}
					else
						ExpressionBefore = field.NameStr;
				}

				sqlTextEditor.ReplaceSelection(ExpressionBefore);
				sqlTextEditor.Focus();
			}
		}

		/// <summary>
		/// Wired to MouseUp. On right-click it builds a fresh context menu whose items each carry
		/// their insertion text in Tag. Objects with an alt name get alt-name, name and full-name
		/// items; other objects get expression and full-name items. Fields get alt-name and name
		/// items, or one expression item.
		/// </summary>
		private void treeView1_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && treeViewExpressionSyntax.SelectedNode != null)
			{
				ContextMenuStrip factoryMenu = new ContextMenuStrip();
				if (treeViewExpressionSyntax.SelectedNode.Tag is MetadataObject)
				{
					ToolStripItem menuItem;
					string Expression;

					MetadataObject meta = (MetadataObject)treeViewExpressionSyntax.SelectedNode.Tag;
					if (MyOwner.QueryBuilder.UseAltNames && !String.IsNullOrEmpty(meta.AltName))
					{
						if (MyOwner.QueryBuilder.SQLContext.IsValidIdent(meta.AltName))
							Expression = meta.AltName;
						else
							Expression = MyOwner.QueryBuilder.SyntaxProvider.QuoteBegin + meta.AltName + MyOwner.QueryBuilder.SyntaxProvider.QuoteEnd;
						menuItem = factoryMenu.Items.Add(SqlTextEditorResStrings.InsertAltName, null, InsertFromTreeViewFilterMenu_Click);
						menuItem.Tag = Expression;
						menuItem = factoryMenu.Items.Add(SqlTextEditorResStrings.InsertName, null, InsertFromTreeViewFilterMenu_Click);
						menuItem.Tag = meta.NameStr;
					}
					else
					{
						menuItem = factoryMenu.Items.Add(SqlTextEditorResStrings.InsertExpression, null, InsertFromTreeViewFilterMenu_Click);
						menuItem.Tag = meta.NameStr;
					}
					menuItem = factoryMenu.Items.Add(SqlTextEditorResStrings.InsertFullName, null, InsertFromTreeViewFilterMenu_Click);
					menuItem.Tag = meta.FullNameStr;
				}
				else if (treeViewExpressionSyntax.SelectedNode.Tag is MetadataField)
				{
					MetadataField field = (MetadataField)treeViewExpressionSyntax.SelectedNode.Tag;
					if (MyOwner.QueryBuilder.UseAltNames && !String.IsNullOrEmpty(field.AltName))
					{
						ToolStripItem menuItem;
						string Expression;

						if (MyOwner.QueryBuilder.SQLContext.IsValidIdent(field.AltName))
							Expression = field.AltName;
						else
							Expression = MyOwner.QueryBuilder.SyntaxProvider.QuoteBegin + field.AltName + MyOwner.QueryBuilder.SyntaxProvider.QuoteEnd;
						menuItem = factoryMenu.Items.Add(SqlTextEditorResStrings.InsertAltName, null, InsertFromTreeViewFilterMenu_Click);
						menuItem.Tag = Expression;
						menuItem = factoryMenu.Items.Add(SqlTextEditorResStrings.InsertName, null, InsertFromTreeViewFilterMenu_Click);
						menuItem.Tag = field.NameStr;
					}
					else
					{
						ToolStripItem menuItem = factoryMenu.Items.Add(SqlTextEditorResStrings.InsertExpression, null, InsertFromTreeViewFilterMenu_Click);
						menuItem.Tag = field.NameStr;
					}
				}
				factoryMenu.Show(treeViewExpressionSyntax, e.Location);
			}
		}

		/// <summary>
		/// Shared by both trees' context menus. It inserts the string stored in the clicked item's
		/// Tag.
		/// </summary>
		private void InsertFromTreeViewFilterMenu_Click(object sender, EventArgs e)
		{
			sqlTextEditor.ReplaceSelection((string)((ToolStripItem)sender).Tag);
		}

		#endregion

		#region Expression Syntax TreeView

		/// <summary>
		/// Operator buttons insert their caption and return focus to the editor so typing can
		/// continue.
		/// </summary>
		private void InsertOperatorFromMenuItemClicl(object sender, EventArgs e)
		{
			sqlTextEditor.ReplaceSelection(((Button)sender).Text);
			sqlTextEditor.Focus();
		}

		private void treeViewExpressionSyntax_ExpressionSyntax_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F3 || e.KeyCode == Keys.Return)
				this.ScrollToFoundTextInExpressionSyntaxTreeView(false, e.Shift && !e.Control && !e.Alt);
		}

		private void treeViewSearchFilter_ExpressionSyntax_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F3 || e.KeyCode == Keys.Return)
				this.ScrollToFoundTextInExpressionSyntaxTreeView(false, e.Shift && !e.Control && !e.Alt);
		}

		/// <summary>
		/// Rebuilds the keyword tree from the editor's SyntaxInfo.SqlKeywords and then sorts it by
		/// node text. Filtering matches the dictionary key but the node shows Value.Name. Filter
		/// mode with empty text leaves the tree empty. The tree is also left empty when
		/// QueryBuilder is null, even though the keywords come from the editor.
		/// </summary>
		public void FillExpressionSyntaxTree()
		{
			bool Filter = expressionSyntaxTreeViewFilter.Checked;
			string FilterStr = tbTreeViewExpressionSyntaxFilter_ExpressionSyntax.Text;
			treeViewExpressionSyntax_ExpressionSyntax.BeginUpdate();
			try
			{
				treeViewExpressionSyntax_ExpressionSyntax.Nodes.Clear();
				if (MyOwner.QueryBuilder != null)
				{
					TreeNode newNode;
					foreach (KeyValuePair<string, AdvancedKeywordInfo> KeywordInfo in this.sqlTextEditor.SyntaxInfo.SqlKeywords)
					{
						if (Filter)
						{
							if (FilterStr.Length > 0 && (KeywordInfo.Key.IndexOf(FilterStr, StringComparison.InvariantCultureIgnoreCase) != -1))
							{
								newNode = new TreeNode(KeywordInfo.Value.Name);
								newNode.Tag = KeywordInfo.Value;
								newNode.ImageIndex = newNode.SelectedImageIndex = 5;
								// Keyword nodes use image 5, and their tooltips are the
								// description wrapped with TextHelpers.WrapText(..., 120).
								newNode.ToolTipText = TextHelpers.WrapText(KeywordInfo.Value.Description, 120);
								treeViewExpressionSyntax_ExpressionSyntax.Nodes.Add(newNode);
							}
						}
						else
						{
							newNode = new TreeNode(KeywordInfo.Value.Name);
							newNode.Tag = KeywordInfo.Value;
							newNode.ImageIndex = newNode.SelectedImageIndex = 5;
							newNode.ToolTipText = TextHelpers.WrapText(KeywordInfo.Value.Description, 120);
							treeViewExpressionSyntax_ExpressionSyntax.Nodes.Add(newNode);
						}
					}
				}
			}
			finally
			{
				treeViewExpressionSyntax_ExpressionSyntax.EndUpdate();
			}

			treeViewExpressionSyntax_ExpressionSyntax.Sort();
		}

		/// <summary>
		/// Same drawing and match-marking steps as TreeViewMetadataTreeDrawNode, applied to the
		/// keyword tree and its own filter box.
		/// </summary>
		private void treeViewExpressionSyntax_ExpressionSyntax_DrawNode(object sender, DrawTreeNodeEventArgs e)
		{
			Color BackColor = (e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected ?
				SystemColors.Highlight : this.treeViewExpressionSyntax_ExpressionSyntax.BackColor;
			Color ForeColor = (e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected ?
				SystemColors.HighlightText : this.treeViewExpressionSyntax_ExpressionSyntax.ForeColor;

			Rectangle Bounds = e.Bounds;
			Bounds.Width = this.treeViewExpressionSyntax_ExpressionSyntax.ClientRectangle.Right - Bounds.Left - 1;

			using (Brush backgroundBrush = new SolidBrush(BackColor))
				e.Graphics.FillRectangle(backgroundBrush, Bounds);
			Bounds.Inflate(-2, 0);

			TextRenderer.DrawText(e.Graphics, e.Node.Text, this.treeViewExpressionSyntax_ExpressionSyntax.Font, Bounds, ForeColor,
				TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);

			#region highlight search string in selected node
			int StartIndex = 0;
			string HighLightText = this.tbTreeViewExpressionSyntaxFilter_ExpressionSyntax.Text;
			int Position = e.Node.Text.IndexOf(HighLightText, StringComparison.InvariantCultureIgnoreCase);
			while (!String.IsNullOrEmpty(HighLightText) && (Position != -1))
			{
				HighLightText = e.Node.Text.Substring(Position, HighLightText.Length);
				TextFormatFlags Flags = TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;
				Size FoundPos = TextRenderer.MeasureText(e.Graphics, e.Node.Text.Substring(0, Position), treeViewExpressionSyntax_ExpressionSyntax.Font, new Size(), Flags);
				Size HighLightTextSize = TextRenderer.MeasureText(e.Graphics, HighLightText, treeViewExpressionSyntax_ExpressionSyntax.Font, new Size(), Flags);
				HighLightTextSize.Height = Bounds.Height - 2;
				e.Graphics.CopyFromScreen(Bounds.X + FoundPos.Width, Bounds.Y + 1, Bounds.X + FoundPos.Width, Bounds.Y + 1,
					HighLightTextSize, CopyPixelOperation.PatInvert);

				StartIndex = Position + HighLightText.Length;
				Position = e.Node.Text.IndexOf(HighLightText, StartIndex);
			}
			#endregion
		}

		private void treeViewExpressionSyntax_ExpressionSyntax_MouseDown(object sender, MouseEventArgs e)
		{
			TreeNode node = treeViewExpressionSyntax_ExpressionSyntax.GetNodeAt(e.Location);
			if (node != null)
				this.treeViewExpressionSyntax_ExpressionSyntax.SelectedNode = node;
		}

		private void TreeViewSearchFilter_ExpressionSyntaxTextBoxTextChanged(object sender, EventArgs e)
		{
			if (expressionSyntaxTreeViewFilter.Checked)
				FillExpressionSyntaxTree();
			else
			{
				ScrollToFoundTextInExpressionSyntaxTreeView(true, false);
				this.treeViewExpressionSyntax_ExpressionSyntax.Invalidate();
			}
		}

		/// <summary>
		/// Same search as ScrollToFoundTextInTreeView on the keyword tree. It steps with the same
		/// helpers, which expand only nodes tagged with MetadataObject, so keyword nodes are
		/// stepped over without being expanded.
		/// </summary>
		private void ScrollToFoundTextInExpressionSyntaxTreeView(bool StartNew, bool searchBackward)
		{
			string SearchStr = tbTreeViewExpressionSyntaxFilter_ExpressionSyntax.Text;
			if (treeViewExpressionSyntax_ExpressionSyntax.Nodes.Count == 0)
				return;

			if (SearchStr == "" || SearchStr == null)
			{
				this.treeViewExpressionSyntax_ExpressionSyntax.SelectedNode = null;
				this.treeViewExpressionSyntax_ExpressionSyntax.TopNode = treeViewExpressionSyntax_ExpressionSyntax.Nodes[0];
				return;
			}

			bool found;
			TreeNode currentNode = this.treeViewExpressionSyntax_ExpressionSyntax.SelectedNode;
			if (StartNew || currentNode == null)
				currentNode = this.treeViewExpressionSyntax_ExpressionSyntax.Nodes[0];
			else
			{
				currentNode = searchBackward ? PrevVisibleNode(currentNode) : NextVisibleNode(currentNode);
				if (currentNode == null)
					return;
			}

			do
			{
				found = (currentNode.Text.IndexOf(SearchStr, StringComparison.InvariantCultureIgnoreCase) != -1);
				if (!found)
					currentNode = searchBackward ? PrevVisibleNode(currentNode) : NextVisibleNode(currentNode);
			} while ((currentNode != null) && (!found));

			if (found)
				this.treeViewExpressionSyntax_ExpressionSyntax.SelectedNode = currentNode;
		}

		private void ExpressionSyntaxFilterChanged_ExpressionSyntax(object sender, EventArgs e)
		{
			FillExpressionSyntaxTree();
		}

		/// <summary>
		/// Inserts the keyword's Template rather than its display name. Untagged nodes are ignored.
		/// </summary>
		private void ExpressionSyntaxTreeDoubleClick_ExpressionSyntax(object sender, EventArgs e)
		{
			if (treeViewExpressionSyntax_ExpressionSyntax.SelectedNode != null && treeViewExpressionSyntax_ExpressionSyntax.SelectedNode.Tag != null)
			{
				sqlTextEditor.ReplaceSelection(((AdvancedKeywordInfo)treeViewExpressionSyntax_ExpressionSyntax.SelectedNode.Tag).Template);
				sqlTextEditor.Focus();
			}
		}

		/// <summary>
		/// Wired to MouseUp. On right-click it offers one item that inserts the selected keyword's
		/// Template.
		/// </summary>
		private void treeViewExpressionSyntaxMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && this.treeViewExpressionSyntax_ExpressionSyntax.SelectedNode != null)
			{
				ContextMenuStrip factoryMenu = new ContextMenuStrip();
				if (this.treeViewExpressionSyntax_ExpressionSyntax.SelectedNode.Tag is AdvancedKeywordInfo)
				{
					ToolStripItem menuItem;
					AdvancedKeywordInfo Info = (AdvancedKeywordInfo)this.treeViewExpressionSyntax_ExpressionSyntax.SelectedNode.Tag;
					menuItem = factoryMenu.Items.Add(SqlTextEditorResStrings.InsertExpression, null, InsertFromTreeViewFilterMenu_Click);
					menuItem.Tag = Info.Template;
				}
				factoryMenu.Show(treeViewExpressionSyntax_ExpressionSyntax, e.Location);
			}
		}
		#endregion

		#region Expression Editor Event

		/// <summary>
		/// Copies the left pane's visibility to the owner so it is restored the next time the form
		/// is shown.
		/// </summary>
		private void textEditorSplitter_SplitterMoved(object sender, EventArgs e)
		{
			MyOwner.LeftPaneVisible = splitContainer.PanelToShowHide.Visible;
		}

		private void txtExpressionEditor_MouseUp(object sender, MouseEventArgs e)
		{
			// Stores the current split position in the owner for OnVisibleChanged to reapply.
			MyOwner.SplitterPosition = splitContainer.SplitPosition;
		}

		/// <summary>
		/// Ctrl+Enter closes the dialog with OK and marks the key handled so the editor does not
		/// also insert a line break.
		/// </summary>
		private void tbExpressionEditorAcceptButton(Keys k, ref bool handled)
		{
			if (k == (Keys.Control | Keys.Enter))
			{
				handled = true;
				DialogResult =DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// Opens the settings dialog for the owner. Values are copied back to the owner only when
		/// the dialog returns OK; Cancel changes nothing.
		/// </summary>
		private void buttonSettings_Click(object sender, EventArgs e)
		{
			using (ExpressionEditorSettings settings = new ExpressionEditorSettings(MyOwner))
			{
				if (settings.ShowDialog() == DialogResult.OK)
				{
					MyOwner.LeftPaneVisible = settings.LeftPaneVisible;
					MyOwner.TextEditorFont = settings.TextEditorFont;
					MyOwner.AutoIndent = settings.AutoIndent;
					MyOwner.TabSize = settings.TabSize;
					MyOwner.HighlightMatchingParentheses = settings.HighlightMatchingParentheses;
					MyOwner.AutoInsertPairs = settings.AutoInsertPairs;
					MyOwner.CloseOnEscape = settings.CloseOnEscape;
					MyOwner.AutocompletedKeywordsCasing = settings.AutocompletedKeywordsCasing;
				}
			}
		}

		/// <summary>
		/// Each time the form becomes visible, it applies the owner's settings-button visibility,
		/// split position and left-pane visibility, then puts the caret in the editor.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			if (this.Visible)
			{
				buttonSettings.Visible = MyOwner.ShowSettingsButton;
				splitContainer.SplitPosition = MyOwner.SplitterPosition;
				splitContainer.PanelToShowHide.Visible = MyOwner.LeftPaneVisible;
				sqlTextEditor.Editor.Focus();
				sqlTextEditor.Editor.Select();
			}
			base.OnVisibleChanged(e);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
		}
		#endregion

		#region Form designer code
		/// <summary>
		/// Required designer variable.
		/// </summary> 
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Panel pTextEditor;
		private CyviNix.ExpressionEditor.TextEditorControl.SqlTextEditor sqlTextEditor;
		/// <summary>
		/// Public, unlike the other controls, so code outside the form can reach the splitter.
		/// PanelToShowHide is the panel the splitter hides and shows.
		/// </summary>
		public CyviNix.ExpressionEditor.TextEditorControl.SplitterMod splitContainer;
		private System.Windows.Forms.TableLayoutPanel verticalTextEditorPanel;
		private System.Windows.Forms.Panel metaDataPanel;
		private System.Windows.Forms.CheckBox treeViewFilter;
		private PictureBox searchMetaDataTreeView;
		/// <summary>
		/// Filter box for the metadata tree.
		/// </summary>
		private TextBox tbTreeViewExpressionSyntaxFilter;
		private Panel expressionSyntaxPanel;
		/// <summary>
		/// Holds metadata objects and fields, not keywords.
		/// </summary>
		private TreeViewMod treeViewExpressionSyntax;
		private System.Windows.Forms.CheckBox expressionSyntaxTreeViewFilter;
		private System.Windows.Forms.PictureBox searchExpressionSyntaxTreeView;
		private TextBox tbTreeViewExpressionSyntaxFilter_ExpressionSyntax;
		private Button buttonSettings;
		internal Button btnCancel;
		private ToolTip toolTip;
		/// <summary>
		/// Sits in the auto-sized middle row between the two trees, which share the remaining
		/// height 50/50.
		/// </summary>
		private FlowLayoutPanel buttonsFlowLayoutPanel;
		/// <summary>
		/// Holds keyword nodes from SyntaxInfo.
		/// </summary>
		private TreeViewMod treeViewExpressionSyntax_ExpressionSyntax;

		/// <summary>
		/// Disposes the designer component container, which owns the tooltip, before the base form
		/// releases its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pTextEditor = new System.Windows.Forms.Panel();
			this.splitContainer = new CyviNix.ExpressionEditor.TextEditorControl.SplitterMod();
			this.verticalTextEditorPanel = new System.Windows.Forms.TableLayoutPanel();
			this.expressionSyntaxPanel = new System.Windows.Forms.Panel();
			this.treeViewExpressionSyntax_ExpressionSyntax = new CyviNix.ExpressionEditor.TextEditorControl.TreeViewMod();
			this.expressionSyntaxTreeViewFilter = new System.Windows.Forms.CheckBox();
			this.searchExpressionSyntaxTreeView = new System.Windows.Forms.PictureBox();
			this.tbTreeViewExpressionSyntaxFilter_ExpressionSyntax = new System.Windows.Forms.TextBox();
			this.metaDataPanel = new System.Windows.Forms.Panel();
			this.treeViewExpressionSyntax = new CyviNix.ExpressionEditor.TextEditorControl.TreeViewMod();
			this.treeViewFilter = new System.Windows.Forms.CheckBox();
			this.searchMetaDataTreeView = new System.Windows.Forms.PictureBox();
			this.tbTreeViewExpressionSyntaxFilter = new System.Windows.Forms.TextBox();
			this.buttonsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.buttonSettings = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.sqlTextEditor = new CyviNix.ExpressionEditor.TextEditorControl.SqlTextEditor();
			this.pTextEditor.SuspendLayout();
			this.verticalTextEditorPanel.SuspendLayout();
			this.expressionSyntaxPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchExpressionSyntaxTreeView)).BeginInit();
			this.metaDataPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchMetaDataTreeView)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnOk.DialogResult = DialogResult.OK;
			this.btnOk.Location = new Point(570, 457);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "&OK";
			this.toolTip.SetToolTip(this.btnOk, "");
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(651, 457);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Cancel";
			this.toolTip.SetToolTip(this.btnCancel, "");
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// pTextEditor
			// 
			this.pTextEditor.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.pTextEditor.Controls.Add(this.sqlTextEditor);
			this.pTextEditor.Controls.Add(this.splitContainer);
			this.pTextEditor.Controls.Add(this.verticalTextEditorPanel);
			this.pTextEditor.Location = new Point(0, 0);
			this.pTextEditor.Name = "pTextEditor";
			this.pTextEditor.Size = new Size(738, 451);
			this.pTextEditor.TabIndex = 0;
			// 
			// splitContainer
			// 
			this.splitContainer.Location = new Point(200, 0);
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.PanelToShowHide = null;
			this.splitContainer.Size = new System.Drawing.Size(7, 451);
			this.splitContainer.TabIndex = 1;
			this.splitContainer.TabStop = false;
			this.toolTip.SetToolTip(this.splitContainer, "Click with mouse button to Hide/Show search filter");
			// 
			// verticalTextEditorPanel
			// 
			this.verticalTextEditorPanel.ColumnCount = 1;
			this.verticalTextEditorPanel.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.verticalTextEditorPanel.Controls.Add(this.expressionSyntaxPanel, 0, 2);
			this.verticalTextEditorPanel.Controls.Add(this.metaDataPanel, 0, 0);
			this.verticalTextEditorPanel.Controls.Add(this.buttonsFlowLayoutPanel, 0, 1);
			this.verticalTextEditorPanel.Dock = DockStyle.Left;
			this.verticalTextEditorPanel.Location = new Point(0, 0);
			this.verticalTextEditorPanel.Margin = new Padding(3, 3, 3, 0);
			this.verticalTextEditorPanel.Name = "verticalTextEditorPanel";
			this.verticalTextEditorPanel.RowCount = 3;
			this.verticalTextEditorPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.verticalTextEditorPanel.RowStyles.Add(new RowStyle());
			this.verticalTextEditorPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.verticalTextEditorPanel.Size = new System.Drawing.Size(200, 451);
			this.verticalTextEditorPanel.TabIndex = 3;
			// 
			// expressionSyntaxPanel
			// 
			this.expressionSyntaxPanel.Controls.Add(this.treeViewExpressionSyntax_ExpressionSyntax);
			this.expressionSyntaxPanel.Controls.Add(this.expressionSyntaxTreeViewFilter);
			this.expressionSyntaxPanel.Controls.Add(this.searchExpressionSyntaxTreeView);
			this.expressionSyntaxPanel.Controls.Add(this.tbTreeViewExpressionSyntaxFilter_ExpressionSyntax);
			this.expressionSyntaxPanel.Dock = DockStyle.Fill;
			this.expressionSyntaxPanel.Location = new Point(3, 228);
			this.expressionSyntaxPanel.Margin = new Padding(3, 3, 3, 0);
			this.expressionSyntaxPanel.Name = "expressionSyntaxPanel";
			this.expressionSyntaxPanel.Size = new Size(194, 223);
			this.expressionSyntaxPanel.TabIndex = 8;
			// 
			// treeViewExpressionSyntax_ExpressionSyntax
			// 
			this.treeViewExpressionSyntax_ExpressionSyntax.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.treeViewExpressionSyntax_ExpressionSyntax.BorderStyle = BorderStyle.FixedSingle;
			this.treeViewExpressionSyntax_ExpressionSyntax.DrawMode = TreeViewDrawMode.OwnerDrawText;
			this.treeViewExpressionSyntax_ExpressionSyntax.FullRowSelect = true;
			this.treeViewExpressionSyntax_ExpressionSyntax.HideSelection = false;
			this.treeViewExpressionSyntax_ExpressionSyntax.Location = new Point(3, 27);
			this.treeViewExpressionSyntax_ExpressionSyntax.Name = "treeViewExpressionSyntax_ExpressionSyntax";
			this.treeViewExpressionSyntax_ExpressionSyntax.ShowNodeToolTips = true;
			this.treeViewExpressionSyntax_ExpressionSyntax.ShowRootLines = false;
			this.treeViewExpressionSyntax_ExpressionSyntax.Size = new Size(188, 196);
			this.treeViewExpressionSyntax_ExpressionSyntax.TabIndex = 8;
			this.treeViewExpressionSyntax_ExpressionSyntax.DrawNode += new DrawTreeNodeEventHandler(this.treeViewExpressionSyntax_ExpressionSyntax_DrawNode);
			this.treeViewExpressionSyntax_ExpressionSyntax.KeyDown += new KeyEventHandler(this.treeViewExpressionSyntax_ExpressionSyntax_KeyDown);
			this.treeViewExpressionSyntax_ExpressionSyntax.MouseDown += new MouseEventHandler(this.treeViewExpressionSyntax_ExpressionSyntax_MouseDown);
			this.treeViewExpressionSyntax_ExpressionSyntax.MouseUp += new MouseEventHandler(this.treeViewExpressionSyntaxMouseDown);
			// 
			// expressionSyntaxTreeViewFilter
			// 
			this.expressionSyntaxTreeViewFilter.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.expressionSyntaxTreeViewFilter.Appearance = Appearance.Button;
			this.expressionSyntaxTreeViewFilter.Image = CyviNix.ExpressionEditor.Properties.Resources.matches;
			this.expressionSyntaxTreeViewFilter.Location = new Point(170, 3);
			this.expressionSyntaxTreeViewFilter.Margin = new Padding(1, 3, 3, 1);
			this.expressionSyntaxTreeViewFilter.Name = "expressionSyntaxTreeViewFilter";
			this.expressionSyntaxTreeViewFilter.Size = new Size(21, 20);
			this.expressionSyntaxTreeViewFilter.TabIndex = 7;
			this.toolTip.SetToolTip(this.expressionSyntaxTreeViewFilter, "Filter Mode");
			this.expressionSyntaxTreeViewFilter.UseVisualStyleBackColor = true;
			// 
			// searchExpressionSyntaxTreeView
			// 
			this.searchExpressionSyntaxTreeView.Image = CyviNix.ExpressionEditor.Properties.Resources.search;
			this.searchExpressionSyntaxTreeView.Location = new Point(3, 6);
			this.searchExpressionSyntaxTreeView.Margin = new Padding(3, 3, 1, 3);
			this.searchExpressionSyntaxTreeView.Name = "searchExpressionSyntaxTreeView";
			this.searchExpressionSyntaxTreeView.Size = new Size(15, 13);
			this.searchExpressionSyntaxTreeView.SizeMode = PictureBoxSizeMode.AutoSize;
			this.searchExpressionSyntaxTreeView.TabIndex = 5;
			this.searchExpressionSyntaxTreeView.TabStop = false;
			// 
			// tbTreeViewExpressionSyntaxFilter_ExpressionSyntax
			// 
			this.tbTreeViewExpressionSyntaxFilter_ExpressionSyntax.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.tbTreeViewExpressionSyntaxFilter_ExpressionSyntax.BorderStyle = BorderStyle.FixedSingle;
			this.tbTreeViewExpressionSyntaxFilter_ExpressionSyntax.Location = new Point(22, 3);
			this.tbTreeViewExpressionSyntaxFilter_ExpressionSyntax.Margin = new Padding(3, 3, 3, 1);
			this.tbTreeViewExpressionSyntaxFilter_ExpressionSyntax.Name = "tbTreeViewExpressionSyntaxFilter_ExpressionSyntax";
			this.tbTreeViewExpressionSyntaxFilter_ExpressionSyntax.Size = new Size(144, 20);
			this.tbTreeViewExpressionSyntaxFilter_ExpressionSyntax.TabIndex = 6;
			this.toolTip.SetToolTip(this.tbTreeViewExpressionSyntaxFilter_ExpressionSyntax, "Filter or locate keywords and syntax elements");
			this.tbTreeViewExpressionSyntaxFilter_ExpressionSyntax.TextChanged += new EventHandler(this.TreeViewSearchFilter_ExpressionSyntaxTextBoxTextChanged);
			this.tbTreeViewExpressionSyntaxFilter_ExpressionSyntax.KeyDown += new KeyEventHandler(this.treeViewSearchFilter_ExpressionSyntax_KeyDown);
			// 
			// metaDataPanel
			// 
			this.metaDataPanel.Controls.Add(this.treeViewExpressionSyntax);
			this.metaDataPanel.Controls.Add(this.treeViewFilter);
			this.metaDataPanel.Controls.Add(this.searchMetaDataTreeView);
			this.metaDataPanel.Controls.Add(this.tbTreeViewExpressionSyntaxFilter);
			this.metaDataPanel.Dock = DockStyle.Fill;
			this.metaDataPanel.Location = new Point(3, 3);
			this.metaDataPanel.Name = "metaDataPanel";
			this.metaDataPanel.Size = new Size(194, 219);
			this.metaDataPanel.TabIndex = 6;
			// 
			// treeViewExpressionSyntax
			// 
			this.treeViewExpressionSyntax.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.treeViewExpressionSyntax.BorderStyle = BorderStyle.FixedSingle;
			this.treeViewExpressionSyntax.DrawMode = TreeViewDrawMode.OwnerDrawText;
			this.treeViewExpressionSyntax.FullRowSelect = true;
			this.treeViewExpressionSyntax.HideSelection = false;
			this.treeViewExpressionSyntax.Location = new Point(3, 27);
			this.treeViewExpressionSyntax.Name = "treeViewExpressionSyntax";
			this.treeViewExpressionSyntax.ShowNodeToolTips = true;
			this.treeViewExpressionSyntax.Size = new Size(188, 189);
			this.treeViewExpressionSyntax.TabIndex = 0;
			this.treeViewExpressionSyntax.BeforeExpand += new TreeViewCancelEventHandler(this.treeViewExpressionSyntax_BeforeExpand);
			this.treeViewExpressionSyntax.DrawNode += new DrawTreeNodeEventHandler(this.TreeViewMetadataTreeDrawNode);
			this.treeViewExpressionSyntax.KeyDown += new KeyEventHandler(this.treeViewSearchFilter_KeyDown);
			this.treeViewExpressionSyntax.MouseDown += new MouseEventHandler(this.TreeViewMetadataTreeMouseDown);
			this.treeViewExpressionSyntax.MouseUp += new MouseEventHandler(this.treeView1_MouseDown);
			// 
			// treeViewFilter
			// 
			this.treeViewFilter.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.treeViewFilter.Appearance = Appearance.Button;
			this.treeViewFilter.Image = CyviNix.ExpressionEditor.Properties.Resources.matches;
			this.treeViewFilter.Location = new Point(170, 3);
			this.treeViewFilter.Margin = new Padding(1, 3, 3, 1);
			this.treeViewFilter.Name = "treeViewFilter";
			this.treeViewFilter.Size = new Size(21, 20);
			this.treeViewFilter.TabIndex = 4;
			this.toolTip.SetToolTip(this.treeViewFilter, "Filter Mode");
			this.treeViewFilter.UseVisualStyleBackColor = true;
			// 
			// searchMetaDataTreeView
			// 
			this.searchMetaDataTreeView.Image = CyviNix.ExpressionEditor.Properties.Resources.search;
			this.searchMetaDataTreeView.Location = new Point(3, 6);
			this.searchMetaDataTreeView.Margin = new Padding(3, 3, 1, 3);
			this.searchMetaDataTreeView.Name = "searchMetaDataTreeView";
			this.searchMetaDataTreeView.Size = new Size(15, 13);
			this.searchMetaDataTreeView.SizeMode = PictureBoxSizeMode.AutoSize;
			this.searchMetaDataTreeView.TabIndex = 1;
			this.searchMetaDataTreeView.TabStop = false;
			// 
			// tbTreeViewExpressionSyntaxFilter
			// 
			this.tbTreeViewExpressionSyntaxFilter.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.tbTreeViewExpressionSyntaxFilter.BorderStyle = BorderStyle.FixedSingle;
			this.tbTreeViewExpressionSyntaxFilter.Location = new Point(22, 3);
			this.tbTreeViewExpressionSyntaxFilter.Margin = new Padding(3, 3, 3, 1);
			this.tbTreeViewExpressionSyntaxFilter.Name = "tbTreeViewExpressionSyntaxFilter";
			this.tbTreeViewExpressionSyntaxFilter.Size = new Size(144, 20);
			this.tbTreeViewExpressionSyntaxFilter.TabIndex = 2;
			this.toolTip.SetToolTip(this.tbTreeViewExpressionSyntaxFilter, "Filter or locate metadata objects");
			this.tbTreeViewExpressionSyntaxFilter.TextChanged += new EventHandler(this.TreeViewSearchFilterTextBoxTextChanged);
			this.tbTreeViewExpressionSyntaxFilter.KeyDown += new KeyEventHandler(this.treeViewSearchFilterTextBox_KeyDown);
			// 
			// buttonsFlowLayoutPanel
			// 
			this.buttonsFlowLayoutPanel.AutoSize = true;
			this.buttonsFlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.buttonsFlowLayoutPanel.Dock = DockStyle.Fill;
			this.buttonsFlowLayoutPanel.Location = new Point(3, 225);
			this.buttonsFlowLayoutPanel.Margin = new Padding(3, 0, 3, 0);
			this.buttonsFlowLayoutPanel.Name = "buttonsFlowLayoutPanel";
			this.buttonsFlowLayoutPanel.Padding = new Padding(3, 0, 3, 0);
			this.buttonsFlowLayoutPanel.Size = new Size(194, 1);
			this.buttonsFlowLayoutPanel.TabIndex = 9;
			// 
			// buttonSettings
			// 
			this.buttonSettings.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.buttonSettings.Image = CyviNix.ExpressionEditor.Properties.Resources.Gear;
			this.buttonSettings.Location = new Point(6, 457);
			this.buttonSettings.Name = "buttonSettings";
			this.buttonSettings.Size = new Size(24, 24);
			this.buttonSettings.TabIndex = 3;
			this.toolTip.SetToolTip(this.buttonSettings, "");
			this.buttonSettings.UseVisualStyleBackColor = true;
			this.buttonSettings.Click += new EventHandler(this.buttonSettings_Click);
			// 
			// sqlTextEditor
			// 
			this.sqlTextEditor.Dock = DockStyle.Fill;
			this.sqlTextEditor.Font = new System.Drawing.Font("Courier New", 9F);
			this.sqlTextEditor.KeywordsCasing = CyviNix.SyveVio.AutocompletedKeywordsCasing.Uppercase;
			this.sqlTextEditor.Location = new Point(207, 0);
			this.sqlTextEditor.Name = "sqlTextEditor";
			this.sqlTextEditor.QueryBuilder = null;
			this.sqlTextEditor.Size = new Size(531, 451);
			this.sqlTextEditor.TabIndex = 0;
			this.sqlTextEditor.TextPadding = new Padding(3, 0, 0, 0);
			// 
			// ExpressionEditorForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(738, 492);
			this.Controls.Add(this.buttonSettings);
			this.Controls.Add(this.pTextEditor);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.MinimumSize = new System.Drawing.Size(500, 400);
			this.Name = "ExpressionEditorForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Value Editor";
			this.pTextEditor.ResumeLayout(false);
			this.verticalTextEditorPanel.ResumeLayout(false);
			this.verticalTextEditorPanel.PerformLayout();
			this.expressionSyntaxPanel.ResumeLayout(false);
			this.expressionSyntaxPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchExpressionSyntaxTreeView)).EndInit();
			this.metaDataPanel.ResumeLayout(false);
			this.metaDataPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchMetaDataTreeView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
