/*
 * Renders the object tree view's static shell: a filter box, a placeholder item showing loading
 * text, a hidden container for filtered items, and an overlay. Settings come from the caller's
 * action. Render copies ShowFields and AutoExpandSingleNode into the current session, while the
 * sort type, sort order and expand level are written to the session by their setters at once. The
 * showFields and showDescriptons classes and the DefaultExpandLevel attribute pass options to
 * client-side script.
 */
using System;
using System.ComponentModel;
using System.Web.Mvc;
using CyviNix.SyveVio.Web.Server;

namespace CyviNix.SyveVio.Web.Mvc.UI
{
    public class ObjectTreeViewExtension
    {
        private readonly ObjectTreeViewSettings settings = new ObjectTreeViewSettings();
        public ObjectTreeViewExtension(Action<ObjectTreeViewSettings> method)
        {
            method.Invoke(settings);
        }

        public MvcHtmlString GetHtml()
        {
            return Render();
        }

        private MvcHtmlString Render()
        {
            // The copy happens at render time, so changes made to the settings after GetHtml do
            // not reach the session. Without a session the values are not stored anywhere.
            if (SessionStore.Current != null)
            {
                SessionStore.Current.ShowFields = settings.ShowFields;
                SessionStore.Current.AutoExpandSingleNode = settings.AutoExpandSingleNode;
            }
            var div = new TagBuilder("div");
            div.Attributes.Add("id", "qb-ui-tree-view");
            div.Attributes.Add("class", "block-flat");

            var treeViewDiv = new TagBuilder("div");
            treeViewDiv.Attributes.Add("class", "qb-ui-tree-view ui-widget disable-selection");
            if (settings.ShowFields)
            {
                // Appending through the indexer keeps the base classes. With both flags set the
                // result is "qb-ui-tree-view ui-widget disable-selection showFields
                // showDescriptons".
                treeViewDiv.Attributes["class"] += " showFields";
            }
            if (settings.ShowDescriptons)
            {
                treeViewDiv.Attributes["class"] += " showDescriptons";
            }
            // The getter reads the session at render time, so the attribute is "1" when there is
            // no session.
            treeViewDiv.Attributes.Add("DefaultExpandLevel", settings.DefaultExpandLevel.ToString());

            // Only the loading text varies. It comes from the session's localizer, or is the
            // literal "Loading..." when there is no session, and InnerHtml inserts it without
            // encoding.
            treeViewDiv.InnerHtml = @"<div id=""qb-ui-tree-item-filter-block"" class=""qb-ui-tree-item-filter-block"">
									<table class=""format-table""><tr>
										<td width=""1%""><div class=""icon-filter""></div></td>
										<td width=""98%""><input id=""qb-ui-tree-item-filter-input"" autocomplete=""off""></td>
										<td width=""1%""><div id=""qb-ui-tree-item-filter-clear"" class=""icon-cross""></div></td>
									</tr></table>
								</div>
                                <div class=""qb-ui-tree-item-block disable-selection"">					
									<div id=""qb-ui-tree-items""><ul><li class=""" + " " + @"""><div class=""node-expandable"">&nbsp;</div><span class=""tree-node loading"">" + (SessionStore.Current != null ? SessionStore.Current.Localizer.Strings.Loading : "Loading...") + @"</span></li></ul></div>
									<div id=""qb-ui-tree-filtered-items"" class=""qb-hidden""></div>
								</div>";
            // This assignment replaces any earlier content, and the overlay is then appended after
            // the tree view div.
            div.InnerHtml = treeViewDiv.ToString();
            div.InnerHtml += GetOverlay();
            return MvcHtmlString.Create(div + "\n");
        }

        private MvcHtmlString GetOverlay()
        {
            return new MvcHtmlString("<div class='qb-ui-overlay'></div>");
        }
    }

    public class ObjectTreeViewSettings
    {
        private bool _showFields = false;
        private bool _showDescriptons = false;
        /// <summary>
        /// AutoExpandSingleNode defaults to true, unlike the two display flags.
        /// </summary>
        private bool _autoExpandSingleNode = true;

        /// <summary>
        /// ShowFields drives both a CSS class on the tree view and a session value that Render
        /// copies.
        /// </summary>
        public bool ShowFields
        {
            get { return _showFields; }
            set { _showFields = value; }
        }

        public bool AutoExpandSingleNode
        {
            get { return _autoExpandSingleNode; }
            set { _autoExpandSingleNode = value; }
        }

        public bool ShowDescriptons
        {
            get { return _showDescriptons; }
            set { _showDescriptons = value; }
        }

        /// <summary>
        /// Sorting, sort order and expand level have no backing field and live only in the session.
        /// Without a session their setters are ignored and their getters return TypeName,
        /// Asc and 1.
        /// </summary>
        public ObjectsSortingType SortingType
        {
            get { return SessionStore.Current != null ? SessionStore.Current.MetadataItemsSortingType : ObjectsSortingType.TypeName; }
            set
            {
                if (SessionStore.Current != null)
                    SessionStore.Current.MetadataItemsSortingType = value;
            }
        }

        public SQLOrderByOrders SortOrder
        {
            get { return SessionStore.Current != null ? SessionStore.Current.MetadataItemsSortOrder : SQLOrderByOrders.Asc; }
            set
            {
                if (SessionStore.Current != null)
                    SessionStore.Current.MetadataItemsSortOrder = value;
            }
        }

        /// <summary>
        /// The value is kept in the session rather than in this object, so every settings instance
        /// sharing a session sees the same level.
        /// </summary>
        [Description("Level of tree nodes auto-expanding. Default is 1. Use -1 to expand all nodes.")]
        public int DefaultExpandLevel
        {
            get { return SessionStore.Current != null ? SessionStore.Current.DefaultExpandLevel : 1; }
            set
            {
                if (SessionStore.Current != null)
                    SessionStore.Current.DefaultExpandLevel = value;
            }
        }
    }
}
