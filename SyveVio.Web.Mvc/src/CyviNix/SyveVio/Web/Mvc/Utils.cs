/*
 * Helpers for rendering outside a normal view pipeline: URL resolution, choosing the output writer
 * and building HTML writers and request contexts from the current HttpContext. Writer prefers the
 * view context that HtmlHelperExtension holds and otherwise uses the raw response output.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.UI;
using System.Web.WebPages;
using CyviNix.SyveVio.Web.Mvc.UI;

namespace CyviNix.SyveVio.Web.Mvc
{
    public static class Utils
    {
        #region Resolve Url
        /// <summary>
        /// Application-relative paths such as "~/js/" go straight to ToAbsolute. Any other path is
        /// combined with the directory of the current Web Pages template, so a current page context
        /// is required. For example, "js/" in "~/Views/Home/Index.cshtml" becomes
        /// "~/Views/Home/js/" before it is made absolute.
        /// </summary>
        public static string ResolveUrl(string relativeUrl)
        {
            if (System.Web.VirtualPathUtility.IsAppRelative(relativeUrl))
                return System.Web.VirtualPathUtility.ToAbsolute(relativeUrl);

            string virtualPath = WebPageContext.Current.Page.TemplateInfo.VirtualPath;
            string path = VirtualPathUtility.GetDirectory(virtualPath);
            return System.Web.VirtualPathUtility.ToAbsolute(System.Web.VirtualPathUtility.Combine(path, relativeUrl));
        }
        #endregion

        public static TextWriter Writer
        {
            get
            {
                return HtmlHelperExtension.ViewContext == null ? HttpContext.Current.Response.Output : HtmlHelperExtension.ViewContext.Writer;
            }
        }
        /// <summary>
        /// The delegate writes directly to its writer, and the empty result means the calling
        /// expression adds nothing of its own.
        /// </summary>
        public static MvcHtmlString GetInnerWriterOutput(System.Action renderDelegate)
        {
            renderDelegate();
            return MvcHtmlString.Create(string.Empty);
        }

        public static HtmlTextWriter CreateHtmlTextWriter()
        {
            return CreateHtmlTextWriter(Writer);
        }

        public static HtmlTextWriter CreateHtmlTextWriter(TextWriter writer)
        {
            // The request's browser capabilities decide which HtmlTextWriter type wraps the
            // writer.
            return HttpContext.Current.Request.Browser.CreateHtmlTextWriter(writer);
        }
        
        public static RequestContext GetRequestContext()
        {
            // The route data is empty, so no route values are available from this context.
            return new RequestContext(new HttpContextWrapper(HttpContext.Current), new RouteData());
        }
    }

}
