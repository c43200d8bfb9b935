/*
 * Formats SQL by queuing tokens, spaces, break candidates and indent changes as SQLBuilderElement
 * items instead of writing them at once. WriteBuffer measures the queued items against the right
 * margin fRightWeight and, once a line would overflow, breaks at the best-scoring candidate,
 * flushing everything before it. Explicit new lines and the end of a build flush the queue, and
 * starting a build clears it.
 */
namespace CyviNix.SyveVio {
  using System;
  using System.Collections;

  public class SQLBuilderPiped : SQLBuilder {
    private bool dynamicIndents;
    private bool dynamicRightMargin;

    public SQLBuilderPiped(UpdatablePersistent parent) : base(parent) { }

    public bool DynamicIndents {
      get {
        return this.dynamicIndents;
      }

      set {
        this.SetDynamicIndents(value);
      }
    }

    public bool DynamicRightMargin {
      get {
        return this.dynamicRightMargin;
      }

      set {
        this.SetDynamicRightMargin(value);
      }
    }

    /// <summary>
    /// A piped source has the base copy and both flag copies done between BeginUpdate and
    /// EndUpdate, and the finally makes sure EndUpdate runs even if a copy throws. Any other source
    /// gets only the base copy.
    /// </summary>
    public override void Assign(object source) {
      SQLBuilderPiped piped = source as SQLBuilderPiped;
      if (piped != null) {
        this.BeginUpdate();

        try {
          base.Assign(source);
          this.DynamicIndents = ((SQLBuilderPiped)source).DynamicIndents;
          this.DynamicRightMargin = ((SQLBuilderPiped)source).DynamicRightMargin;
        } finally {
          this.EndUpdate();
        }
      } else {
        base.Assign(source);
      }
    }

    private ArrayList buffer = new ArrayList();

    protected SQLBuilderElement AddNewStringNode(string str, string stringToWrite) {
      SQLBuilderElement element = new SQLBuilderElement();
      element.ElementType = SQLBuilderElementType.String;
      element.Val = str;
      element.Width = this.CalcWeight(str);

      // Every caller here passes string.Empty, so the text written is the text that was measured.
      if (string.IsNullOrEmpty(stringToWrite)) {
        element.ValToWrite = str;
      } else {
        element.ValToWrite = stringToWrite;
      }

      this.buffer.Add(element);
      return element;
    }

    /// <summary>
    /// A lower NewLineIndex and less room left before the margin both raise the score, and an index
    /// of 0 always scores 100. With under 10 units of room, the distance is pulled toward 10.
    /// Example: margin 80, used 50, index 2 gives 100 - 2*30 = 40; used 85 gives distance 10 +
    /// (-5)/10 = 9.5 and score 81.
    /// </summary>
    private double CalcNewLineScore(SQLBuilderElement element, double usedWidth, double rightWeight) {
      double distance = rightWeight - usedWidth;

      if (distance < 10) {
        distance = 10 + distance / 10;
      }

      return 100 - element.NewLineIndex * distance;
    }

    protected void WriteBuffer() {
      while (this.buffer.Count > 0) {
        SQLBuilderElement breakElement = null;
        double width = 0, bestScore = 0;

        int index;
        for (index = 0; index < this.buffer.Count; index++) {
          SQLBuilderElement element = (SQLBuilderElement)this.buffer[index];

          // Spaces with NewLineIndex -1 are never candidates, but every new-line point is. A
          // candidate is scored before its own width is checked, so the item that overflows can
          // still be chosen, and ties go to the later candidate.
          if (element.ElementType == SQLBuilderElementType.Space || element.ElementType == SQLBuilderElementType.NewLinePoint) {
            if ((element.ElementType != SQLBuilderElementType.Space) || (element.NewLineIndex != -1)) {
              double score;
              if (this.DynamicRightMargin) {
                score = this.CalcNewLineScore(element, width, this.fRightWeight);
              } else {
                score = this.CalcNewLineScore(element, this.CurrentIndent() + width, this.fRightWeight);
              }

              if (!(breakElement != null && bestScore > score)) {
                breakElement = element;
                bestScore = score;
              }
            }
          }

          double elementWidth = element.Width;
          // With DynamicRightMargin the margin is measured from the indent; otherwise the current
          // indent counts against it. The scan stops at the first item that would pass
          // fRightWeight.
          if (this.DynamicRightMargin ? (width + elementWidth <= this.fRightWeight) : (this.CurrentIndent() + width + elementWidth <= this.fRightWeight)) {
            width = width + elementWidth;
          } else {
            break;
          }
        }

        // When everything fits, no wrap is needed. When no candidate was seen before the overflow,
        // breakElement also stays null, and the whole buffer is written without a line break.
        if (index == this.buffer.Count) {
          breakElement = null;
        }

        width = this.CurrentIndent();
        // Writes every item before the chosen break. New-line points write nothing and are simply
        // dropped.
        while (this.buffer.Count > 0 && (breakElement == null || this.buffer[0] != breakElement)) {
          SQLBuilderElement element = (SQLBuilderElement)this.buffer[0];
          switch (element.ElementType) {
            case SQLBuilderElementType.String:
              this.WriteStringToResult(element.ValToWrite);
              width = width + element.Width;
              break;
            case SQLBuilderElementType.Space:
              this.WriteStringToResult(element.ValToWrite);
              width = width + element.Width;
              break;
            case SQLBuilderElementType.AddIndent:
              if (!this.DynamicIndents) {
                this.DoAddIndent(element.AddIndent);
              } else {
                // A dynamic indent lines later lines up with the text written so far on this line.
                // It adds one column when a space follows, skipping over zero-width new-line
                // points and indent markers. Example: 12 units written and a following space give
                // DoAddIndent(13).
                if (element.AddIndent > 0) {
                  double indent = width - this.CurrentIndent();
                  if (this.buffer.Count > 1) {
                    int next;
                    for (next = 0; next < this.buffer.Count && (((SQLBuilderElement)this.buffer[next]).ElementType == SQLBuilderElementType.NewLinePoint ||
                      (((SQLBuilderElement)this.buffer[next]).ElementType == SQLBuilderElementType.AddIndent ||
                      ((SQLBuilderElement)this.buffer[next]).ElementType == SQLBuilderElementType.EndIndent)); next++) ;

                    if ((next < this.buffer.Count) && (((SQLBuilderElement)this.buffer[next]).ElementType == SQLBuilderElementType.Space)) {
                      indent++;
                    }
                  }

                  this.DoAddIndent(indent);
                } else {
                  this.DoAddIndent(element.AddIndent);
                }
              }
              break;
            case SQLBuilderElementType.EndIndent:
              this.DoEndIndent();
              break;
          }

          this.buffer.RemoveAt(0);
        }

        if (breakElement == null) {
          continue;
        }

        // The break item itself is discarded, so a space chosen as the break is replaced by the
        // new line and indent.
        this.buffer.RemoveAt(0);
        this.WriteStringToResult(this._newLine);
        this.WriteIndent();
      }
    }

    protected override void BeginBuildInternal() {
      base.BeginBuildInternal();
      // Cleared so that items left from an earlier build are not written into this one.
      this.buffer.Clear();
    }

    protected override void EndBuildInternal() {
      // Flushed before the base finishes, so all queued items reach the result.
      this.WriteBuffer();
      base.EndBuildInternal();
    }

    protected override void SpaceInternal(int newLineIndex) {
      SQLBuilderElement element = new SQLBuilderElement();
      element.ElementType = SQLBuilderElementType.Space;
      element.NewLineIndex = newLineIndex;
      element.Width = this.CalcWeight(" ");
      element.ValToWrite = " ";
      this.buffer.Add(element);
    }

    protected override void NewLineInternal() {
      // An explicit new line first flushes the pending items, so no wrapping decision spans it.
      this.WriteBuffer();
      this.WriteStringToResult(this._newLine);
    }

    /// <summary>
    /// This item is zero-width and never written; it only offers WriteBuffer a break point with the
    /// given preference index.
    /// </summary>
    protected override void GoodNewLinePosInternal(int newLineIndex) {
      SQLBuilderElement element = new SQLBuilderElement();
      element.ElementType = SQLBuilderElementType.NewLinePoint;
      element.NewLineIndex = newLineIndex;
      element.Width = 0;
      this.buffer.Add(element);
    }

    protected override void WriteKeywordInternal(string keyword) {
      this.AddNewStringNode(keyword, string.Empty);
    }

    protected override void WriteBuiltinInternal(string builtin) {
      this.AddNewStringNode(builtin, string.Empty);
    }

    protected override void WriteIdentifierInternal(string identifier) {
      this.AddNewStringNode(identifier, string.Empty);
    }

    protected override void WriteSymbolInternal(string symbol) {
      this.AddNewStringNode(symbol, string.Empty);
    }

    protected override void WriteNumberInternal(string number) {
      this.AddNewStringNode(number, string.Empty);
    }

    protected override void WriteStringInternal(string str) {
      this.AddNewStringNode(str, string.Empty);
    }

    protected override void WriteCommentInternal(string comment) {
      this.AddNewStringNode(comment, string.Empty);
    }

    /// <summary>
    /// Queued rather than applied, so the change takes effect at its place among the buffered
    /// items, after any earlier wraps.
    /// </summary>
    public override void AddIndent(double indent) {
      SQLBuilderElement element = new SQLBuilderElement();
      element.ElementType = SQLBuilderElementType.AddIndent;
      element.AddIndent = indent;
      element.Width = 0;
      this.buffer.Add(element);
    }

    public override void EndIndent() {
      SQLBuilderElement element = new SQLBuilderElement();
      element.ElementType = SQLBuilderElementType.EndIndent;
      element.Width = 0;
      this.buffer.Add(element);
    }

    private void SetDynamicIndents(bool value) {
      bool oldValue = this.dynamicIndents;
      bool newValue = value;
      // NotifyUpdated is raised only when the value actually changes.
      if (oldValue != newValue) {
        this.dynamicIndents = value;
        this.NotifyUpdated();
      }
    }

    private void SetDynamicRightMargin(bool value) {
      bool oldValue = this.dynamicRightMargin;
      bool newValue = value;
      if (oldValue != newValue) {
        this.dynamicRightMargin = value;
        this.NotifyUpdated();
      }
    }
  }
}
