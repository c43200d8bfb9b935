/*
 * Buffers emitted text, indent and break markers, and push/pop requests as a queue of segments,
 * then lays them out against Width by choosing where to break. The emit and marker overrides only
 * enqueue. ProcessQueue, run from WritePlaceholder and OnEnd, scans the queue while it still fits
 * and picks the best-scoring break candidate. It writes everything ahead of that candidate, then
 * puts Placeholder in the candidate's place and pads to a column. Active changes how push offsets
 * are computed, and Reversed measures fit from zero instead of from CurrentValue(). RunnerOptions
 * holds scalar settings plus six nested option objects it owns, and copies all of them from
 * another instance inside an AddSuspension/Resume pair.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml.Serialization;

#region ScheduledRunner.cs
/// <summary>
/// Segments stay queued until a flush, so each break decision can see how much text follows it on
/// the line.
/// </summary>
internal class ScheduledRunner : TextEmitter {
    private bool active;
    private bool reversed;
    /// <summary>
    /// Queue of SegmentInfo in emit order; the front is index 0 and is consumed with RemoveAt(0).
    /// </summary>
    private System.Collections.ArrayList segments = new System.Collections.ArrayList();
    internal bool Active {
        get {
            return this.active;
        }
        set {
            this.SetActive(value);
        }
    }
    internal bool Reversed {
        get {
            return this.reversed;
        }
        set {
            this.SetReversed(value);
        }
    }
    internal ScheduledRunner(ChangeNotifier owner) : base(owner) {
        
    }
    
    /// <summary>
    /// When copying from another ScheduledRunner, the base copy and both setters run between
    /// AddSuspension and Resume, and finally guarantees Resume even if a copy throws. Any other
    /// source goes to the base only.
    /// </summary>
    internal override void OnSourceChanged(object source) {
        ScheduledRunner runner = (source as ScheduledRunner);
        if ((runner != null)) {
            this.AddSuspension();
            try {
                base.OnSourceChanged(source);
                this.Active = ((ScheduledRunner)(source)).Active;
                this.Reversed = ((ScheduledRunner)(source)).Reversed;
            }
            finally {
                this.Resume();
            }
        }
        else {
            base.OnSourceChanged(source);
        }
    }
    
    /// <summary>
    /// Width comes from name, not from the text that gets written; text falls back to name when it
    /// is null or empty. The new segment is returned so a caller can adjust it.
    /// </summary>
    protected SegmentInfo EnqueueEntry(string name, string text) {
        SegmentInfo segment = new SegmentInfo();
        segment.Font = Tier.Text;
        segment.Name = name;
        segment.End = this.MeasureText(name);
        if (!(string.IsNullOrEmpty(text))) {
            segment.Text = text;
        }
        else {
            segment.Text = name;
        }
        this.segments.Add(segment);
        return segment;
    }
    
    /// <summary>
    /// Higher level and more room left both lower the score, so shallow breaks near the limit win.
    /// Example: limit 80, start 70, Index 2 gives 100 - 2*10 = 80. Start 75 gives remaining 10 +
    /// 5/10 = 10.5. Start 90 gives 10 + (-10)/10 = 9, so score 82. Under 10, remaining is
    /// compressed rather than going negative.
    /// </summary>
    private double ScoreBreak(SegmentInfo segment, double start, double limit) {
        double remaining = (limit - start);
        if ((remaining < 10)) {
            remaining = (10 + (remaining / 10));
        }
        return (100 - (segment.Index * remaining));
    }
    
    /// <summary>
    /// Each pass emits up to one break, so the outer loop runs until the queue is empty.
    /// </summary>
    protected void ProcessQueue() {
        while ((this.segments.Count > 0)) {
            SegmentInfo best = null;
            double bestScore = 0;
            double width = 0;
            int index = 0;
            while ((index < this.segments.Count)) {
                SegmentInfo segment = ((SegmentInfo)(this.segments[index]));
                // Break segments of any level are candidates; Indent segments are candidates
                // unless their Index is -1.
                if (((segment.Font == Tier.Indent) 
				    || (segment.Font == Tier.Break))) {
                    if (((segment.Font != Tier.Indent) 
					    || (segment.Index != -(1)))) {
                        double score;
                        if (this.Reversed) {
                            score = this.ScoreBreak(segment, width, this.Width);
                        }
                        else {
                            score = this.ScoreBreak(segment, (this.CurrentValue() + width), this.Width);
                        }
                        // With <=, a later candidate with an equal score replaces an earlier one.
                        // The first candidate is always taken, because bestScore is not compared
                        // while best is null.
                        if (((best == null) 
						    || (bestScore <= score))) {
                            best = segment;
                            bestScore = score;
                        }
                    }
                }
                // Scoring happens before this fit check, so the first segment that overflows can
                // still be chosen as the break.
                double size = segment.End;
                if ((this.Reversed && ((width + size) 
					    <= this.Width))) {
                    width = (width + size);
                    index = (index + 1);
                    continue;
                }
                if ((!(this.Reversed) && (((this.CurrentValue() + width) 
					    + size) 
					    <= this.Width))) {
                    width = (width + size);
                    index = (index + 1);
                    continue;
                }
                break;
            }
            // If the whole queue fits, no break is needed and everything is written as is.
            if ((index == this.segments.Count)) {
                best = null;
            }
            // position follows the column as segments are written in this pass.
            double position = this.CurrentValue();
            while (((this.segments.Count > 0) 
                        && ((best == null) 
                        || (this.segments[0] != best)))) {
                SegmentInfo current = ((SegmentInfo)(this.segments[0]));
                double pushed;
                // A Break segment that is not the chosen one falls through and is dropped without
                // output.
                switch (current.Font) {
                    case Tier.Text:
                        this.AppendText(current.Text);
                        position = (position + current.End);
                        break;
                    case Tier.Indent:
                        this.AppendText(current.Text);
                        position = (position + current.End);
                        break;
                    case Tier.Push:
                        // When not Active, the pushed value is passed through unchanged.
                        if (!(this.Active)) {
                            this.OnPush(current.Start);
                        }
                        else {
                            if ((current.Start > 0)) {
                                // A positive Start pushes the difference between the tracked
                                // position and CurrentValue() instead of the queued value.
                                pushed = (position - this.CurrentValue());
                                if ((this.segments.Count > 1)) {
                                    int next = 0;
                                    // The scan starts at 0, which is this Push itself, and skips
                                    // Break, Push and Pop segments to reach the first content
                                    // segment. If that segment is an Indent, the push grows by 1.
                                    while (((next < this.segments.Count) 
                                                && ((((SegmentInfo)(this.segments[next])).Font == Tier.Break) 
                                                || ((((SegmentInfo)(this.segments[next])).Font == Tier.Push) 
                                                || (((SegmentInfo)(this.segments[next])).Font == Tier.Pop))))) {
                                        next = (next + 1);
                                    }
                                    if (((next < this.segments.Count) 
                                                && (((SegmentInfo)(this.segments[next])).Font == Tier.Indent))) {
                                        pushed = (pushed + 1);
                                    }
                                }
                                this.OnPush(pushed);
                            }
                            else {
                                this.OnPush(current.Start);
                            }
                        }
                        break;
                    case Tier.Pop:
                        this.OnPop();
                        break;
                }
                this.segments.RemoveAt(0);
            }
            // best is now at the front. It is removed and replaced by Placeholder, then
            // PadToColumn runs before the next pass measures again.
            if ((best != null)) {
                this.segments.RemoveAt(0);
                this.AppendText(this.Placeholder);
                this.PadToColumn();
            }
        }
    }
    
    /// <summary>
    /// Clears queued segments too, so nothing pending gets written by a later flush.
    /// </summary>
    protected override void ClearBuffer() {
        base.ClearBuffer();
        this.segments.Clear();
    }
    
    /// <summary>
    /// The queue is flushed before the base finishes, so queued content is not lost at the end.
    /// </summary>
    protected override void OnEnd() {
        this.ProcessQueue();
        base.OnEnd();
    }
    
    /// <summary>
    /// Enqueues an Indent of empty text; its width is whatever MeasureText returns for "". It is a
    /// break candidate unless level is -1.
    /// </summary>
    protected override void WriteIndent(int level) {
        SegmentInfo segment = new SegmentInfo();
        segment.Font = Tier.Indent;
        segment.Index = level;
        segment.End = this.MeasureText("");
        segment.Text = "";
        this.segments.Add(segment);
    }
    
    /// <summary>
    /// Flushing first keeps the placeholder after all content queued before it.
    /// </summary>
    protected override void WritePlaceholder() {
        this.ProcessQueue();
        this.AppendText(this.Placeholder);
    }
    
    /// <summary>
    /// Enqueues a zero-width Break carrying the level; it produces no text unless it is chosen as
    /// the break.
    /// </summary>
    protected override void OnIndent(int level) {
        SegmentInfo segment = new SegmentInfo();
        segment.Font = Tier.Break;
        segment.Index = level;
        segment.End = 0;
        this.segments.Add(segment);
    }
    
    /// <summary>
    /// Every emit override queues its text the same way, as a Text segment measured by that text.
    /// </summary>
    protected override void EmitToken(string text) {
        this.EnqueueEntry(text, "");
    }
    
    protected override void EmitLine(string text) {
        this.EnqueueEntry(text, "");
    }
    
    protected override void EmitSegment(string text) {
        this.EnqueueEntry(text, "");
    }
    
    protected override void EmitText(string text) {
        this.EnqueueEntry(text, "");
    }
    
    protected override void EmitBlock(string text) {
        this.EnqueueEntry(text, "");
    }
    
    protected override void EmitSpan(string text) {
        this.EnqueueEntry(text, "");
    }
    
    /// <summary>
    /// The push is deferred: its value rides in Start and is applied in order when ProcessQueue
    /// reaches it.
    /// </summary>
    internal override void PushValue(double value) {
        SegmentInfo segment = new SegmentInfo();
        segment.Font = Tier.Push;
        segment.Start = value;
        segment.End = 0;
        this.segments.Add(segment);
    }
    
    internal override void Pop() {
        SegmentInfo segment = new SegmentInfo();
        segment.Font = Tier.Pop;
        segment.End = 0;
        this.segments.Add(segment);
    }
    
    /// <summary>
    /// Suspend is called only on an actual change, so assigning the current value does nothing.
    /// SetReversed follows the same rule.
    /// </summary>
    private void SetActive(bool value) {
        if ((value != this.active)) {
            this.active = value;
            this.Suspend();
        }
    }
    
    private void SetReversed(bool value) {
        if ((value != this.reversed)) {
            this.reversed = value;
            this.Suspend();
        }
    }
}
#endregion

#region FixedRunner.cs
/// <summary>
/// Declares only a constructor, so it behaves as TextEmitter with the given owner.
/// </summary>
internal class FixedRunner : TextEmitter {
    internal FixedRunner(ChangeNotifier owner) : base(owner) {
        
    }
}
#endregion

#region RunnerOptions.cs
/// <summary>
/// The scalar setters follow the same change-only Suspend pattern; the nested options are owned and
/// copied into rather than replaced.
/// </summary>
internal class RunnerOptions : ChangeNotifier {
    private bool paused;
    private bool enabled = true;
    private int priority = 2;
    private FlagOptions primaryStage;
    private DisplayOptions filterSetting;
    private LayoutOptions gaugeSetting;
    private FlagOptions secondaryStage;
    private LayoutOptions tertiaryGauge;
    private int offset;
    private FlagOptions finalStage;
    /// <summary>
    /// The DefaultValueAttribute values mirror the field initializers (0, true, 2, false) and must
    /// change together with them.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute(0)]
    internal int Offset {
        get {
            return this.offset;
        }
        set {
            this.SetOffset(value);
        }
    }
    [System.ComponentModel.DefaultValueAttribute(true)]
    internal bool Enabled {
        get {
            return this.enabled;
        }
        set {
            this.SetEnabled(value);
        }
    }
    [System.ComponentModel.DefaultValueAttribute(2)]
    internal int Priority {
        get {
            return this.priority;
        }
        set {
            this.SetPriority(value);
        }
    }
    [System.ComponentModel.DefaultValueAttribute(false)]
    internal bool Paused {
        get {
            return this.paused;
        }
        set {
            this.SetPaused(value);
        }
    }
    /// <summary>
    /// Assigning this property copies the value's settings into the existing child, so the getter
    /// keeps returning the same instance. The same holds for the other five nested properties.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    internal FlagOptions PrimaryStage {
        get {
            return this.primaryStage;
        }
        set {
            this.SetPrimaryStage(value);
        }
    }
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    internal DisplayOptions FilterSetting {
        get {
            return this.filterSetting;
        }
        set {
            this.SetFilterSetting(value);
        }
    }
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    internal LayoutOptions GaugeSetting {
        get {
            return this.gaugeSetting;
        }
        set {
            this.SetGaugeSetting(value);
        }
    }
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    internal FlagOptions SecondaryStage {
        get {
            return this.secondaryStage;
        }
        set {
            this.SetSecondaryStage(value);
        }
    }
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    internal LayoutOptions TertiaryGauge {
        get {
            return this.tertiaryGauge;
        }
        set {
            this.SetTertiaryGauge(value);
        }
    }
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    internal FlagOptions FinalStage {
        get {
            return this.finalStage;
        }
        set {
            this.SetFinalStage(value);
        }
    }
    /// <summary>
    /// Each child is created with this instance as its owner.
    /// </summary>
    internal RunnerOptions(ChangeNotifier owner) : base(owner) {
        this.primaryStage = new FlagOptions(this);
        this.filterSetting = new DisplayOptions(this);
        this.gaugeSetting = new LayoutOptions(this);
        this.secondaryStage = new FlagOptions(this);
        this.tertiaryGauge = new LayoutOptions(this);
        this.finalStage = new FlagOptions(this);
    }
    
    /// <summary>
    /// Children are disposed in the reverse of their creation order, before the base.
    /// </summary>
    public override void Dispose() {
        this.finalStage.Dispose();
        this.tertiaryGauge.Dispose();
        this.secondaryStage.Dispose();
        this.gaugeSetting.Dispose();
        this.filterSetting.Dispose();
        this.primaryStage.Dispose();
        base.Dispose();
    }
    
    private void SetOffset(int value) {
        if ((value != this.offset)) {
            this.offset = value;
            this.Suspend();
        }
    }
    
    /// <summary>
    /// The stored reference is never replaced; OnSourceChanged copies the value's state into it.
    /// </summary>
    private void SetFilterSetting(DisplayOptions value) {
        this.filterSetting.OnSourceChanged(value);
    }
    
    private void SetSecondaryStage(FlagOptions value) {
        this.secondaryStage.OnSourceChanged(value);
    }
    
    private void SetTertiaryGauge(LayoutOptions value) {
        this.tertiaryGauge.OnSourceChanged(value);
    }
    
    private void SetPriority(int value) {
        if ((value != this.priority)) {
            this.priority = value;
            this.Suspend();
        }
    }
    
    private void SetEnabled(bool value) {
        if ((value != this.enabled)) {
            this.enabled = value;
            this.Suspend();
        }
    }
    
    private void SetPrimaryStage(FlagOptions value) {
        this.primaryStage.OnSourceChanged(value);
    }
    
    private void SetGaugeSetting(LayoutOptions value) {
        this.gaugeSetting.OnSourceChanged(value);
    }
    
    private void SetPaused(bool value) {
        if ((value != this.paused)) {
            this.paused = value;
            this.Suspend();
        }
    }
    
    /// <summary>
    /// Scalars are copied first, then the six nested objects. Unlike in ScheduledRunner, the base
    /// call runs for every source, and after Resume.
    /// </summary>
    internal override void OnSourceChanged(object source) {
        RunnerOptions options = (source as RunnerOptions);
        if ((options != null)) {
            this.AddSuspension();
            try {
                this.Enabled = ((RunnerOptions)(source)).Enabled;
                this.Paused = ((RunnerOptions)(source)).Paused;
                this.Priority = ((RunnerOptions)(source)).Priority;
                this.Offset = ((RunnerOptions)(source)).Offset;
                this.PrimaryStage = ((RunnerOptions)(source)).PrimaryStage;
                this.FilterSetting = ((RunnerOptions)(source)).FilterSetting;
                this.GaugeSetting = ((RunnerOptions)(source)).GaugeSetting;
                this.SecondaryStage = ((RunnerOptions)(source)).SecondaryStage;
                this.TertiaryGauge = ((RunnerOptions)(source)).TertiaryGauge;
                this.FinalStage = ((RunnerOptions)(source)).FinalStage;
            }
            finally {
                this.Resume();
            }
        }
        base.OnSourceChanged(source);
    }
    
    private void SetFinalStage(FlagOptions value) {
        this.finalStage.OnSourceChanged(value);
    }
}
#endregion
