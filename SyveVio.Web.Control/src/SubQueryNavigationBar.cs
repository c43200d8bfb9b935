using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Configuration;
using System.Web.UI.HtmlControls;
using CyviNix.SyveVio.Web.Server;

namespace CyviNix.SyveVio.Web.Control
{
	/// <summary>
	/// The <b>Sub-query navigation bar</b> control.
	/// </summary>
	[ToolboxData("<{0}:SubQueryNavigationBar runat=server />")]
	public class SubQueryNavigationBar : BaseControl
	{
        /// <summary>
        /// Fixed id used by the client module, so a second instance on a page would render a
        /// duplicate id.
        /// </summary>
        public override string ClientID
        {
            get { return "qb-ui-canvas-navbar"; }
        }

        bool unionNavBarVisible = true;

        [Bindable(true)]
        [DefaultValue(true)]
        [Category("Appearance")]
        [Description("Determines visibility of the Union Sub-query Navigation Bar")]
		public bool UnionNavBarVisible
		{
			// Without a session the getter falls back to the unionNavBarVisible field, which
			// keeps the last value set (true by default).
			get { 
                return SessionStore.Current == null ? unionNavBarVisible : SessionStore.Current.UnionNavBarVisible; 
            }
			set 
			{ 
                unionNavBarVisible = value; 
                if (SessionStore.Current != null)
                {
                    SessionStore.Current.UnionNavBarVisible = value;
                }
			}
		}

        /// <summary>
        /// Raises the PreRender event for Control.
        /// </summary>
        /// <param name="e">The event data</param>
        protected override void OnPreRender(EventArgs e)
        {
            // When the bar is hidden the attribute is left out entirely rather than written as
            // "False". If no session store exists the getter returns the field's value and the
            // attribute is written from the getter.
            if (UnionNavBarVisible)
            {
                this.Attributes.Add("UnionNavBarVisible", UnionNavBarVisible.ToString());
            }

            this.Attributes.Add("class", "block-flat");
		    
            // The attributes are added before the base call so they are present when the base
            // pre-render runs.
            base.OnPreRender(e);
        }

		protected override void RenderContents(HtmlTextWriter output)
		{
            base.RenderContents(output);

		    // Skipped at design time or with no session, because the markup needs the session
		    // store's localizer.
		    if (this.DesignMode || SessionStore.Current == null) return;

		    // Localized titles are concatenated without HTML encoding, and the ids inside are
		    // expected by the client navbar script.
		    string html = @"
                    <div id=""qb-ui-canvas-navbar-subquery-panel"" class=""ui-widget ui-widget-content ui-corner-all"">
	                    <div class=""ui-dialog-titlebar ui-widget-header ui-corner-all""><span class=""ui-dialog-title collapsible-trigger""><span class=""ui-icon ui-icon-triangle-1-s""></span>" + SessionStore.Current.Localizer.Strings.Subqueries + @"</span></div>
                        <div class=""collapsible-block collapsible-state-expanded"">
	                        <div id=""qb-ui-canvas-navbar-breadcrumb-container"">
		                        <ul class=""xbreadcrumbs"" id=""qb-ui-canvas-navbar-breadcrumbs""></ul>
	                        </div>
                        </div>
                    </div>
                    <div id=""qb-ui-canvas-navbar-union-panel"" class=""ui-widget ui-widget-content ui-corner-all"">
	                    <div class=""ui-dialog-titlebar ui-widget-header ui-corner-all collapsible-trigger""><span class=""ui-dialog-title"">" + SessionStore.Current.Localizer.Strings.Unions + @"</span></div>
                        <div class=""collapsible-block collapsible-state-expanded"">
    	                    <div id=""qb-ui-canvas-navbar-controls""></div>
                        </div>
                    </div>";

		    html += GetOverlay();

            output.Write(html);
		}

        private string GetOverlay()
        {
            return "<div class='qb-ui-overlay'></div>";
        }
    }
}
