/*
 * Renders a web control's child controls as a content region. Children that yield only whitespace
 * produce a non-breaking space instead. In design mode it renders nothing when an enclosing
 * ASPxWebControl has a real site. It also emits a designer region attribute when one is set.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.IO;
using System.Security.Permissions;
using System.Text;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public class ContentControl : ASPxInternalWebControl, IContentContainer, IAttributeAccessor
{
    #region Properties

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

    [
        EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
    ]
    public string DesignerRegionAttribute
    {
        get { return designerRegionAttribute; }
        set { designerRegionAttribute = value; }
    }
    #endregion

    #region InternalMethods

    /// <summary>
    /// Returning false here and in ShouldSerializeVisible tells the designer not to persist ID and
    /// Visible in markup.
    /// </summary>
    protected bool ShouldSerializeID()
    {
        return false;
    }
    protected bool ShouldSerializeVisible()
    {
        return false;
    }
    #endregion

    #region Methods

    /// <summary>
    /// Returns true at the first child that is not a LiteralControl, or at a literal with text left
    /// after trimming space, newline, carriage return and tab. For example, a lone literal "\r\n  "
    /// counts as no controls, so RenderContents takes the placeholder path.
    /// </summary>
    public override bool HasControls()
    {
        if(Controls == null || Controls.Count == 0)
            return false;
        foreach(Control control in Controls)
        {
            LiteralControl literal = control as LiteralControl;
            if(literal == null)
                return true;
            string text = literal.Text;
            if(!string.IsNullOrEmpty(text))
            {
                if(text.Trim(new char[] { ' ', '\n', '\r', '\t' }) != string.Empty)
                    return true;
            }
        }
        return false;
    }
    protected override void AddAttributesToRender(HtmlTextWriter writer)
    {
        base.AddAttributesToRender(writer);
        // The attribute is written only when a region value has been assigned.
        if(string.IsNullOrEmpty(DesignerRegionAttribute))
            return;
        writer.AddAttribute(GetDesignerRegionAttributeName(), DesignerRegionAttribute);
    }

    string GetDesignerRegionAttributeName()
    {
        return DesignerRegion.DesignerRegionAttributeName;
    }
    /// <summary>
    /// Children are rendered into a buffer first so their output can be checked. Empty or
    /// whitespace-only output becomes "&amp;nbsp;", which keeps the element from rendering empty.
    /// </summary>
    protected void RenderContentsWithoutControls(HtmlTextWriter writer)
    {
        StringBuilder contentText = new StringBuilder();
        using(StringWriter contentWriter = new StringWriter(contentText))
        {
            using(HtmlTextWriter textWriter = new HtmlTextWriter(contentWriter))
            {
                RenderChildren(textWriter);
            }
        }
        string content = contentText.ToString();
        if (string.IsNullOrEmpty(content.Trim()))
            writer.Write("&nbsp;");
        else
            writer.Write(content);
    }
    protected override void RenderContents(HtmlTextWriter writer)
    {
        if (DesignMode)
        {
            ASPxWebControl owner = FindOwningControl();
            // A sited owner whose site is not a dummy makes this control skip its contents.
            if (owner != null)
            {
                ISite ownerSite = owner.Site;
                if (ownerSite != null && !IsDummySite(ownerSite))
                    return;
            }
        }
        if (HasControls())
        {
            RenderChildren(writer);
        }
        else {
            RenderContentsWithoutControls(writer);
        }
    }

    /// <summary>
    /// A site counts as a dummy when its type name contains "DummySite".
    /// </summary>
    static bool IsDummySite(ISite site)
    {
        return site.GetType().Name.IndexOf("DummySite") >= 0;
    }
    /// <summary>
    /// Walks up the naming container chain from this control and returns the nearest
    /// ASPxWebControl, or null if none is found.
    /// </summary>
    ASPxWebControl FindOwningControl()
    {
        Control parent = NamingContainer;
        while (parent != null)
        {
            ASPxWebControl owner = parent as ASPxWebControl;
            if (owner != null)
                return owner;
            parent = parent.NamingContainer;
        }
        return null;
    }
    #region IAttributeAccessor Members

    /// <summary>
    /// Attributes are never stored: reads always return an empty string, and SetAttribute discards
    /// its value.
    /// </summary>
    string IAttributeAccessor.GetAttribute(string key)
    {
        return string.Empty;
    }
    void IAttributeAccessor.SetAttribute(string key, string value) { }

    #endregion

    private string designerRegionAttribute;
    #endregion
}
