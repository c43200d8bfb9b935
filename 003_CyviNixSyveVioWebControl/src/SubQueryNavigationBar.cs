/*
 * Renders the empty container markup for a sub-query breadcrumb navigation bar, which client-side
 * script then fills. Its union-bar visibility is kept in the current session item and sent to the
 * client as an attribute only when the bar is hidden.
 */
namespace CyviNix.SyveVio.Web.Control
{
    using System;
    using CyviNix.SyveVio.Web.Server;
    using System.ComponentModel;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    [ToolboxData("<{0}:SubQueryNavigationBar runat=server />")]
    public class SubQueryNavigationBar : BaseControl
    {
        /// <summary>
        /// Defaults to visible, matching the DefaultValue attribute on UnionNavBarVisible.
        /// </summary>
        private bool unionNavBarVisible = true;

        /// <summary>
        /// Fixed id that does not depend on naming containers, so it renders the same on any page;
        /// two instances on one page would share it.
        /// </summary>
        public override string ClientID
        {
            get { return "qb-ui-canvas-navbar"; }
        }

        [
            Category("Appearance"),        
            Description("Determines visibility of the Union Sub-query Navigation Bar"),
            Bindable(true),
            DefaultValue(true)
        ]
        public bool UnionNavBarVisible
        {
            // The session item's value takes precedence; the field is used only when no item is
            // current.
            get { return SessionStore.Current != null ? SessionStore.Current.UnionNavBarVisible : unionNavBarVisible; }
            set
            {
                // The field keeps the value so the getter can fall back to it when no session
                // is current.
                unionNavBarVisible = value;
                if (SessionStore.Current != null) SessionStore.Current.UnionNavBarVisible = value;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // The attribute is written only for a hidden bar, as "False" from bool.ToString; a
            // visible bar emits no attribute.
            if (SessionStore.Current != null && !SessionStore.Current.UnionNavBarVisible)
                Attributes.Add("UnionNavBarVisible", SessionStore.Current.UnionNavBarVisible.ToString());

            base.OnPreRender(e);
        }

        /// <summary>
        /// Outside the designer it emits three divs in order: the minimize button, the breadcrumb
        /// container with its empty list, and the controls area.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter output)
        {
            base.RenderContents(output);

            if (!DesignMode)
            {
                using (var container = new PlaceHolder())
                {
                    var btnMinimized = new HtmlGenericControl("div");
                    btnMinimized.ID = "qb-ui-canvas-navbar-plus-button";
                    btnMinimized.InnerHtml = "";

                    var containerBreadCrumb = new HtmlGenericControl("div");
                    containerBreadCrumb.ID = "qb-ui-canvas-navbar-breadcrumb-container";
                    containerBreadCrumb.InnerHtml = "<ul class=\"xbreadcrumbs\" id=\"qb-ui-canvas-navbar-breadcrumbs\"></ul>";

                    var containerControls = new HtmlGenericControl("div");
                    containerControls.ID = "qb-ui-canvas-navbar-controls";
                    containerControls.InnerHtml = String.Empty;

                    container.Controls.Add(btnMinimized);
                    container.Controls.Add(containerBreadCrumb);
                    container.Controls.Add(containerControls);


                    container.RenderControl(output);
                }
            }
        }
    }

}
