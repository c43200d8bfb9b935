/*
 * Holds layout, color and behavior settings for the query column list and reports each change
 * through NotifyUpdated. Most setters skip unchanged values and wrap the store and the
 * notification in a new UpdateRegion on this object. The last five properties in the class call
 * NotifyUpdated without a region. Column widths live in public Internal fields that the matching
 * properties read and write, and the font is a nullable override on top of
 * SystemFonts.DefaultFont. Assign copies every property from another instance inside one outer
 * region.
 */
#pragma warning disable 1591
#pragma warning disable 0086
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Represents the Query Column List component settings.
    /// </summary>
    public class QueryColumnListOptions : UpdatablePersistent
    {
        /// <summary>
        /// The fallback font is read once when the instance is created. The Font getter returns it
        /// whenever no explicit font is set, and ShouldSerializeFont compares against this same
        /// reference.
        /// </summary>
        private Font defaultFont = SystemFonts.DefaultFont;
        private bool useMSStyleGrouping;
        /// <summary>
        /// These public fields back the ColumnWidth properties. Writing a field directly changes
        /// the width without NotifyUpdated, while the properties are the path that notifies. Each
        /// initial value matches its property's DefaultValue attribute, for example 45 for
        /// OutputColumnWidth and 100 for ExpressionColumnWidth.
        /// </summary>
        public int InternalOutputColumnWidth = 45; 
        public int InternalExpressionColumnWidth = 100; 
        public int InternalAggregateColumnWidth = 90; 
        public int InternalAliasColumnWidth = 45;
        public int InternalSortTypeColumnWidth = 80;
        public int InternalSortOrderColumnWidth = 90;
        public int InternalGroupingColumnWidth = 80;
        public int InternalGroupingTypeColumnWidth = 90;
        public int InternalConditionTypeColumnWidth = 65;
        public int InternalConditionColumnWidth = 60;
        /// <summary>
        /// Null means no explicit font has been set, and the Font getter then returns defaultFont.
        /// </summary>
        private Font font;
        private bool autoSizeColumns;
        /// <summary>
        /// These initial values match the DefaultValue attributes further down: 2 for
        /// InitialOrColumnsCount, 15 for RowHeadersWidth and AllColumns for
        /// UseCustomExpressionBuilder. The designer uses those attributes to decide what to
        /// persist.
        /// </summary>
        private int initialOrColumnsCount = 2;
        private int rowHeadersWidth = 15;
        private bool nullOrderingInOrderBy;
        private AffectedColumns useCustomExpressionBuilder = AffectedColumns.AllColumns;
        /// <summary>
        /// This field has no initializer, so it starts at default(AffectedColumns). The property
        /// declares AffectedColumns.None as its DefaultValue, and designer persistence depends on
        /// the two agreeing.
        /// </summary>
        private AffectedColumns disableDirectEditingIn;
        private Color backColor = SystemColors.Window;
        private Color textColor = SystemColors.WindowText;
        /// <summary>
        /// Alternate rows start with the same color as BackColor, so even and odd rows look alike
        /// until AlternateRowColor is changed.
        /// </summary>
        private Color alternateRowColor = SystemColors.Window;
        private Color emptySpaceColor = SystemColors.ControlDark;
        private bool createColumnAliasesForUnnamedColumns = true;

        /// <summary>
        /// The parent is passed straight to the UpdatablePersistent base, and this class keeps no
        /// reference of its own to it.
        /// </summary>
        public QueryColumnListOptions(UpdatablePersistent parent) : base(parent)
        {
        }
        
        public override void Dispose()
        {
            // Clears the explicit font before the base dispose, so Font reads defaultFont
            // afterwards. The field is written directly, bypassing the setter, so no NotifyUpdated
            // is raised here.
            font = null;
            
            base.Dispose();
        }

        [DefaultValue(false)]
        public bool UseMSStyleGrouping
        {
            get { return useMSStyleGrouping; }
            set
            {
                // Setters return early on an unchanged value, so reassigning the current value
                // opens no region and sends no notification.
                if (useMSStyleGrouping != value)
                {
                    // A new UpdateRegion on this instance surrounds the store and the
                    // NotifyUpdated call. The using block disposes it when it ends, including on
                    // an exception.
                    using (new UpdateRegion(this))
                    {
                        useMSStyleGrouping = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        /// <summary>
        /// Localizable(true) makes the designer store this value in resources, so widths can differ
        /// per culture. The same holds for the other width properties and Font.
        /// </summary>
        [Localizable(true)]
        [DefaultValue(45)]
        public int OutputColumnWidth
        {
            // The getter reads the public field, so a direct write to InternalOutputColumnWidth
            // shows up here even though no notification was sent.
            get { return InternalOutputColumnWidth; }
            set
            {
                if (InternalOutputColumnWidth != value)
                {
                    using (new UpdateRegion(this))
                    {
                        InternalOutputColumnWidth = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        [Localizable(true)]
        [DefaultValue(100)]
        public int ExpressionColumnWidth
        {
            get { return InternalExpressionColumnWidth; }
            set
            {
                if (InternalExpressionColumnWidth != value)
                {
                    using (new UpdateRegion(this))
                    {
                        InternalExpressionColumnWidth = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        [Localizable(true)]
        [DefaultValue(90)]
        public int AggregateColumnWidth
        {
            get { return InternalAggregateColumnWidth; }
            set
            {
                if (InternalAggregateColumnWidth != value)
                {
                    using (new UpdateRegion(this))
                    {
                        InternalAggregateColumnWidth = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        [Localizable(true)]
        [DefaultValue(45)]
        public int AliasColumnWidth
        {
            get { return InternalAliasColumnWidth; }
            set
            {
                if (InternalAliasColumnWidth != value)
                {
                    using (new UpdateRegion(this))
                    {
                        InternalAliasColumnWidth = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        [Localizable(true)]
        [DefaultValue(80)]
        public int SortTypeColumnWidth
        {
            get { return InternalSortTypeColumnWidth; }
            set
            {
                if (InternalSortTypeColumnWidth != value)
                {
                    using (new UpdateRegion(this))
                    {
                        InternalSortTypeColumnWidth = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        [Localizable(true)]
        [DefaultValue(90)]
        public int SortOrderColumnWidth
        {
            get { return InternalSortOrderColumnWidth; }
            set
            {
                if (InternalSortOrderColumnWidth != value)
                {
                    using (new UpdateRegion(this))
                    {
                        InternalSortOrderColumnWidth = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        [Localizable(true)]
        [DefaultValue(80)]
        public int GroupingColumnWidth
        {
            get { return InternalGroupingColumnWidth; }
            set
            {
                if (InternalGroupingColumnWidth != value)
                {
                    using (new UpdateRegion(this))
                    {
                        InternalGroupingColumnWidth = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        [Localizable(true)]
        [DefaultValue(90)]
        public int GroupingTypeColumnWidth
        {
            get { return InternalGroupingTypeColumnWidth; }
            set
            {
                if (InternalGroupingTypeColumnWidth != value)
                {
                    using (new UpdateRegion(this))
                    {
                        InternalGroupingTypeColumnWidth = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        [Localizable(true)]
        [DefaultValue(65)]
        public int ConditionTypeColumnWidth
        {
            get { return InternalConditionTypeColumnWidth; }
            set
            {
                if (InternalConditionTypeColumnWidth != value)
                {
                    using (new UpdateRegion(this)) 
                    {
                        InternalConditionTypeColumnWidth = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        [Localizable(true)]
        [DefaultValue(60)]
        public int ConditionColumnWidth
        {
            get { return InternalConditionColumnWidth; }
            set
            {
                if (InternalConditionColumnWidth != value)
                {
                    using (new UpdateRegion(this))
                    {
                        InternalConditionColumnWidth = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        /// <summary>
        /// Query column list font.
        /// </summary>
        [Localizable(true)]             
        [Description("The font used to display text in the query column list.")]
        public Font Font
        {
            // Returns the explicit font when one is set, otherwise defaultFont, including after
            // Font has been set to null.
            get { return font ?? defaultFont; }
            set
            {
                // Font defines no == operator, so this compares references. An equal but separate
                // Font instance still counts as a change and notifies.
                if (font != value)
                {
                    using (new UpdateRegion(this))
                    {
                        font = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        private void ResetFont()
        {
            // Setting null removes the override. The getter then falls back to defaultFont, and
            // ShouldSerializeFont reports nothing to persist.
            Font = null;
        }

        private bool ShouldSerializeFont()
        {
            // The font is persisted only when an explicit font is held and it is not the very
            // defaultFont object. This is a reference check, so a separate Font equal to the
            // default is still persisted.
            return font != null && font != defaultFont;
        }

        /// <summary>
        /// Text color.
        /// </summary>
        public Color TextColor
        {
            get { return textColor; }
            set
            {
                if (textColor != value)
                {
                    using (new UpdateRegion(this))
                    {
                        textColor = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        private void ResetTextColor()
        {
            TextColor = SystemColors.WindowText;
        }

        private bool ShouldSerializeTextColor()
        {
            return TextColor != SystemColors.WindowText;
        }

        /// <summary>
        /// Query column list background color (row color).
        /// </summary>
        [Description("Query column list background color (row color).")]
        public Color BackColor
        {
            get { return backColor; }
            set
            {
                if (backColor != value)
                {
                    using (new UpdateRegion(this))
                    {
                        backColor = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        private void ResetBackColor()
        {
            BackColor = SystemColors.Window;
        }

        private bool ShouldSerializeBackColor()
        {
            return BackColor != SystemColors.Window;
        }

        /// <summary>
        /// Query column list background color of even rows.
        /// </summary>
        [Description("Query column list background color of even rows.")]
        public Color AlternateRowColor
        {
            get { return alternateRowColor; }
            set
            {
                if (alternateRowColor != value)
                {
                    using (new UpdateRegion(this))
                    {
                        alternateRowColor = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        private void ResetAlternateRowColor()
        {
            // The reset value is SystemColors.Window, the same default as BackColor. After both
            // are reset, even and odd rows use one color again.
            AlternateRowColor = SystemColors.Window;
        }

        private bool ShouldSerializeAlternateRowColor()
        {
            return AlternateRowColor != SystemColors.Window;
        }

        /// <summary>
        /// Empty space color.
        /// </summary>
        [Description("Empty space color.")]
        public Color EmptySpaceColor
        {
            get { return emptySpaceColor; }
            set
            {
                if (emptySpaceColor != value)
                {
                    using (new UpdateRegion(this))
                    {
                        emptySpaceColor = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        private void ResetEmptySpaceColor()
        {
            EmptySpaceColor = SystemColors.ControlDark;
        }

        private bool ShouldSerializeEmptySpaceColor()
        {
            // Color's != also compares the known-color name and state. A color with the same ARGB
            // as SystemColors.ControlDark but built from raw values is still persisted.
            return EmptySpaceColor != SystemColors.ControlDark;
        }

        /// <summary>
        /// Resize query column list columns automatically.
        /// </summary>
        [Description("Resize query column list columns automatically.")]
        [DefaultValue(false)]
        public bool AutoSizeColumns
        {	// Automatically resize query column list columns?
            get { return autoSizeColumns; }
            set
            {
                if (autoSizeColumns != value)
                {
                    using (new UpdateRegion(this))
                    {
                        autoSizeColumns = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        /// <summary>
        /// Number of initial "Or..." columns.
        /// </summary>
        [Description("Number of initial \"Or...\" columns.")]
        [DefaultValue(2)]
        public int InitialOrColumnsCount
        {	// Query Column List initial "Or ..." columns?
            get { return initialOrColumnsCount; }
            set
            {
                if (initialOrColumnsCount != value)
                {
                    using (new UpdateRegion(this))
                    {
                        initialOrColumnsCount = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        /// <summary>
        /// Width of Query Column List Row Headers column.
        /// </summary>
        [DefaultValue(15)]
        public int RowHeadersWidth
        {	// Width of Query Column List Row Headers column.
            get { return rowHeadersWidth; }
            set
            {
                // Unlike the setters above, this one stores the value and calls NotifyUpdated
                // without an UpdateRegion around them. It still skips unchanged values.
                if (rowHeadersWidth != value)
                {
                    rowHeadersWidth = value;
                    NotifyUpdated();
                }
            }
        }

        /// <summary>
        /// Defines whether direct editing should be disabled for given columns. 
        /// </summary>
        /// <remarks>
        /// Indicates whether to disable direct editing in Query Column List. By default direct editing in grid is enabled.
        /// </remarks>
        [TypeConverter(typeof(FlagsEnumConverter))]
        [DefaultValue(AffectedColumns.None)]
        public AffectedColumns DisableDirectEditingIn
        {	// Disable direct editing in Query Column List?
            get { return disableDirectEditingIn; }
            set
            {
                // The value is a combination of AffectedColumns flags that is compared and stored
                // as a whole, so changing any single flag counts as a change.
                if (disableDirectEditingIn != value)
                {
                    disableDirectEditingIn = value;
                    NotifyUpdated();
                }
            }
        }

        /// <summary>
        /// Indicates whether to use the custom expression builder used to edit expression columns for the specified columns.
        /// </summary>
        [TypeConverter(typeof(FlagsEnumConverter))]
        [DefaultValue(AffectedColumns.AllColumns)]
        public AffectedColumns UseCustomExpressionBuilder
        {
            get { return useCustomExpressionBuilder; }
            set
            {
                if (useCustomExpressionBuilder != value)
                {
                    useCustomExpressionBuilder = value;
                    NotifyUpdated();
                }
            }
        }

        /// <summary>
        /// Enables/disables generation of null-ordering modifiers in ORDER BY clauses.
        /// </summary>
        [DefaultValue(false)]
        public bool NullOrderingInOrderBy
        {
            get { return nullOrderingInOrderBy; }
            set
            {
                if (nullOrderingInOrderBy != value)
                {
                    nullOrderingInOrderBy = value;
                    NotifyUpdated();
                }
            }
        }

        /// <summary>
        /// Enables/disables automatic creation of aliases for unnamed columns.
        /// </summary>
        [DefaultValue(true)]
        public bool CreateColumnAliasesForUnnamedColumns
        {
            get { return createColumnAliasesForUnnamedColumns; }
            set
            {
                if (createColumnAliasesForUnnamedColumns != value)
                {
                    createColumnAliasesForUnnamedColumns = value;
                    NotifyUpdated();
                }
            }
        }

        /// <summary>
        /// Copies all 23 settings from another QueryColumnListOptions. Any other source, including
        /// null, goes to base.Assign.
        /// </summary>
        public override void Assign(object source)
        {
            var options = source as QueryColumnListOptions;
            if (options != null)
            {
                // The outer region encloses every property set, so the per-setter regions opened
                // inside are nested in it. The last five setters notify without a region of their
                // own.
                using (new UpdateRegion(this))
                {
                    UseMSStyleGrouping = options.UseMSStyleGrouping;
                    // Widths are copied through the properties rather than the Internal fields, so
                    // each width that differs goes through NotifyUpdated.
                    OutputColumnWidth = options.OutputColumnWidth;
                    ExpressionColumnWidth = options.ExpressionColumnWidth;
                    AggregateColumnWidth = options.AggregateColumnWidth;
                    AliasColumnWidth = options.AliasColumnWidth;
                    SortTypeColumnWidth = options.SortTypeColumnWidth;
                    SortOrderColumnWidth = options.SortOrderColumnWidth;
                    GroupingColumnWidth = options.GroupingColumnWidth;
                    GroupingTypeColumnWidth = options.GroupingTypeColumnWidth;
                    ConditionTypeColumnWidth = options.ConditionTypeColumnWidth;
                    ConditionColumnWidth = options.ConditionColumnWidth;
                    // This reads the source's resolved Font. The target therefore holds an
                    // explicit font reference afterwards, even if the source had none set and was
                    // using its own default.
                    Font = options.Font;
                    BackColor = options.BackColor;
                    TextColor = options.TextColor;
                    AlternateRowColor = options.AlternateRowColor;
                    EmptySpaceColor = options.EmptySpaceColor;
                    AutoSizeColumns = options.AutoSizeColumns;
                    InitialOrColumnsCount = options.InitialOrColumnsCount;
                    RowHeadersWidth = options.RowHeadersWidth;
                    DisableDirectEditingIn = options.DisableDirectEditingIn;
                    NullOrderingInOrderBy = options.NullOrderingInOrderBy;
                    UseCustomExpressionBuilder = options.UseCustomExpressionBuilder;
                    CreateColumnAliasesForUnnamedColumns = options.CreateColumnAliasesForUnnamedColumns;
                }
            }
            else
                base.Assign(source);
        }
    }
}
