/*
 * Specializes ResourceRegistrator for scripts. Each resource URL becomes an include-script tag
 * from RenderUtils, and standard registration puts that HTML into the page's ClientScript under
 * the resource key. The requested resource list can come from a request header.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;

public class ScriptResourceRegistrator : ResourceRegistrator
{
    #region Constructors
    public ScriptResourceRegistrator(string name)
		: base(name)
	{}
    #endregion

	#region Helpers
	protected override string GetResourceHtml(string resourceUrl)
	{
        // A null or empty URL produces no tag.
        if (string.IsNullOrEmpty(resourceUrl))
            return string.Empty;

        return RenderUtils.GetIncludeScriptHtml(resourceUrl);
	}

    protected override void PerformStandardRegistration(Page page, ResourceData resource)
	{
		if (page == null) return;

		page.ClientScript.RegisterClientScriptBlock(typeof(Page), resource.Key, GetResourcesHtml(page, new List<ResourceData> { resource }));
	}

    protected override string GetResourcesListByRequest(HttpRequest request)
    {
        string resourcesList = null;

        // The header is read only when the render mode is not Ordinary, and if the header is
        // absent the base lookup is used.
        if (MvcUtils.RenderMode != ResourcesRenderMode.Ordinary)
            resourcesList = request.Headers[ResourceTypeClientName];

        return resourcesList ?? base.GetResourcesListByRequest(request);
    }
	#endregion
}
