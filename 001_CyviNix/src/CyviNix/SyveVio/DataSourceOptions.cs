/*
 * Holds the display settings a QueryBuilder uses for the field lists of data sources, along with
 * owned option objects for the mark, name, type and description columns. Most setters change the
 * field and call NotifyUpdated only when the value really differs. The four column properties
 * instead copy into the instances created in the constructor, so those objects are never replaced.
 * Every DoUpdated rebuilds a list of the four column objects sorted by DrawOrder, which
 * GetOrderedColumnList hands out directly. FieldListTypeColumnOptions adds font style, color and
 * letter case for the type column, whose constructor sets draw order 2 and margin 5.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Security.Permissions;

namespace CyviNix.SyveVio
{
  /// <summary>
  /// Stores the table diagram options.
  /// </summary>
  /// <threadsafety static="true" instance="false"/>
  /// <preliminary/>
  public class DataSourceOptions : UpdatablePersistent
  {
    /// <summary>
    /// Set once in the constructor and exposed read-only through QueryBuilder.
    /// </summary>
    private QueryBuilder fOwner;

    /// <summary>
    /// The four column objects are created in the constructor with this instance as parent. Their
    /// setters below copy values into them instead of swapping references.
    /// </summary>
    private FieldListMarkColumnOptions fMarkColumnOptions;
    private FieldListNameColumnOptions fNameColumnOptions;
    private FieldListTypeColumnOptions fTypeColumnOptions;
    private FieldListDescriptionColumnOptions fDescriptionColumnOptions;
    private bool fHideAsteriskItem;
    private int fDefaultFieldListWidth = 140;
    private FieldListSortType fSortType;
    private bool fKeyFieldsFirst = true;
    private bool fShowCollapseExpandButton = true;
    private CollapseExpandButtonLocation fCollapseExpandButtonLocation = CollapseExpandButtonLocation.Bottom;
    private int fMaxHeight = -1;
    private bool fShowLinkedObjectsButton = true;
    private bool fSelectedFieldsCountInCaption;
    private bool fShowDescriptionTooltips = true;
    private int fDescriptionTooltipsDelay = 300;
    /// <summary>
    /// These two colors carry no DefaultValue attribute, unlike most other properties here.
    /// </summary>
    private Color fBackgroundColor = SystemColors.Window;
    private Color fFocusedBackgroundColor = SystemColors.Window;
    private Font fFont;

    #region Methods

    /// <summary>
    /// Always holds the four column objects after construction and is rebuilt on each DoUpdated;
    /// Dispose empties it.
    /// </summary>
    private List<FieldListBaseColumnOptions> fOrderedColumnList = new List<FieldListBaseColumnOptions>();

    /// <summary>
    /// Orders ascending by DrawOrder. For example, draw orders 0 and 2 compare as -1, so the column
    /// with 0 comes first; equal orders give 0.
    /// </summary>
    private class DrawOrderComparer : IComparer<FieldListBaseColumnOptions>
    {
      // Implement IComparer
      public int Compare(FieldListBaseColumnOptions c1, FieldListBaseColumnOptions c2)
      {
        int x = c1.DrawOrder;
        int y = c2.DrawOrder;
        if (x < y)
          return -1;
        if (c1.DrawOrder > c2.DrawOrder)
          return 1;
        return 0;
      }
    }

    private void RefreshOrderedColumnList()
    {
      fOrderedColumnList.Clear();
      fOrderedColumnList.Add(MarkColumnOptions);
      fOrderedColumnList.Add(NameColumnOptions);
      fOrderedColumnList.Add(TypeColumnOptions);
      fOrderedColumnList.Add(DescriptionColumnOptions);
      // List.Sort is unstable, so columns with equal DrawOrder may come out in either order.
      fOrderedColumnList.Sort(new DrawOrderComparer());
    }

    #endregion

    #region Properties

    /// <summary>
    /// Hidden from property browsers; it is the owner passed to the constructor, and Assign never
    /// changes it.
    /// </summary>
    [Browsable(false)]
    public QueryBuilder QueryBuilder
    {
      get { return fOwner; }
    }

    /// <summary>
    /// Gets/sets the options of the check marks column.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Description("")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public FieldListMarkColumnOptions MarkColumnOptions
    {
      get { return fMarkColumnOptions; }
      set
      {
        // Assigning the same instance does nothing. Any other value is copied into the existing
        // object, so references to it held elsewhere stay valid.
        if (fMarkColumnOptions != value)
          fMarkColumnOptions.Assign(value);
      }
    }

    /// <summary>
    /// Gets/sets the options of the names column.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("")]
    public FieldListNameColumnOptions NameColumnOptions
    {
      get { return fNameColumnOptions; }
      set
      {
        if (fNameColumnOptions != value)
          fNameColumnOptions.Assign(value);
      }
    }

    /// <summary>
    /// Gets/sets the options of the types column.
    /// </summary>
    [Description("")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public FieldListTypeColumnOptions TypeColumnOptions
    {
      get { return fTypeColumnOptions; }
      set
      {
        if (fTypeColumnOptions != value)
          fTypeColumnOptions.Assign(value);
      }
    }

    /// <summary>
    /// Gets/sets the options of the descriptions column.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Description("")]
    public FieldListDescriptionColumnOptions DescriptionColumnOptions
    {
      get { return fDescriptionColumnOptions; }
      set
      {
        if (fDescriptionColumnOptions != value)
          fDescriptionColumnOptions.Assign(value);
      }
    }

    [DefaultValue(false)]
    public bool HideAsteriskItem
    {
      get { return fHideAsteriskItem; }
      set
      {
        // Assigning the current value raises no update; only a real change calls NotifyUpdated.
        if (fHideAsteriskItem != value)
        {
          fHideAsteriskItem = value;
          this.NotifyUpdated();
        }
      }
    }

    /// <summary>
    /// Gets/sets the default width of new field lists.
    /// </summary>
    [DefaultValue(140)]
    [Localizable(true)]
    public int DefaultWidth
    {
      get { return fDefaultFieldListWidth; }
      // Stores the value without NotifyUpdated, so changing it does not trigger DoUpdated.
      set { fDefaultFieldListWidth = value; }
    }

    /// <summary>
    /// Gets/sets the greatest height of a data source, in pixels; -1 for no limit.
    /// </summary>
    [DefaultValue(-1)]
    public int MaxHeight
    {
      get { return fMaxHeight; }
      set
      {
        if (fMaxHeight != value)
        {
          fMaxHeight = value;
          this.NotifyUpdated();
        }
      }
    }

    [DefaultValue(true)]
    public bool ShowLinkedObjectsButton
    {
      get { return fShowLinkedObjectsButton; }
      set
      {
        if (fShowLinkedObjectsButton != value)
        {
          fShowLinkedObjectsButton = value;
          this.NotifyUpdated();
        }
      }
    }

    /// <summary>
    /// Gets/sets whether the caption of a data source shows how many of its fields are selected.
    /// </summary>
    [DefaultValue(false)]
    public bool SelectedFieldsCountInCaption
    {
      get { return fSelectedFieldsCountInCaption; }
      set
      {
        if (fSelectedFieldsCountInCaption != value)
        {
          fSelectedFieldsCountInCaption = value;
          this.NotifyUpdated();
        }
      }
    }

    [DefaultValue(true)]
    public bool ShowDescriptionTooltips
    {
      get { return fShowDescriptionTooltips; }
      set
      {
        if (fShowDescriptionTooltips != value)
        {
          fShowDescriptionTooltips = value;
          this.NotifyUpdated();
        }
      }
    }

    [DefaultValue(300)]
    public int DescriptionTooltipsDelay
    {
      get { return fDescriptionTooltipsDelay; }
      set
      {
        if (fDescriptionTooltipsDelay != value)
        {
          fDescriptionTooltipsDelay = value;
          this.NotifyUpdated();
        }
      }
    }

    public Color BackgroundColor
    {
      get { return fBackgroundColor; }
      set
      {
        if (fBackgroundColor != value)
        {
          fBackgroundColor = value;
          this.NotifyUpdated();
        }
      }
    }

    public Color FocusedBackgroundColor
    {
      get { return fFocusedBackgroundColor; }
      set
      {
        if (fFocusedBackgroundColor != value)
        {
          fFocusedBackgroundColor = value;
          this.NotifyUpdated();
        }
      }
    }

    /// <summary>
    /// Gets/sets the font of the field lists; null for the default font.
    /// </summary>
    [DefaultValue(null)]
    public Font Font
    {
      get { return fFont; }
      set
      {
        if (fFont != value)
        {
          fFont = value;
          this.NotifyUpdated();
        }
      }
    }

    [DefaultValue(FieldListSortType.None)]
    public FieldListSortType SortType
    {
      get { return fSortType; }
      set
      {
        if (fSortType != value)
        {
          fSortType = value;
          this.NotifyUpdated();
        }
      }
    }

    [DefaultValue(true)]
    public bool KeyFieldsFirst
    {
      get { return fKeyFieldsFirst; }
      set
      {
        if (fKeyFieldsFirst != value)
        {
          fKeyFieldsFirst = value;
          this.NotifyUpdated();
        }
      }
    }

    [DefaultValue(true)]
    public bool ShowCollapseExpandButton
    {
      get { return fShowCollapseExpandButton; }
      // Like DefaultWidth, this and CollapseExpandButtonLocation store the value with no update
      // notification.
      set { fShowCollapseExpandButton = value; }
    }

    [DefaultValue(CollapseExpandButtonLocation.Bottom)]
    public CollapseExpandButtonLocation CollapseExpandButtonLocation
    {
      get { return fCollapseExpandButtonLocation; }
      set { fCollapseExpandButtonLocation = value; }
    }

    #endregion

    #region Construction and Destruction

    /// <summary>
    /// Passes null as parent to the base. The column objects are created between BeginUpdate and
    /// EndUpdate, with EndUpdate in finally so the bracket is closed even if one constructor
    /// throws. The ordered list is filled explicitly afterwards, so it holds all four columns once
    /// construction ends.
    /// </summary>
    public DataSourceOptions(QueryBuilder queryBuilder)
      : base(null)
    {
      fOwner = queryBuilder;

      this.BeginUpdate();
      try
      {
        fMarkColumnOptions = new FieldListMarkColumnOptions(this);
        fNameColumnOptions = new FieldListNameColumnOptions(this);
        fTypeColumnOptions = new FieldListTypeColumnOptions(this);
        fDescriptionColumnOptions = new FieldListDescriptionColumnOptions(this);
      }
      finally
      {
        this.EndUpdate();
      }

      RefreshOrderedColumnList();
    }

    /// <summary>
    /// The list is emptied before the column objects are disposed, so it holds none of them
    /// afterwards; the base dispose runs last.
    /// </summary>
    public override void Dispose()
    {
      fOrderedColumnList.Clear();
      fMarkColumnOptions.Dispose();
      fNameColumnOptions.Dispose();
      fTypeColumnOptions.Dispose();
      fDescriptionColumnOptions.Dispose();

      base.Dispose();
    }

    /// <summary>
    /// Runs base.Assign first, then copies every property only when the source is a
    /// DataSourceOptions. Other sources get only what the base copies. The column properties go
    /// through setters that assign into the owned objects. All of it sits inside BeginUpdate and
    /// EndUpdate, with EndUpdate in finally.
    /// </summary>
    public override void Assign(object source)
    {
      this.BeginUpdate();
      try
      {
        base.Assign(source);
        if (source is DataSourceOptions)
        {
          this.MarkColumnOptions = ((DataSourceOptions)source).MarkColumnOptions;
          this.NameColumnOptions = ((DataSourceOptions)source).NameColumnOptions;
          this.TypeColumnOptions = ((DataSourceOptions)source).TypeColumnOptions;
          this.DescriptionColumnOptions = ((DataSourceOptions)source).DescriptionColumnOptions;
          this.HideAsteriskItem = ((DataSourceOptions)source).HideAsteriskItem;
          this.DefaultWidth = ((DataSourceOptions)source).DefaultWidth;
          this.MaxHeight = ((DataSourceOptions)source).MaxHeight;
          this.ShowLinkedObjectsButton = ((DataSourceOptions)source).ShowLinkedObjectsButton;
          this.SelectedFieldsCountInCaption = ((DataSourceOptions)source).SelectedFieldsCountInCaption;
          this.ShowDescriptionTooltips = ((DataSourceOptions)source).ShowDescriptionTooltips;
          this.DescriptionTooltipsDelay = ((DataSourceOptions)source).DescriptionTooltipsDelay;
          this.BackgroundColor = ((DataSourceOptions)source).BackgroundColor;
          this.FocusedBackgroundColor = ((DataSourceOptions)source).FocusedBackgroundColor;
          this.Font = ((DataSourceOptions)source).Font;
          this.SortType = ((DataSourceOptions)source).SortType;
          this.KeyFieldsFirst = ((DataSourceOptions)source).KeyFieldsFirst;
          this.ShowCollapseExpandButton = ((DataSourceOptions)source).ShowCollapseExpandButton;
          this.CollapseExpandButtonLocation = ((DataSourceOptions)source).CollapseExpandButtonLocation;
        }
      }
      finally
      {
        this.EndUpdate();
      }
    }

    /// <summary>
    /// Returns the live field, not a copy. Its contents are replaced on every DoUpdated, and any
    /// change a caller makes lasts until then.
    /// </summary>
    public List<FieldListBaseColumnOptions> GetOrderedColumnList()
    {
      return fOrderedColumnList;
    }

    /// <summary>
    /// Re-sorts before calling the base, so the list is already in order when base.DoUpdated runs.
    /// </summary>
    protected override void DoUpdated()
    {
      this.RefreshOrderedColumnList();

      base.DoUpdated();
    }

    #endregion
  }

  /// <summary>
  /// Stores the table field list type column options.
  /// </summary>
  /// <threadsafety static="true" instance="false"/>
  /// <preliminary/>
  public class FieldListTypeColumnOptions : FieldListBaseColumnOptions
  {
    private FontStyle fFontStyle = FontStyle.Regular;
    private Color fColor = SystemColors.GrayText;
    private FieldTypeCase fCase;

    #region Properties

    /// <summary>
    /// Overrides only to add attributes. The DefaultValue of 2 matches what the constructor sets,
    /// and the comparer puts lower values first.
    /// </summary>
    [Localizable(true)]
    [DefaultValue(2)]
    public override int DrawOrder
    {
      get
      {
        return base.DrawOrder;
      }

      set
      {
        base.DrawOrder = value;
      }
    }

    [Localizable(true)]
    [DefaultValue(5)]
    public override int Margin
    {
      get
      {
        return base.Margin;
      }

      set
      {
        base.Margin = value;
      }
    }

    [Localizable(true)]
    [DefaultValue(FontStyle.Regular)]
    public FontStyle FontStyle
    {
      get { return fFontStyle; }
      set
      {
        if (fFontStyle != value)
        {
          fFontStyle = value;
          NotifyUpdated();
        }
      }
    }

    /// <summary>
    /// ResetColor and ShouldSerializeColor follow the designer naming pattern for a property,
    /// taking the place of a DefaultValue attribute for Color. Color is serialized only when it
    /// differs from SystemColors.GrayText. ResetColor writes the field directly, so it raises no
    /// update.
    /// </summary>
    private void ResetColor()
    {
      fColor = SystemColors.GrayText;
    }

    private bool ShouldSerializeColor()
    {
      return fColor != SystemColors.GrayText;
    }

    public Color Color
    {
      get { return fColor; }
      set
      {
        if (fColor != value)
        {
          fColor = value;
          NotifyUpdated();
        }
      }
    }

    [DefaultValue(FieldTypeCase.Lowercase)]
    [Localizable(true)]
    public FieldTypeCase Case
    {
      get { return fCase; }
      set
      {
        if (fCase != value)
        {
          fCase = value;
          NotifyUpdated();
        }
      }
    }

    #endregion

    #region Construction and Destruction
    /// <summary>
    /// Writes DrawOrder and Margin through base, matching the DefaultValue attributes of 2 and 5 on
    /// the overrides.
    /// </summary>
    public FieldListTypeColumnOptions(UpdatablePersistent parent)
      : base(parent)
    {
      base.DrawOrder = 2;
      base.Margin = 5;
    }

    /// <summary>
    /// Copies the base options first, then font style, color and case only when the source is the
    /// same type. EndUpdate sits in finally so the update bracket closes even if a setter throws.
    /// </summary>
    public override void Assign(object source)
    {
      this.BeginUpdate();
      try
      {
        base.Assign(source);
        if (source is FieldListTypeColumnOptions)
        {
          this.FontStyle = ((FieldListTypeColumnOptions)source).FontStyle;
          this.Color = ((FieldListTypeColumnOptions)source).Color;
          this.Case = ((FieldListTypeColumnOptions)source).Case;
        }
      }
      finally
      {
        this.EndUpdate();
      }
    }
    #endregion
  }
}
