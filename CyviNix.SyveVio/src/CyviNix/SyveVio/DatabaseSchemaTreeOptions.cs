/*
 * Holds the display and search settings for a database schema tree and reports each change through
 * the batch-update base class. Each property setter follows the same pattern. It compares the new
 * value with the stored one. Only when they differ does it open the region returned by
 * GetUpdateRegion, store the value and call NotifyUpdated inside that region. Font and the two
 * colors have private Reset and ShouldSerialize methods, which the System.ComponentModel designer
 * and property grid find by name. Those properties can therefore be reset, and they are persisted
 * only when they differ from the system defaults.
 */
#pragma warning disable 1591
#pragma warning disable 0059

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Contains settings used to configure the Query Database Schema Tree.
    /// </summary>
    public class DatabaseSchemaTreeOptions : BatchUpdatableBase
    {
        /// <summary>
        /// These initial values match the DefaultValue attributes on the properties below. The
        /// designer compares against those attributes to decide what to persist and what a reset
        /// restores, so a changed initializer needs a matching attribute change.
        /// </summary>
        private ObjectsSortingType sortingType = ObjectsSortingType.NameExceptFields;
        private int defaultExpandLevel = 1;
        /// <summary>
        /// Font and the two colors carry no DefaultValue attribute. Their defaults come from
        /// Control.DefaultFont and SystemColors, and the Reset and ShouldSerialize methods below
        /// restate these same values.
        /// </summary>
        private Font font = Control.DefaultFont;
        private Color backColor = SystemColors.Window;
        private Color textColor = SystemColors.WindowText;
        private bool searchBoxVisible = true;
        private SearchBoxDock searchBoxDocking = SearchBoxDock.Top;
        private bool searchFields;
        private bool showDescriptionTooltips = true;
        /// <summary>
        /// The delay is stored as a plain int with no unit or range check in this class, so zero or
        /// negative values are kept as given.
        /// </summary>
        private int descriptionTooltipsDelay = 300;

        /// <summary>
        /// Metadata objects sorting.
        /// </summary>
        [DefaultValue(ObjectsSortingType.NameExceptFields)]
        [Description("Metadata objects sorting.")]
        public ObjectsSortingType SortingType
        {
            get { return sortingType; }
            set
            {
                // Assigning the value already held does nothing. No region is opened and
                // NotifyUpdated is not called, so repeated assignments produce no change
                // notification.
                if (sortingType != value)
                {
                    // The using block disposes the region after NotifyUpdated, and also when
                    // NotifyUpdated throws.
                    using (GetUpdateRegion())
                    {
                        sortingType = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        /// <summary>
        /// Level of tree nodes auto-expanding. Default is 1. Use -1 to expand all nodes.
        /// </summary>
        [DefaultValue(1)]
        [Description("Level of tree nodes auto-expanding. Default is 1. Use -1 to expand all nodes.")]
        public int DefaultExpandLevel
        {
            get { return defaultExpandLevel; }
            set
            {
                // Any int is accepted. The value -1 is passed through unchanged, and no other
                // negative value is rejected here.
                if (defaultExpandLevel != value)
                {
                    using (GetUpdateRegion())
                    {
                        defaultExpandLevel = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        /// <summary>
        /// Query database schema tree font.
        /// </summary>
        [Localizable(true)]
        public Font Font
        {
            get { return font; }
            set
            {
                // The static object.Equals handles null on either side and otherwise uses
                // Font.Equals, which compares the font's properties. Assigning an equal but
                // separate Font instance therefore raises no notification.
                if (!Equals(font, value))
                {
                    using (GetUpdateRegion())
                    {
                        font = value;
                        NotifyUpdated();
                    }
                }
            }
        }
        
        /// <summary>
        /// Restores Control.DefaultFont through the property setter, so the reset is notified like
        /// any other assignment.
        /// </summary>
        private void ResetFont()
        {
            Font = Control.DefaultFont;
        }

        /// <summary>
        /// The font is persisted only when it differs by value from Control.DefaultFont. A null
        /// font compares as different and would be persisted.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            return !Equals(Font, Control.DefaultFont);
        }

        /// <summary>
        /// Query database schema tree background color.
        /// </summary>
        public Color BackColor
        {
            get { return backColor; }
            set
            {
                if (backColor != value)
                {
                    using (GetUpdateRegion())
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

        /// <summary>
        /// Color's != also compares the known-color name and state, not just ARGB. A color with the
        /// same ARGB as SystemColors.Window but built from raw values still counts as changed and
        /// is persisted.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return BackColor != SystemColors.Window;
        }

        /// <summary>
        /// Query database schema tree text color.
        /// </summary>
        public Color TextColor
        {
            get { return textColor; }
            set
            {
                if (textColor != value)
                {
                    using (GetUpdateRegion())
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
        /// Defines search box docking mode.
        /// </summary>
        [DefaultValue(SearchBoxDock.Top)]
        public SearchBoxDock SearchBoxDocking
        {
            get { return searchBoxDocking; }
            set
            {
                if (searchBoxDocking != value)
                {
                    using (GetUpdateRegion())
                    {
                        searchBoxDocking = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        /// <summary>
        /// Show query database schema tree search box?
        /// </summary>
        [DefaultValue(true)]
        public bool SearchBoxVisible
        {
            get { return searchBoxVisible; }
            set
            {
                if (searchBoxVisible != value)
                {
                    using (GetUpdateRegion())
                    {
                        searchBoxVisible = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        /// <summary>
        /// Look up field data objects during metadata search?
        /// </summary>
        [DefaultValue(false)]
        public bool SearchFields
        {
            get { return searchFields; }
            set
            {
                if (searchFields != value)
                {
                    using (GetUpdateRegion())
                    {
                        searchFields = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        /// <summary>
        /// Show metadata tooltips?
        /// </summary>
        [DefaultValue(true)]
        public bool ShowDescriptionTooltips
        {
            get { return showDescriptionTooltips; }
            set
            {
                if (showDescriptionTooltips != value)
                {
                    using (GetUpdateRegion())
                    {
                        showDescriptionTooltips = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        /// <summary>
        /// Metadata tooltips delay.
        /// </summary>
        [DefaultValue(300)]
        public int DescriptionTooltipsDelay
        {
            get { return descriptionTooltipsDelay; }
            set
            {
                if (descriptionTooltipsDelay != value)
                {
                    using (GetUpdateRegion())
                    {
                        descriptionTooltipsDelay = value;
                        NotifyUpdated();
                    }
                }
            }
        }

        /// <summary>
        /// Copies settings from another DatabaseSchemaTreeOptions. Any other source, including
        /// null, goes to base.Assign.
        /// </summary>
        public override void Assign(object source)
        {
            var dstOptions = source as DatabaseSchemaTreeOptions;
            if (dstOptions != null)
            {
                // This outer region encloses all ten property sets, so each setter's own region
                // opens while this one is still open. Settings already equal to the source are
                // skipped by the setters.
                using (GetUpdateRegion())
                {
                    SortingType = dstOptions.SortingType;
                    DefaultExpandLevel = dstOptions.DefaultExpandLevel;
                    // Font is a reference type, so after this line both instances hold the same
                    // Font object.
                    Font = dstOptions.Font;
                    BackColor = dstOptions.BackColor;
                    TextColor = dstOptions.TextColor;
                    SearchBoxDocking = dstOptions.SearchBoxDocking;
                    SearchBoxVisible = dstOptions.SearchBoxVisible;
                    SearchFields = dstOptions.SearchFields;
                    ShowDescriptionTooltips = dstOptions.ShowDescriptionTooltips;
                    DescriptionTooltipsDelay = dstOptions.DescriptionTooltipsDelay;
                }
            }
            else
                base.Assign(source);
        }
    }
}
