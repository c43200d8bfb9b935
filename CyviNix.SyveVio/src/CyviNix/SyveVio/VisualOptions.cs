/*
 * Holds display settings for the query builder UI: flat borders, tab alignment, appearance, icons
 * and two image lists. FlatBorders, TabsAppearance and TabsImageList call NotifyUpdated only when
 * the value changes. ShowTabIcons and UserQueriesToolbarImageList notify on every assignment, and
 * TabsAlignment never notifies. None of the setters opens an UpdateRegion itself. Assign copies
 * five of the properties, all except TabsAlignment, inside one UpdateRegion and passes any other
 * source to the base class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Contains visual options for <see cref="QueryBuilder">SQLBuilder</see>.
    /// </summary>
    public class VisualOptions : UpdatablePersistent
    {
        /// <summary>
        /// The parent is passed straight to the UpdatablePersistent base constructor.
        /// </summary>
        public VisualOptions(UpdatablePersistent parent)
            : base(parent)
        {
        }

        private bool _flatBorders = false;
        /// <summary>
        /// Use flat control borders where possible.
        /// </summary>
        [DefaultValue(false)]
        [Description("Use flat control borders where possible.")]
        public bool FlatBorders
        {
            get
            {
                return _flatBorders;
            }
            set
            {
                // Only a real change is stored and reported, so repeated assignments of the same
                // value raise no update.
                if (_flatBorders != value)
                {
                    _flatBorders = value;
                    NotifyUpdated();
                }
            }
        }

        /// <summary>
        /// Backs ShowTabIcons further down; its true default matches that property's DefaultValue
        /// attribute.
        /// </summary>
        private bool _showTabIcons = true;
        
        private TabsAlignment _tabsAlignment = TabsAlignment.Left;
        /// <summary>
        /// Indicates whether the tabs will displayed on the left or on the right side.
        /// </summary>
        [DefaultValue(TabsAlignment.Left)]
        [Description("Obsolete. Superseded with RightToLeftlayour property of the QueryBuilder.")]
        [Obsolete]
        public TabsAlignment TabsAlignment
        {
            get
            {
                return _tabsAlignment;
            }
            set
            {
                // This setter has no change check and no NotifyUpdated call, so listeners are not
                // told when the alignment changes.
                _tabsAlignment = value;
            }
        }

        private TabAppearance _tabsAppearance = TabAppearance.Normal;
        /// <summary>
        /// Indicates whether the tabs are painted as buttons or regular tabs.
        /// </summary>
        [DefaultValue(TabAppearance.Normal)]
        [Description("Indicates whether the tabs are painted as buttons or regular tabs.")]
        public TabAppearance TabsAppearance
        {
            get
            {
                return _tabsAppearance;
            }
            set
            {
                // Same change guard as FlatBorders.
                if (_tabsAppearance != value)
                {
                    _tabsAppearance = value;
                    NotifyUpdated();
                }
            }
        }

        private ImageList _tabsImageList = null;
        /// <summary>
        /// Getting / setting image list
        /// </summary>
        [DefaultValue((ImageList)null)]
        [Description("Image list for tabs. Must contain 4 images: main query, sub-query, derived table, common table expression (CTE).")]
        public ImageList TabsImageList
        {
            get
            {
                return _tabsImageList;
            }
            set
            {
                // ImageList does not overload the inequality operator, so this compares
                // references: a different list with the same images still notifies, and editing
                // the current list in place does not.
                if (_tabsImageList != value)
                {
                    // The list is held by reference, not copied, so later edits to it show up here
                    // without any notification.
                    _tabsImageList = value;
                    NotifyUpdated();
                }
            }
        }

        /// <summary>
        /// Shows/hides images on tabs. Use TabsImageList property for custom images.
        /// </summary>
        [DefaultValue(true)]
        [Description("Shows/hides images on tabs. Use TabsImageList property for custom images.")]
        public bool ShowTabIcons
        {
            get
            {
                return _showTabIcons;
            }
            set
            {
                // There is no equality check here, so NotifyUpdated runs even when the value is
                // unchanged.
                _showTabIcons = value;
                NotifyUpdated();
            }
        }

        private ImageList _userQueriesToolbarImageList = null;
        /// <summary>
        /// Getting / setting image list
        /// </summary>
        [DefaultValue((ImageList)null)]
        [Description("Image list for for toolbar buttons of User Queries pane. Must contain 4 icons: new folder, save new query, update current query, delete.")]
        public ImageList UserQueriesToolbarImageList
        {
            get
            {
                return _userQueriesToolbarImageList;
            }
            set
            {
                // Like ShowTabIcons, this notifies on every assignment, including a repeat of the
                // same reference.
                _userQueriesToolbarImageList = value;
                NotifyUpdated();
            }
        }

        public override void Assign(object source)
        {
            VisualOptions options = source as VisualOptions;
            if (options != null)
            {
                // All five setters run inside this region; FlatBorders and TabsAppearance notify
                // only on change, while ShowTabIcons and the toolbar list notify unconditionally.
                using (new UpdateRegion(this))
                {
                    FlatBorders = options.FlatBorders;
                    TabsAppearance = options.TabsAppearance;
                    // After Assign, both option objects refer to the same ImageList instances.
                    TabsImageList = options.TabsImageList;
                    ShowTabIcons = options.ShowTabIcons;
                    UserQueriesToolbarImageList = options.UserQueriesToolbarImageList;
                }
            }
            else
                base.Assign(source);
        }
    }
}
