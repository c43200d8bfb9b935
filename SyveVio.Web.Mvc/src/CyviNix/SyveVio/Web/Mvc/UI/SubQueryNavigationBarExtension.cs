/*
 * Renders the container for the sub-query and union navigation bars. The extension's constructor
 * runs the caller's action on its own settings object, and GetHtml then builds one div. That div
 * carries the visibility flag as an attribute and holds two collapsible panels whose titles come
 * from the session's localizer, followed by an overlay div. Both the visibility getter and the
 * panel titles read Server.SessionStore.Current without a null check, so rendering requires a
 * current session.
 */
using System.ComponentModel;
using System.Web.Mvc;
namespace CyviNix.SyveVio.Web.Mvc.UI
{
    public class SubQueryNavigationBarSettings
    {
        /// <summary>
        /// The getter reads the session's value, not the backing field. The setter always stores
        /// the value in the field but passes it to the session only when one exists.
        /// </summary>
        [Description("Determines visibility of the Union Sub-query Navigation Bar")]
        [Category("Appearance")]
        [DefaultValue(true), Bindable(true)]
        public bool UnionNavBarVisible
        {
            get { return Server.SessionStore.Current.UnionNavBarVisible; }
            set
            {
                unionNavBarVisible = value;

                if (Server.SessionStore.Current != null)
                    Server.SessionStore.Current.UnionNavBarVisible = value;
            }
        }
        private bool unionNavBarVisible = true;
    }

    public class SubQueryNavigationBarExtension
    {
        /// <summary>
        /// Each extension instance gets its own settings object, and the constructor's action
        /// configures it before any rendering.
        /// </summary>
        SubQueryNavigationBarSettings settings = new SubQueryNavigationBarSettings();

        public SubQueryNavigationBarExtension(System.Action<SubQueryNavigationBarSettings> method)
        {
            method.Invoke(settings);
        }

        public MvcHtmlString GetHtml()
        {
            return Render();
        }

        private MvcHtmlString Render()
        {
            TagBuilder builder = new TagBuilder("div");
            builder.Attributes.Add("id", @"qb-ui-canvas-navbar");
            // bool.ToString writes the attribute as "True" or "False".
            builder.Attributes.Add("UnionNavBarVisible", settings.UnionNavBarVisible.ToString());
            builder.Attributes.Add("class", "block-flat");

            // The Subqueries and Unions titles are inserted as they come from the localizer. The
            // breadcrumb list and the controls div are emitted empty.
            builder.InnerHtml = @"
                    <div id=""qb-ui-canvas-navbar-subquery-panel"" class=""ui-widget ui-widget-content ui-corner-all"">
	                    <div class=""ui-dialog-titlebar ui-widget-header ui-corner-all""><span class=""ui-dialog-title collapsible-trigger""><span class=""ui-icon ui-icon-triangle-1-s""></span>" + Server.SessionStore.Current.Localizer.Strings.Subqueries + @"</span></div>
                        <div class=""collapsible-block collapsible-state-expanded"">
	                        <div id=""qb-ui-canvas-navbar-breadcrumb-container"">
		                        <ul class=""xbreadcrumbs"" id=""qb-ui-canvas-navbar-breadcrumbs""></ul>
	                        </div>
                        </div>
                    </div>
                    <div id=""qb-ui-canvas-navbar-union-panel"" class=""ui-widget ui-widget-content ui-corner-all"">
	                    <div class=""ui-dialog-titlebar ui-widget-header ui-corner-all collapsible-trigger""><span class=""ui-dialog-title"">" + Server.SessionStore.Current.Localizer.Strings.Unions + @"</span></div>
                        <div class=""collapsible-block collapsible-state-expanded"">
    	                    <div id=""qb-ui-canvas-navbar-controls""></div>
                        </div>
                    </div>";
            // InnerHtml is a string, so appending the MvcHtmlString adds its markup through
            // ToString.
            builder.InnerHtml += GetOverlay();

            // A newline is appended after the closing tag of the outer div.
            return MvcHtmlString.Create(builder.ToString() + "\n");
        }

        private MvcHtmlString GetOverlay()
        {            
            return new MvcHtmlString(@"<div class='qb-ui-overlay'></div>");
        }

    }
}
