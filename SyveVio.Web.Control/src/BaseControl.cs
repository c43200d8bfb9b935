using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Reflection;
using System.ComponentModel;

namespace CyviNix.SyveVio.Web.Control
{
    /// <summary>
    /// Base control for SyveVio.Web.Control
    /// </summary>
    public abstract class BaseControl : WebControl
    {
        /// <summary>
        /// Gets or sets the direction of the text in current control.
        /// </summary>
        /// <value>
        /// The direction of the text:
        /// <dl>
        /// <dt>Not set</dt><dd>text direction is not set explicitly</dd>
        /// <dt>Left to right</dt><dd>text is rendered from left to right</dd>
        /// <dt>Right to left</dt><dd>text is rendered from right to left</dd>
        /// </dl>
        /// </value>
        [DefaultValue(ContentDirection.NotSet),Category("Layout")]
        public virtual ContentDirection Direction {
            get {
                // Until the control style has been created, NotSet is returned without reading
                // ViewState.
                if (ControlStyleCreated) {
                    PanelStyle style = ControlStyle as PanelStyle;
                    if(style != null)
                    {
                        return style.Direction;
                    }
                    object savedDirection = ViewState["Direction"];
                    if (savedDirection != null) {
                        return (ContentDirection)savedDirection;
                    }
                }
                return ContentDirection.NotSet;
            }
            set {
                // Reading ControlStyle here creates the style if needed. Only a PanelStyle holds
                // the direction; any other style type sends the value to ViewState.
                PanelStyle style = ControlStyle as PanelStyle;
                if(style != null)
                {
                    style.Direction = value;
                } else
                {
                    ViewState["Direction"] = value;
                }
            }
        }
        
        static string version;

        /// <summary>
        /// Gets the version of the instance.
        /// </summary>
        /// <value>The version.</value>
        [Bindable(true), Category("Appearance")]

        public static string Version {
            get {
                // The version is computed once and cached in a static field shared by all
                // instances.
                if (string.IsNullOrEmpty(version))
                {
                    Version assemblyVersion = Assembly.GetAssembly(typeof(BaseControl)).GetName().Version;
                    version = String.Format("{0}.{1}.{2}", assemblyVersion.Major, assemblyVersion.Minor, assemblyVersion.Build);
                }
                return version;
            }
        }
        public static string VersionString
        {
            get
            {
                // Dots become underscores, so "4.5.123" gives "4_5_123".
                return Version.Replace(".", "_");
            }
        }
        /// <summary>
        /// Raises the <see cref="E:System.Web.UI.Control.Init"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> object that contains the event data.</param>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            this.Verify();
            
        }
        protected override HtmlTextWriterTag TagKey
        {
            // The control renders its outer element as a div.
            get { return HtmlTextWriterTag.Div; }
        }
        /// <summary>
        /// Raises the <see cref="E:System.Web.UI.Control.PreRender"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> object that contains the event data.</param>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            this.Verify();
        }

        protected override void RenderContents(HtmlTextWriter output)
        {
            this.Verify();
            using (PlaceHolder holder = new PlaceHolder())
            {
                
                // The placeholder has no children, so this writes nothing inside the div.
                holder.RenderControl(output);
            }
        } 
        internal bool IsDesignMode
        {
            get { return IsControlDesignerHosted(this); }
        }
        /// <summary>
        /// Parent is typed as Control, so the recursion continues in the Control overload below.
        /// </summary>
        internal bool IsControlDesignerHosted(WebControl ctrl)
        {
            if (ctrl == null)
            {
                return false;
            }
            else if (ctrl.Site == null)
            {
                // A control without a site does not end the search; its parent is checked instead.
                return IsControlDesignerHosted(ctrl.Parent);
            }

            // The result is true if this control or any ancestor is sited in design mode. It is
            // false once the top of the tree is passed.
            return ctrl.Site.DesignMode || IsControlDesignerHosted(ctrl.Parent);
        }
        internal bool IsControlDesignerHosted(System.Web.UI.Control ctrl)
        {
            if (ctrl == null)
            {
                return false;
            }
            else if (ctrl.Site == null)
            {
                return IsControlDesignerHosted(ctrl.Parent);
            }

            return ctrl.Site.DesignMode || IsControlDesignerHosted(ctrl.Parent);
        }
        internal void Verify()
        {
        }
    }
}
