using System;
using System.Web.Mvc;
using CyviNix.SyveVio.Web.Server;

namespace CyviNix.SyveVio.Web.Mvc.UI
{
    /// <summary>
    /// Renders the paged object tree. The caller's delegate fills the settings in the constructor;
    /// the session-backed settings go straight to the session store.
    /// </summary>
    public class ObjectTreeExtension
    {
        private readonly ObjectTreeSettings settings = new ObjectTreeSettings();

        public ObjectTreeExtension(Action<ObjectTreeSettings> method)
        {
            // Session-backed setters write straight through, so the delegate changes the session
            // even if GetHtml is never called.
            method.Invoke(settings);
        }

        public MvcHtmlString GetHtml()
        {
            // Only ShowFields is copied to the session; ShowDescriptons changes nothing but the
            // CSS class.
            if (SessionStore.Current != null)
                SessionStore.Current.ShowFields = settings.ShowFields;

            var treeDiv = new TagBuilder("div");
            treeDiv.Attributes.Add("class", "qb-ui-tree-view ui-widget disable-selection");
            if (settings.ShowFields)
                treeDiv.Attributes["class"] += " showFields";
            if (settings.ShowDescriptons)
                treeDiv.Attributes["class"] += " showDescriptons";
            // The three paging numbers are read back from the session, or are 6, 18 and 3 when
            // there is none.
            treeDiv.Attributes.Add("VisiblePaginationLinksCount", settings.VisiblePaginationLinksCount.ToString());
            treeDiv.Attributes.Add("ItemsPerPage", settings.ItemsPerPage.ToString());
            treeDiv.Attributes.Add("PreloadedPagesCount", settings.PreloadedPagesCount.ToString());
            treeDiv.InnerHtml = @"<div id=""qb-ui-tree-items""><ul><li><div class=""node-expandable"">&nbsp;</div><span class=""tree-node loading"">" +
                (SessionStore.Current != null ? SessionStore.Current.Localizer.Strings.Loading : "Loading...") + "</span></li></ul></div>";

            var div = new TagBuilder("div");
            div.Attributes.Add("id", "qb-ui-tree");
            div.Attributes.Add("class", "block-flat");
            // The overlay follows the tree inside the outer block-flat div.
            div.InnerHtml = treeDiv.ToString() + "<div class='qb-ui-overlay'></div>";
            return MvcHtmlString.Create(div + "\n");
        }
    }
}
