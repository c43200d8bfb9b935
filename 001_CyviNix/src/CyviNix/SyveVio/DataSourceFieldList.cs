/*
 * Draws and drives an owner-drawn checked list of one data source's fields inside a query-builder
 * diagram pane. Each item is a TextAndObject whose obj is a MetadataField, or null for the
 * all-fields row. OnPaint fills the background and calls OnDrawItem for each row in the clip area;
 * that method draws the check box and passes the rest of the row to DrawFrame, which lays out the
 * mark, name, type and description columns left to right by narrowing one rectangle passed by ref.
 * Clicking the check box square adds or removes the field in the query's criteria list, pressing
 * elsewhere on a row starts a drag, and dropping onto a row of another list in the same pane
 * creates a link once duplicate, relation, type and host-event checks pass. A timer restarted on
 * mouse movement shows a description tooltip, and QueryBuilder events let host code cancel each
 * add, remove, drag, link and draw step.
 */
using System;
using System.Globalization;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace CyviNix.SyveVio {
  /// <summary>The <see cref="DataSourceFieldList"/> class represents the field list control in the <see cref="DataSourceControl"/> window.</summary>
  public sealed class DataSourceFieldList : CheckedListBox {
    /// <summary>Returns the parent <see cref="DataSourceControl"/> object.</summary>
    public DataSourceControl DataSourceControl {
      get { return _DataSourceControl; }
    }

    /// <summary>
    /// Background brush for the selected row, built from the system highlight color.
    /// </summary>
    private readonly Brush _DefaultColor = new SolidBrush(SystemColors.Highlight);
    private readonly DataSourceControl _DataSourceControl;
    private readonly FieldListOptions _Options;
    /// <summary>
    /// Both renderers are created lazily by OnDrawItem on the first draw with visual styles enabled
    /// and are then reused for every row.
    /// </summary>
    private VisualStyleRenderer _UncheckedBoxRenderer;
    private VisualStyleRenderer _CheckedBoxRenderer;
    /// <summary>
    /// These two brushes take the QueryBuilder colors once, in the constructor; OnPaint and every
    /// column drawer choose between them through IsFocusedDiagramObject.
    /// </summary>
    private readonly Brush _DefaultDiagramObjectColor;
    private readonly Brush _FocusedDiagramObjectColor;
    private readonly ToolTip _ToolTip;
    /// <summary>
    /// Delays the tooltip; OnMouseMove restarts it on each move, so it fires only after the mouse
    /// rests.
    /// </summary>
    private readonly Timer _Timer;
    /// <summary>
    /// Index of the row whose tooltip was last handled, or -1 when none; OnMouseLeave resets it.
    /// </summary>
    private int _Hot = -1;

    /// <summary>Initializes a new instance of the DataSourceFieldList class.</summary>
    public DataSourceFieldList(DataSourceControl parent, FieldListOptions options) {
      _DataSourceControl = parent;
      _Options = options;

      AllowDrop = true;
      BorderStyle = BorderStyle.None;
      Dock = DockStyle.Fill;
      IntegralHeight = false;
      ThreeDCheckBoxes = true;
      TabStop = true;
      DoubleBuffered = true;
      // Owner-draw plus the UserPaint style set below routes all painting through OnPaint and
      // OnDrawItem.
      DrawMode = DrawMode.OwnerDrawFixed;
      MinimumSize = new Size(0, 0);

      _DefaultDiagramObjectColor = new SolidBrush(DataSourceControl.DataSource.QueryBuilder.DiagramObjectColor);
      _FocusedDiagramObjectColor = new SolidBrush(DataSourceControl.DataSource.QueryBuilder.FocusedDiagramObjectColor);

      // Standard click and double-click handling is turned off; clicks are handled in OnMouseDown,
      // OnMouseUp and WndProc instead.
      SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, false);
      SetStyle(ControlStyles.UserMouse, true);
      SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
      UpdateStyles();
      // Sets the public CheckOnClick property through reflection on the runtime type rather than
      // by direct assignment.
      GetType().GetProperty("CheckOnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public).SetValue(this, true, null);

      _ToolTip = new ToolTip();
      _ToolTip.Popup += _ToolTip_Popup;
      _Timer = new Timer();
      // Initial 300 ms hover delay; OnMouseMove drops it to 1 ms once a tooltip row is set.
      _Timer.Interval = 300;
      _Timer.Tick += _Timer_Tick;
      // Dispose detaches this handler, along with the tooltip and timer handlers, before the base
      // dispose runs.
      _Options.Updated += new EventHandler(Options_Updated);
    }

    protected override void Dispose(bool disposing) {
      // Dispose clears the items and detaches the three handlers attached in the constructor.
      Items.Clear();
      _ToolTip.Popup -= _ToolTip_Popup;
      _Timer.Tick -= _Timer_Tick;
      _Options.Updated -= Options_Updated;
      base.Dispose(disposing);
    }

    protected override void OnMouseWheel(MouseEventArgs e) {
      if (DataSourceControl != null) {
        // Scrolling moves the rows, so the parent control is asked to realign and the diagram pane
        // is repainted at the new scroll position; message 277 in WndProc does the same.
        DataSourceControl.RequestAlign();

        if (DataSourceControl._DiagramPane != null) {
          DataSourceControl._DiagramPane.GetControl().Invalidate();
        }
      }

      base.OnMouseWheel(e);
    }

    protected override void OnGotFocus(EventArgs e) {
      // Marking the parent as the pane's focused control is what makes IsFocusedDiagramObject true
      // and switches rows to the focused background brush.
      DataSourceControl._DiagramPane.FocusedControl = DataSourceControl;
      base.OnGotFocus(e);
    }

    protected override void OnDragOver(DragEventArgs e) {
      DataSourceFieldList sfl;
      // The drag data is the source list itself, because OnMouseDown passes this to DoDragDrop.
      bool hasData = e.Data.GetDataPresent(typeof(DataSourceFieldList));
      if (hasData) {
        sfl = (DataSourceFieldList)e.Data.GetData(typeof(DataSourceFieldList));
        // A link is only offered between two different lists in the same pane; dragging onto
        // itself sets None below, while any other mismatch leaves the effect unchanged.
        if (sfl != null && sfl.DataSourceControl._DiagramPane == DataSourceControl._DiagramPane && sfl != this) {
          // Drag coordinates arrive in screen space and are converted before hit-testing a row.
          int index = IndexFromPoint(PointToClient(new Point(e.X, e.Y)));
          if (index != -1) {
            DataSource fromDataSource = DataSourceControl.DataSource;
            // In these names, fromField is the row under the cursor in this target list and
            // toField is the selected row in the dragged list.
            object obj = ((TextAndObject)Items[index]).obj;
            MetadataField fromField = (MetadataField)obj;

            // OnMouseDown selected the pressed row before starting the drag, so the dragged list's
            // selected index is the dragged field.
            index = sfl.SelectedIndex;
            obj = (index != -1) ? ((TextAndObject)sfl.Items[index]).obj : null;
            MetadataField toField = (MetadataField)obj;
            DataSource toDataSource = sfl.DataSourceControl.DataSource;
            // A field cannot link to its own data source, and the all-fields row, whose obj is
            // null, never takes part in a link.
            if (toDataSource != fromDataSource && toField != null && fromField != null) {
              MetadataObject toObject = toDataSource.MetadataObject;
              MetadataObject fromObject = fromDataSource.MetadataObject;
              MetadataRelation metadataRelation;
              if (toObject != null && fromObject != null) {
                // check any relation
                using (MetadataQualifiedNameList toName = new MetadataQualifiedNameList(null, DataSourceControl.DataSource.SQLContext), fromName = new MetadataQualifiedNameList(null, DataSourceControl.DataSource.SQLContext)) {
                  toName.Add(toField.Name);
                  fromName.Add(fromField.Name);
                  // Relations are searched in both directions: first those of toObject that point
                  // at fromObject, then, if none, those of fromObject that point at toObject.
                  index = toObject.Relations.FindRelation(toName, fromObject.Schema, fromObject.Name, fromName,
                                                                  fromObject.Database);
                  if (index != -1)
                    metadataRelation = toObject.Relations[index];
                  else {
                    index = fromObject.Relations.FindRelation(fromName, toObject.Schema, toObject.Name, toName, toObject.Database);
                    metadataRelation = (index != -1) ? fromObject.Relations[index] : null;
                  }
                }
              } else
                metadataRelation = null;

              // A link that already exists in either direction is refused.
              bool accept = (DataSourceControl.DataSource.Query.FindLink(toDataSource, toField.Name, fromDataSource, fromField.Name) == null) &&
                            (DataSourceControl.DataSource.Query.FindLink(fromDataSource, fromField.Name, toDataSource, toField.Name) == null);

              // NoLimits accepts any pair, AllowRelationsOnly needs a relation found above, and
              // any other LinkManipulations value refuses.
              if (accept)
                accept = (DataSourceControl.DataSource.QueryBuilder.LinkOptions.LinkManipulations == LinkManipulations.NoLimits) ||
                          ((DataSourceControl.DataSource.QueryBuilder.LinkOptions.LinkManipulations == LinkManipulations.AllowRelationsOnly) && (metadataRelation != null));

              // With LinkCompatibleTypesOnly set, the two FieldType values must be equal.
              if (accept && this.DataSourceControl.DataSource.QueryBuilder.LinkOptions.LinkCompatibleTypesOnly)
                accept = toField.FieldType == fromField.FieldType;

              if (accept) {
                bool cancel = false;
                // The host may veto the link feedback by setting cancel.
                this.DataSourceControl.DataSource.QueryBuilder.OnLinkDragOver(this.DataSourceControl.DataSource.Query, toDataSource, toField, fromDataSource, fromField, metadataRelation, ref cancel);
                if (cancel)
                  accept = false;
              }

              // Link is the only effect DoDragDrop allows in OnMouseDown, so any other accepted
              // effect would not show.
              e.Effect = accept ? DragDropEffects.Link : DragDropEffects.None;
            } else {
              e.Effect = DragDropEffects.None;
            }
          } else {
            e.Effect = DragDropEffects.None;
          }
        } else if (sfl == this) {
          e.Effect = DragDropEffects.None;
        }
      }
      base.OnDragOver(e);
    }

    protected override void OnMouseDown(MouseEventArgs e) {
      // Presses are ignored while the data source is disposing.
      if (this.DataSourceControl.DataSource.IsDisposing)
        return;

      // Focus and pane focus are set, and both the pane and this list repainted, so the focused
      // background shows before any drag begins.
      this.Select();
      Focus();

      _DataSourceControl._DiagramPane.FocusedControl = _DataSourceControl;
      _DataSourceControl._DiagramPane.GetControl().Invalidate();
      this.Refresh();

      if (e.Button == MouseButtons.Left) {
        DataSource dataSource = this.DataSourceControl.DataSource;
        // IndexFromPoint gives -1 below the last row, and assigning -1 clears the selection.
        int index = IndexFromPoint(e.X, e.Y);
        if (SelectedIndex != index)
          SelectedIndex = index;

        dataSource.QueryBuilder.UpdateTreePosition(_DataSourceControl.DataSource);

        if (index != -1) {
          // Shifting the left edge by the row height skips the check box square, so only the rest
          // of the row starts a drag; for an 18-pixel row, a press at x 10 hits the box and does
          // not drag, while x 30 does.
          Rectangle rect = GetItemRectangle(index);
          rect.X += rect.Height;
          if (rect.Contains(e.X, e.Y)) {
            bool cancel = false;
            MetadataField field = (MetadataField)((TextAndObject)Items[index]).obj;
            // The host can cancel the drag before it starts.
            dataSource.QueryBuilder.OnBeforeDatasourceFieldDrag(dataSource.Query, dataSource, field, ref cancel);
            if (cancel)
              return;

            // DoDragDrop blocks until the drop ends; the other list's OnDragOver and OnDragDrop
            // read this instance back from the data.
            DoDragDrop(this, DragDropEffects.Link);
          }
        }
      }
    }

    protected override void OnMouseUp(MouseEventArgs e) {
      // The default branch handles every button except Right, including Left.
      switch (e.Button) {
        default:
          DataSource dataSource = DataSourceControl.DataSource;
          int index = IndexFromPoint(e.X, e.Y);
          if (index != -1) {
            Rectangle rect = GetItemRectangle(index);
            // The hit area is the square at the row's left, as wide as the row is high, which is
            // the part OnMouseDown leaves out of dragging.
            rect.Width = rect.Height;
            if (rect.Contains(e.X, e.Y)) {
              CriteriaList criteriaList = dataSource.Query.CriteriaList;
              // EndUpdate runs in the finally block, so it also runs when a host cancel returns
              // early.
              criteriaList.BeginUpdate();
              try {
                CriteriaItem newObj;
                MetadataField field;
                SQLQualifiedName fieldName;
                bool canceled = false;
                // Row 0 is the all-fields row only when the syntax provider supports it and the
                // asterisk is not hidden; then field and name are null and the criteria calls work
                // on the whole data source.
                if (index == 0 && dataSource.QueryBuilder.SyntaxProvider.IsSupportAllTableFieldsSelection() && !dataSource.QueryBuilder.FieldListOptions.HideAsteriskItem) {
                  field = null;
                  fieldName = null;
                } else {
                  field = (MetadataField)((TextAndObject)Items[index]).obj;
                  fieldName = field.Name;
                }
                // An unchecked row is added to the criteria list, a checked one removed, each
                // wrapped in host before and after events.
                if (!GetItemChecked(index)) {
                  dataSource.QueryBuilder.OnDatasourceFieldAdding(dataSource.Query, dataSource, field, ref canceled);
                  if (canceled)
                    return;

                  // An existing criteria item for the field is reused rather than adding a second
                  // one.
                  newObj = criteriaList.FindField(dataSource, fieldName) ?? criteriaList.AddField(dataSource, fieldName);
                  newObj.SelectUI = true;
                  dataSource.QueryBuilder.OnDatasourceFieldAdded(dataSource.Query, dataSource, field, newObj);
                } else {
                  dataSource.QueryBuilder.OnDatasourceFieldRemoving(dataSource.Query, dataSource, field, ref canceled);
                  if (canceled)
                    return;

                  // Removes the criteria items for this data source and field name.
                  criteriaList.RemoveFields(dataSource, fieldName);
                  dataSource.QueryBuilder.OnDatasourceFieldRemoved(dataSource.Query, dataSource, field);
                }
              } finally {
                criteriaList.EndUpdate();
              }
            }
          }
          break;
        case MouseButtons.Right:
          DataSource ds = DataSourceControl.DataSource;
          ContextMenu menu = ds.GetPopupMenu();
          Point pos = PointToClient(Control.MousePosition);
          // The popup position is the current mouse position converted to client coordinates.
          ds.QueryBuilder.PopupMenuPopup(DataSourceControl, ds, pos);
          break;
      }
    }

    protected override void OnDragDrop(DragEventArgs e) {
      DataSourceFieldList sfl;
      // This repeats the OnDragOver checks step for step, so the drop outcome matches the cursor
      // feedback; keep the two in step when changing either.
      bool hasData = e.Data.GetDataPresent(typeof(DataSourceFieldList));
      if (hasData) {
        sfl = (DataSourceFieldList)e.Data.GetData(typeof(DataSourceFieldList));
        if (sfl != null && sfl.DataSourceControl._DiagramPane == DataSourceControl._DiagramPane && sfl != this) {
          int index = IndexFromPoint(PointToClient(new Point(e.X, e.Y)));
          if (index != -1) {
            DataSource fromDataSource = DataSourceControl.DataSource;
            object obj = ((TextAndObject)Items[index]).obj;
            MetadataField fromField = (MetadataField)obj;

            index = sfl.SelectedIndex;
            obj = (index != -1) ? ((TextAndObject)sfl.Items[index]).obj : null;
            MetadataField toField = (MetadataField)obj;
            DataSource toDataSource = sfl.DataSourceControl.DataSource;
            if (toDataSource != fromDataSource && toField != null && fromField != null) {
              MetadataObject toObject = toDataSource.MetadataObject;
              MetadataObject fromObject = fromDataSource.MetadataObject;
              MetadataRelation metadataRelation;
              if (toObject != null && fromObject != null) {
                // check any relation
                using (MetadataQualifiedNameList toName = new MetadataQualifiedNameList(null, DataSourceControl.DataSource.SQLContext), fromName = new MetadataQualifiedNameList(null, DataSourceControl.DataSource.SQLContext)) {
                  toName.Add(toField.Name);
                  fromName.Add(fromField.Name);
                  index = toObject.Relations.FindRelation(toName, fromObject.Schema, fromObject.Name, fromName,
                                                                  fromObject.Database);
                  if (index != -1)
                    metadataRelation = toObject.Relations[index];
                  else {
                    index = fromObject.Relations.FindRelation(fromName, toObject.Schema, toObject.Name, toName, toObject.Database);
                    metadataRelation = (index != -1) ? fromObject.Relations[index] : null;
                  }
                }
              }
              else
                metadataRelation = null;

              bool accept = (this.DataSourceControl.DataSource.Query.FindLink(toDataSource, toField.Name, fromDataSource, fromField.Name) == null) &&
                            (this.DataSourceControl.DataSource.Query.FindLink(fromDataSource, fromField.Name, toDataSource, toField.Name) == null);
              
              if(accept)
                  accept = (this.DataSourceControl.DataSource.QueryBuilder.LinkOptions.LinkManipulations == LinkManipulations.NoLimits) ||
                            ((this.DataSourceControl.DataSource.QueryBuilder.LinkOptions.LinkManipulations == LinkManipulations.AllowRelationsOnly) && (metadataRelation != null));
              
              if (accept && this.DataSourceControl.DataSource.QueryBuilder.LinkOptions.LinkCompatibleTypesOnly)
                accept = toField.FieldType == fromField.FieldType;

              if (accept) {
                bool cancel = false;
                // Unlike OnDragOver, the host is asked through OnLinkCreating here, and a veto
                // stops the link from being added.
                this.DataSourceControl.DataSource.QueryBuilder.OnLinkCreating(this.DataSourceControl.DataSource.Query, toDataSource, toField, fromDataSource, fromField, metadataRelation, ref cancel);
                if (cancel)
                  accept = false;
              }

              if (accept) {
                // The dragged list's data source and field go first, and this list's second,
                // matching the FindLink order above.
                Link link = DataSourceControl.DataSource.Query.AddLink(toDataSource, toField.Name, fromDataSource, fromField.Name);
                this.DataSourceControl.DataSource.QueryBuilder.OnLinkCreated(link);
              }
            }
          } // (index != -1)
        } // if (sfl != null && sfl.DataSourceControl._DiagramPane == DataSourceControl._DiagramPane && sfl != this)
      }
      base.OnDragDrop(e);
    }

    protected override void WndProc(ref Message msg) {
      switch (msg.Msg) {
        case 513:   // WM_LBUTTONDOWN
          // Left presses are swallowed without base processing while this control or its data
          // source is disposing.
          if (this.Disposing)
            return;
          if (this.DataSourceControl.DataSource.IsDisposing)
            return;
          // The QueryBuilder is focused first and this list second, so the list ends up holding
          // focus.
          if (this.DataSourceControl.DataSource.QueryBuilder.CanFocus) {
            this.DataSourceControl.DataSource.QueryBuilder.Focus();
          }
          if (this.CanFocus)
            this.Focus();
          break;
        // Message 515 adds the selected row's field to the criteria list, moves the criteria list
        // control's current cell to column 9 of the new item and focuses that control, then
        // returns without base processing.
        case 515:
          if (SelectedItem != null) {
            DataSource DataSource = DataSourceControl.DataSource;
            MetadataField ColumnInfo = (MetadataField)((TextAndObject)SelectedItem).obj;
            bool cancel = false;

            DataSource.QueryBuilder.OnDatasourceFieldAdding(DataSource.Query, DataSource, ColumnInfo, ref cancel);
            if (cancel)
              return;

            CriteriaItem Add;
            if (ColumnInfo == null) {
              // The cast picks the SQLQualifiedName overload of AddField for the all-fields row.
              Add = DataSource.Query.CriteriaList.AddField(DataSource, (SQLQualifiedName)null);
            }
            else {
              Add = DataSource.Query.CriteriaList.AddField(DataSource, ColumnInfo.Name);
            }
            ICriteriaListControl r = DataSource.Query.CriteriaList.GetCriteriaListControl();
            r.SetCurrentCell(9, DataSource.Query.CriteriaList.IndexOf(Add));
            ((Control)r).Focus();
            DataSource.QueryBuilder.OnDatasourceFieldAdded(DataSource.Query, DataSource, ColumnInfo, Add);
          }
          return;
        case 256:   // WM_KEYDOWN
          // Every key-down returns without base processing except codes 38 and 40, which are
          // passed to base and so keep the list's default handling.
          switch (msg.WParam.ToInt32()) {
            case 46:
              // Code 46 closes the whole DataSourceControl when focus is inside it.
              if (DataSourceControl.ContainsFocus) {
                DataSourceControl.Close();
                return;
              }
              break;
            case 32:
            case 13:
              // Codes 32 and 13 fake a left mouse-up one pixel inside the selected row's check box
              // square, toggling the field through OnMouseUp, then move the selection down unless
              // it is on the last row; a row at top 36 gets a click at y 37.
              if (SelectedIndex != -1) {
                Rectangle R = GetItemRectangle(SelectedIndex);
                R.Width = R.Height;
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, R.Left + 1, R.Top + 1, 0));
                if (SelectedIndex + 1 < Items.Count) {
                  SelectedIndex += 1;
                }
              }
              break;
            case 38:
            case 40:
              base.WndProc(ref msg);
              break;
          }
          return;
        case 258:   // WM_CHAR
          // The character message for code 32 is swallowed so it does not reach base processing
          // after the key-down branch has handled it.
          if (msg.WParam.ToInt32() == 32)
            return;
          break;
        case 277:
          {
            if (DataSourceControl != null) {
              DataSourceControl.RequestAlign();
              if (DataSourceControl._DiagramPane != null)
                DataSourceControl._DiagramPane.GetControl().Invalidate();
            }
          }
          break;
      }
      base.WndProc(ref msg);
    }

    private void Options_Updated(object sender, EventArgs e) {
      // Repaints only while visible, but the data source is invalidated either way.
      if (Visible)
        Refresh();
      DataSourceControl.DataSource.Invalidate();
    }

    private void DrawFrame(Graphics g, Rectangle rect, MetadataField field, DrawItemState itemState) {
      if (Disposing || DataSourceControl.DataSource.QueryBuilder.IsDisposing)
        return;

      // Columns are drawn in the configured order; each drawer takes its width from the left of
      // rect through ref, so the next starts at its right edge, for example rect X 20 width 200
      // and a mark column of 18 leave X 38 width 182.
      var columnsList = _Options.GetOrderedColumnList();
      Rectangle originalRect = rect;
      // Selected rows use the highlight brush; other rows use the focused or default diagram
      // brush, and every column drawer repeats this same choice.
      Brush backColor = ((itemState & DrawItemState.Selected) == DrawItemState.Selected) ? _DefaultColor : IsFocusedDiagramObject() ? _FocusedDiagramObjectColor : _DefaultDiagramObjectColor;
      foreach (FieldListBaseColumnOptions columnOptions in columnsList) {
        // The remaining area is filled before each column, so space no column uses still gets the
        // row background.
        g.FillRectangle(backColor, rect);
        if (columnOptions.Visible) {
          // Columns are matched by reference against the options' four column objects; any other
          // column object is skipped.
          if (columnOptions == _Options.MarkColumnOptions)
            DrawMarkColumn(g, _Options.MarkColumnOptions, ref rect, field, itemState);
          else if (columnOptions == _Options.NameColumnOptions)
            DrawNameColumn(g, _Options.NameColumnOptions, ref rect, field, itemState);
          else if (columnOptions == _Options.TypeColumnOptions)
            DrawTypeColumn(g, _Options.TypeColumnOptions, ref rect, field, itemState);
          else if (columnOptions == _Options.DescriptionColumnOptions)
            DrawDescriptionColumn(g, _Options.DescriptionColumnOptions, ref rect, field, itemState);
        }

        if ((itemState & DrawItemState.Focus) == DrawItemState.Focus)
          ControlPaint.DrawFocusRectangle(g, originalRect);
      }
    }

    private void DrawMarkColumn(Graphics g, FieldListMarkColumnOptions options, ref Rectangle rect, MetadataField field, DrawItemState itemState) {
      if (!options.Visible)
        return;

      Rectangle markRect = rect;
      // A width of 0 with an icon sizes the column to margin plus icon width, for example 2 + 16 =
      // 18; otherwise it is margin plus the fixed width.
      if (options.Width == 0 && options.PKIcon != null)
        markRect.Width = options.Margin + options.PKIcon.Width;
      else
        markRect.Width = options.Margin + options.Width;

      rect.X = markRect.Right;
      rect.Width -= markRect.Width;

      // A zero-width column draws nothing, and the icon is drawn only for primary-key fields,
      // never for the all-fields row.
      if (markRect.Right != markRect.Left) {
        Brush backColor = ((itemState & DrawItemState.Selected) == DrawItemState.Selected) ? _DefaultColor : IsFocusedDiagramObject() ? _FocusedDiagramObjectColor : _DefaultDiagramObjectColor;
        g.FillRectangle(backColor, markRect);
        if (field != null && field.PrimaryKey) {
          if (options.PKIcon != null) {
            int x = markRect.Left + options.Margin;
            // The icon is centered vertically; an 18-pixel row with a 16-pixel icon places it at
            // top + 1.
            int y = markRect.Top + (markRect.Height - options.PKIcon.Height) / 2;
            g.DrawImage(options.PKIcon, x, y, options.PKIcon.Width, options.PKIcon.Height);
          }
        }
      }
    }

    private void DrawNameColumn(Graphics g, FieldListNameColumnOptions options, ref Rectangle rect, MetadataField field, DrawItemState itemState) {
      if (!Visible)
        return;

      string name;
      // The all-fields row shows "*"; an alternate name is used only when UseAltNames is on and
      // the field has one, otherwise the unquoted qualified name.
      if (field == null)
        name = "*";                                                // all columns
      else if (!DataSourceControl.DataSource.QueryBuilder.UseAltNames || String.IsNullOrEmpty(field.AltName))
        name = field.Name.QualifiedNameWithoutQuotes;
      else
        name = field.AltName;

      // Prefix and postfix are added only around a non-empty name.
      if (!String.IsNullOrEmpty(name))
        name = options.Prefix + name + options.Postfix;

      // set font and color
      FontStyle fontStyle;
      Color foreColor;
      // Primary-key fields take the PK font style and color; selected rows always use highlight
      // text color.
      if (field != null && field.PrimaryKey) {
        fontStyle = options.PKFontStyle;
        if ((itemState & DrawItemState.Selected) == DrawItemState.Selected)
          foreColor = SystemColors.HighlightText;
        else
          foreColor = options.PKColor;
      } else {
        fontStyle = options.FontStyle;
        if ((itemState & DrawItemState.Selected) == DrawItemState.Selected)
          foreColor = SystemColors.HighlightText;
        else
          foreColor = options.Color;
      }

      TextFormatFlags formatFlags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix;
      Rectangle nameRect = rect;

      // Text padding is kept only for italic styles; all others draw with NoPadding.
      if ((fontStyle & FontStyle.Italic) != FontStyle.Italic)
        formatFlags |= TextFormatFlags.NoPadding;

      // The derived font is disposed when drawing ends.
      using (Font font = new Font(this.Font, fontStyle)) {
        // Auto width measures the text plus margin, and an empty name returns without taking any
        // width; a fixed width is used whatever the text length, with NoClipping letting text run
        // past it.
        if (options.Width == 0) {
          if(!String.IsNullOrEmpty(name))
            nameRect.Width = options.Margin + TextRenderer.MeasureText(g, name, font, new Size(int.MaxValue, int.MaxValue), formatFlags).Width;
          else
            return;
        } else
          nameRect.Width = options.Margin + options.Width;

        rect.X = nameRect.Right;
        rect.Width -= nameRect.Width;

        Brush backColor = ((itemState & DrawItemState.Selected) == DrawItemState.Selected) ? _DefaultColor : IsFocusedDiagramObject() ? _FocusedDiagramObjectColor : _DefaultDiagramObjectColor;
        g.FillRectangle(backColor, nameRect);
        // The text starts after the margin, inside the filled cell.
        nameRect.X += options.Margin;
        nameRect.Width -= options.Margin;

        TextRenderer.DrawText(g, name, font, nameRect, foreColor, formatFlags);
      }
    }

    private static string GetCaseSensitiveTypeName(string typeName, FieldListTypeColumnOptions options) {
      // Capitalize uppercases only the first character and leaves the rest as is, so "varChar"
      // gives "VarChar"; unknown cases fall back to lowercase, and both case changes use the
      // current culture.
      switch (options.Case) {
        case FieldTypeCase.Lowercase:
          return typeName.ToLower();
        case FieldTypeCase.Uppercase:
          return typeName.ToUpper();
        case FieldTypeCase.Capitalize:
          return Char.ToUpper(typeName[0]) + typeName.Substring(1);
        default:
          return typeName.ToLower();
      }
    }

    private void DrawTypeColumn(Graphics g, FieldListTypeColumnOptions options, ref Rectangle rect, MetadataField field, DrawItemState itemState) {
      StringBuilder typeNameSb = new StringBuilder();
      // The all-fields row has no type column.
      if (field == null)
        return;

      if (!String.IsNullOrEmpty(field.FieldTypeName))
        typeNameSb.Append(GetCaseSensitiveTypeName(field.FieldTypeName, options));

      if (typeNameSb.Length > 0) {
        // Precision is checked before size: a variable-precision "decimal" with precision 10 and
        // scale 2 shows "decimal (10,2)", while a non-fixed-size type of size 50 shows "varchar
        // (50)"; the digits use invariant culture.
        if (field.Precision != 0 && field.SQLContext.SyntaxProvider != null && field.SQLContext.SyntaxProvider.IsVariablePrecisionType(field.FieldTypeName)) {
          typeNameSb.Append(" (");
          typeNameSb.Append(field.Precision.ToString(CultureInfo.InvariantCulture));
          typeNameSb.Append(",");
          typeNameSb.Append(field.Scale.ToString(CultureInfo.InvariantCulture));
          typeNameSb.Append(")");
        } else if (field.Size > 0 && field.SQLContext.SyntaxProvider != null && !field.SQLContext.SyntaxProvider.IsFixedSizeType(field.FieldTypeName)) {
          typeNameSb.Append(" (");
          typeNameSb.Append(field.Size.ToString(CultureInfo.InvariantCulture));
          typeNameSb.Append(")");
        }
      } else
        typeNameSb.Append(GetCaseSensitiveTypeName(field.FieldType.ToString(), options));

      typeNameSb.Insert(0, options.Prefix);
      typeNameSb.Append(options.Postfix);

      // set font color
      Color foreColor;
      if ((itemState & DrawItemState.Selected) == DrawItemState.Selected)
        foreColor = SystemColors.HighlightText;
      else
        foreColor = options.Color;

      Rectangle typeRect = rect;

      TextFormatFlags formatFlags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix;
      if ((options.FontStyle & FontStyle.Italic) != FontStyle.Italic)
        formatFlags |= TextFormatFlags.NoPadding;

      using (Font font = new Font(this.Font, options.FontStyle)) {
        if (options.Width == 0) {
          // Auto width measures the full text including prefix and postfix, plus margin.
          if (typeNameSb.Length > 0)
            typeRect.Width = options.Margin + TextRenderer.MeasureText(g, typeNameSb.ToString(), font, new Size(int.MaxValue, int.MaxValue), formatFlags).Width;
          else
            return;
        } else
          typeRect.Width = options.Margin + options.Width;

        rect.X = typeRect.Right;
        rect.Width -= typeRect.Width;

        Brush backColor = ((itemState & DrawItemState.Selected) == DrawItemState.Selected) ? _DefaultColor : IsFocusedDiagramObject() ? _FocusedDiagramObjectColor : _DefaultDiagramObjectColor;
        g.FillRectangle(backColor, typeRect);
        typeRect.X += options.Margin;

        TextRenderer.DrawText(g, typeNameSb.ToString(), font, typeRect, foreColor, formatFlags);
      }
    }

    private void DrawDescriptionColumn(Graphics g, FieldListDescriptionColumnOptions options, ref Rectangle rect, MetadataField field, DrawItemState itemState) {
      // The short or long description is chosen by UseLongDescription; it stays empty for the
      // all-fields row or missing text, and then an auto-width column returns early.
      string description = "";
      if (field != null) {
        if (options.UseLongDescription == false) {
          if (!String.IsNullOrEmpty(field.ShortDescription))
            description = options.Prefix + field.ShortDescription + options.Postfix;
        } else {
          if (!String.IsNullOrEmpty(field.LongDescription))
            description = options.Prefix + field.LongDescription + options.Postfix;
        }
      }

      // set font color
      Color foreColor;
      if ((itemState & DrawItemState.Selected) == DrawItemState.Selected)
        foreColor = SystemColors.HighlightText;
      else
        foreColor = options.Color;

      TextFormatFlags formatFlags = (TextFormatFlags.VerticalCenter |
                                     TextFormatFlags.NoClipping |
                                     TextFormatFlags.NoPrefix);
      Rectangle descriptionRect = rect;

      if ((options.FontStyle & FontStyle.Italic) != FontStyle.Italic)
        formatFlags |= TextFormatFlags.NoPadding;

      using (Font font = new Font(this.Font, options.FontStyle)) {
        if (options.Width == 0) {
          if (!String.IsNullOrEmpty(description))
            descriptionRect.Width = options.Margin + TextRenderer.MeasureText(g, description, font, new Size(int.MaxValue, int.MaxValue), formatFlags).Width;
          else
            return;
        } else
          descriptionRect.Width = options.Width;

        rect.X = descriptionRect.Right;
        rect.Width -= descriptionRect.Width;

        Brush backColor = ((itemState & DrawItemState.Selected) == DrawItemState.Selected) ? _DefaultColor : IsFocusedDiagramObject() ? _FocusedDiagramObjectColor : _DefaultDiagramObjectColor;
        g.FillRectangle(backColor, descriptionRect);
        descriptionRect.X += options.Margin;
        TextRenderer.DrawText(g, description, font, descriptionRect, foreColor, formatFlags);
      }
    }

    protected override void OnPaint(PaintEventArgs e) {
      // The whole clip area is filled with the diagram brush first, so space below the last row
      // matches the row background.
      Region region = new Region(e.ClipRectangle);
      Brush color;
      Color defaultColor;
      if (IsFocusedDiagramObject()) {
        color = _FocusedDiagramObjectColor;
        defaultColor = DataSourceControl.DataSource.QueryBuilder.FocusedDiagramObjectColor;
      }
      else {
        color = _DefaultDiagramObjectColor;
        defaultColor = DataSourceControl.DataSource.QueryBuilder.DiagramObjectColor;
      }
      e.Graphics.FillRegion(color, region);

      if (Items.Count > 0) {
        for (int i = 0; i < Items.Count; ++i) {
          Rectangle r = GetItemRectangle(i);
          if (e.ClipRectangle.IntersectsWith(r)) {
            // In single-selection mode the selected row gets the Selected state with highlight
            // colors; every row also gets the extra 0x1000000 state flag.
            if (SelectionMode == SelectionMode.One && SelectedIndex == i)
              OnDrawItem(new DrawItemEventArgs(e.Graphics,
                                               this.Font,
                                               r,
                                               i,
                                               DrawItemState.Selected | (DrawItemState)0x1000000,
                                               SystemColors.HighlightText, SystemColors.Highlight));
            else
              OnDrawItem(new DrawItemEventArgs(e.Graphics,
                                               this.Font,
                                               r,
                                               i,
                                               DrawItemState.Default | (DrawItemState)0x1000000,
                                               this.ForeColor,
                                               defaultColor));
            region.Complement(r);
          }
        }
      }

      base.OnPaint(e);
    }

    protected override void OnDrawItem(DrawItemEventArgs e) {
      // Negative indexes are ignored.
      if (e.Index < 0)
        return;

      if (DataSourceControl != null) {
        DataSource dataSource = DataSourceControl.DataSource;
        if (dataSource != null) {
          if(dataSource.IsDisposing)
            return;

          Rectangle checkBoxRect = GetItemRectangle(e.Index);
          Rectangle columnsRect = checkBoxRect;
          // The check box cell is a square as wide as the row is high.
          columnsRect.Width = columnsRect.Height;
          if (Application.RenderWithVisualStyles) {
            // draw with new style
            if (_UncheckedBoxRenderer == null)
              _UncheckedBoxRenderer = new VisualStyleRenderer(VisualStyleElement.Button.CheckBox.UncheckedNormal);

            if (_CheckedBoxRenderer == null)
              _CheckedBoxRenderer = new VisualStyleRenderer(VisualStyleElement.Button.CheckBox.CheckedNormal);

            VisualStyleRenderer renderer = GetItemCheckState(e.Index) == CheckState.Checked ? _CheckedBoxRenderer : _UncheckedBoxRenderer;
            Size checkBoxSize = renderer.GetPartSize(e.Graphics, ThemeSizeType.Draw);

            // The themed glyph is centered by integer halves; an 18-pixel square with a 13-pixel
            // glyph gives an offset of 9 - 6 = 3.
            columnsRect.X += columnsRect.Width / 2 - checkBoxSize.Width / 2;
            columnsRect.Y += columnsRect.Height / 2 - checkBoxSize.Height / 2;
            columnsRect.Size = checkBoxSize;
            renderer.DrawBackground(e.Graphics, columnsRect);
          } else {
            // draw with old style
            columnsRect.Inflate(-1, -1);
            ControlPaint.DrawCheckBox(e.Graphics,
                                       columnsRect,
                                       GetItemCheckState(e.Index) == CheckState.Checked
                                         ? ButtonState.Checked
                                         : ButtonState.Normal);
          }

          Rectangle rect = GetItemRectangle(e.Index);
          // Content starts one pixel after the square; a row at X 0, height 18 and width 200
          // leaves X 19 and width 181.
          rect.X += rect.Height + 1;
          rect.Width -= rect.Height + 1;

          MetadataField field = ((TextAndObject)Items[e.Index]).obj as MetadataField;
          // For a field whose name is no longer alive, only the check box is drawn.
          if (field != null && field.Name != null && !field.Name.IsAlive())
            return;

          bool cancel = false;
          // The host may draw the row itself and set cancel to skip DrawFrame.
          DataSourceControl.DataSource.QueryBuilder.OnFieldListDrawItem(e.Graphics, rect, e.State, field, ref cancel);
          if (!cancel)
            DrawFrame(e.Graphics, rect, field, e.State);
        }
      }
    }

    public bool IsFocusedDiagramObject() {
      // True when the pane's focused control is this list's parent; OnGotFocus and OnMouseDown set
      // that.
      return _DataSourceControl._DiagramPane.FocusedControl == DataSourceControl;
    }

    protected override void OnMouseMove(MouseEventArgs e) {
      // Each move restarts the timer, so it fires only once the mouse rests: after 300 ms before
      // any tooltip row is set, and after 1 ms afterwards, so moving to a new row updates almost
      // at once.
      if (_Hot == -1) {
        _Timer.Interval = 300;
        _Timer.Stop();
        _Timer.Start();
      } else {
        _Timer.Interval = 1;
        _Timer.Stop();
        _Timer.Start();
      }

      base.OnMouseMove(e);
    }

    protected override void OnMouseLeave(EventArgs e) {
      _Hot = -1;
      _ToolTip.Hide(this);
      base.OnMouseLeave(e);
    }

    private void _Timer_Tick(object sender, EventArgs e) {
      // The timer is one-shot per rest; OnMouseMove starts it again.
      _Timer.Stop();
      Point point = PointToClient(Control.MousePosition);
      int index = IndexFromPoint(point);
      if (index != -1) {
        // Resting on the row already handled does nothing, so the tooltip is not shown again.
        if (index != _Hot) {
          _Hot = index;
          TextAndObject tao = (TextAndObject)Items[index];
          MetadataField field = tao.obj as MetadataField;
          string text = "";
          // The long description is preferred over the short one; the all-fields row starts with
          // empty text.
          if (field != null) {
            if (!String.IsNullOrEmpty(field.LongDescription))
              text = field.LongDescription;
            else if (!String.IsNullOrEmpty(field.ShortDescription))
              text = field.ShortDescription;
          }
          // The host may replace the tooltip text, and empty text hides the tooltip.
          DataSourceControl.DataSource.QueryBuilder.OnGetDiagramObjectToolTipText(this.DataSourceControl.DataSource, field, ref text);
          if (!String.IsNullOrEmpty(text))
            _ToolTip.Show(text, this, point.X + 20, point.Y + 10);
          else
            _ToolTip.Hide(this);
        }
      }
    }

    private void _ToolTip_Popup(object sender, PopupEventArgs e) {
      // A tooltip wider than 400 pixels is resized to the size a Label with 5-pixel padding
      // prefers for the same text when offered 400 by 20.
      if (e.ToolTipSize.Width > 400) {
        using (Label label = new Label()) {
          label.Text = _ToolTip.GetToolTip(this);
          label.Padding = new Padding(5);

          Size optimalSize = new Size(400, 20);
          optimalSize = label.GetPreferredSize(optimalSize);
          e.ToolTipSize = optimalSize;
        }
      }
    }
  }
}
