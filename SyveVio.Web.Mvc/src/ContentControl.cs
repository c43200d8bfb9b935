/*
 * Renders a container's child content, treating whitespace-only literal children as no content.
 * When real content exists, RenderContents writes the children directly. Otherwise it renders them
 * into a buffer and writes a non-breaking space if the result is blank. In design mode, nothing is
 * rendered when an enclosing ASPxWebControl has a designer site whose type name lacks DummySite.
 * ID and Visible are kept out of designer serialization, a non-empty DesignerRegionAttribute is
 * emitted as an extra HTML attribute, and the IAttributeAccessor members hold no attributes.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.ComponentModel;
using System.Security.Permissions;
using System.ComponentModel.Design.Serialization;

public class ContentControl : ASPxInternalWebControl, IContentContainer, IAttributeAccessor
{
    private string designerRegionAttribute;

    public override string ID
    {
        get
        {
            return base.ID;
        }
        set
        {
            base.ID = value;
        }
    }

    public override bool Visible
    {
        get
        {
            return base.Visible;
        }
        set
        {
            base.Visible = value;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public string DesignerRegionAttribute
    {
        get { return designerRegionAttribute; }
        set { designerRegionAttribute = value; }
    }

    /// <summary>
    /// Returning false stops the designer from persisting ID into markup, following the
    /// ShouldSerialize naming pattern that serializers look up per property.
    /// </summary>
    protected bool ShouldSerializeID()
    {
        return false;
    }

    protected bool ShouldSerializeVisible()
    {
        return false;
    }

    /// <summary>
    /// Reports true as soon as a child is not a LiteralControl, or is a literal with text left
    /// after trimming spaces, newlines, carriage returns and tabs. For example, a lone literal
    /// "\r\n  " gives false.
    /// </summary>
    public override bool HasControls()
    {
        if (Controls == null || Controls.Count == 0)
            return false;

        foreach (Control control in this.Controls)
        {
            if (!(control is LiteralControl))
                return true;
            else
            {
                string text = ((LiteralControl)control).Text;
                if (!string.IsNullOrEmpty(text))
                    if (text.Trim(new char[] { ' ', '\n', '\r', '\t' }) != string.Empty)
                        return true;
            }
        }
        return false;
    }

    protected override void AddAttributesToRender(HtmlTextWriter writer)
    {
        base.AddAttributesToRender(writer);
        // Base attributes are added first, and the region attribute is added only when it is
        // non-empty.
        if (string.IsNullOrEmpty(DesignerRegionAttribute))
            return;
        writer.AddAttribute(GetDesignerRegionAttributeName(), DesignerRegionAttribute);
    }

    private string GetDesignerRegionAttributeName()
    {
        return DesignerRegion.DesignerRegionAttributeName;
    }


    protected void RenderContentsWithoutControls(HtmlTextWriter writer)
    {
        // Children are rendered into a buffer first so that blank output can be detected before
        // anything reaches the real writer.
        StringBuilder sb = new StringBuilder();
        using (StringWriter stringWriter = new StringWriter(sb))
        {
            using (HtmlTextWriter innerWriter = new HtmlTextWriter(stringWriter))
            {
                RenderChildren(innerWriter);
            }
        }
        string sbText = sb.ToString();
        // Whitespace-only output, such as "  \n", is replaced by the &nbsp; entity, so the element
        // is never written empty.
        if (string.IsNullOrEmpty(sbText.Trim()))
        {
            writer.Write("&nbsp;");
        }
        else
        {
            writer.Write(sbText);
        }
    }

    protected override void RenderContents(HtmlTextWriter writer)
    {
        // A null owner, an owner without a site, or an owner with a DummySite falls through to
        // normal rendering.
        if (this.DesignMode)
        {
            ASPxWebControl ownerControl = this.FindOwningControl();
            if ((ownerControl != null) && (ownerControl.Site != null) && !IsDummySite(ownerControl.Site))
                return;
        }

        if (HasControls())
        {
            RenderChildren(writer);
        }
        else
        {
           RenderContentsWithoutControls(writer);
        }
    }

    static bool IsDummySite(ISite site)
    {
        // Matching on a substring of the type name means any site type whose name contains
        // DummySite qualifies.
        return site.GetType().Name.IndexOf("DummySite") >= 0;
    }

    private ASPxWebControl FindOwningControl()
    {
        // Walks up the naming containers and returns the nearest ASPxWebControl, or null if none
        // is found.
        for (Control container = NamingContainer; container != null; container = container.NamingContainer)
        {
            ASPxWebControl webControl = container as ASPxWebControl;
            if (webControl != null)
                return webControl;
        }
        return null;
    }

    #region IAttributeAccessor Members
    /// <summary>
    /// Reads always return an empty string and writes are discarded, so attributes set through this
    /// interface are not kept.
    /// </summary>
    string IAttributeAccessor.GetAttribute(string key)
    {
        return string.Empty;
    }

    void IAttributeAccessor.SetAttribute(string key, string value)
    {
    }
    #endregion
}
