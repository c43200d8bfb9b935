/*
 * Renders the queued CSS resources either as link tags or as style @import rules, depending on a
 * per-call flag that GetResourceHtml reads while the base class builds the markup. Both
 * flag-taking entry points set the flag, produce their output, and reset it to false in a finally
 * block, so the instance returns to link tags after every call, even when an exception is thrown.
 * RenderResourcesInHeaderControl inserts the queued resources into the page header as a literal
 * control and then empties the queue.
 */
using System.Web.UI;
using CyviNix.SyveVio.Web.Server;

public class CssResourceRegistrator : ResourceRegistrator
{
    /// <summary>
    /// Read only by GetResourceHtml. It is true only inside the two calls that set it, and both
    /// reset it to false afterwards.
    /// </summary>
    private bool renderAsStyleImports;

    public CssResourceRegistrator(string name)
        : base(name)
    {
    }

    /// <summary>
    /// This method renders resources. Use this method instead of RenderResources() to set the renderAsStyleImports.
    /// </summary>
    /// <param name="page">Current Page</param>
    /// <param name="writer">HtmlTextWriter for rendering</param>
    /// <param name="renderAsStyleImports">Whether resources are rendered as style @import rules instead of link tags</param>
    public void RenderResources(Page page, HtmlTextWriter writer, bool renderAsStyleImports)
    {
        this.renderAsStyleImports = renderAsStyleImports;
        try
        {
            // Calls the base overload, which ends up in GetResourceHtml while the flag is still
            // set.
            this.RenderResources(page, writer);
        }
        finally
        {
            this.renderAsStyleImports = false;
        }
    }

    public string GetResourcesDesignHtml(Page page, bool renderAsStyleImports)
    {
        string result = string.Empty;
        this.renderAsStyleImports = renderAsStyleImports;
        try
        {
            // With an empty queue the result stays string.Empty and nothing is cleared.
            if (this.ResourcesForRender.Count > 0)
            {
                result = this.GetResourcesHtml(page, this.ResourcesForRender);
                // Clearing after the markup is built means a second call returns an empty string
                // until new resources are queued.
                this.ResourcesForRender.Clear();
            }
        }
        finally
        {
            this.renderAsStyleImports = false;
        }
        return result;
    }

    protected override string GetResourceHtml(string resourceUrl)
    {
        // A null or empty URL produces no markup instead of a tag with an empty reference.
        if (string.IsNullOrEmpty(resourceUrl))
        {
            return string.Empty;
        }

        if (this.renderAsStyleImports)
        {
            return RenderUtils.GetStyleImportHtml(resourceUrl);
        }

        return RenderUtils.GetLinkHtml(resourceUrl);
    }

    public void RenderResourcesInHeaderControl(Page page)
    {
        if (base.ResourcesForRender.Count > 0)
        {
            LiteralControl control = RenderUtils.CreateLiteralControl(GetResourcesHtml(page, ResourcesForRender));
            // The first compatibility meta control found sets the insertion point.
            Control insertAfter = page.Header.FindControl("IECompatibilityMeta") ?? page.Header.FindControl("IE8CompatibilityMeta");
            // For example, a meta control at index 2 gives index 3, so the styles follow it. With
            // neither control present the styles become the header's first child.
            int index = insertAfter != null ? page.Header.Controls.IndexOf(insertAfter) + 1 : 0;
            page.Header.Controls.AddAt(index, control);
            ResourcesForRender.Clear();
        }
    }
}
