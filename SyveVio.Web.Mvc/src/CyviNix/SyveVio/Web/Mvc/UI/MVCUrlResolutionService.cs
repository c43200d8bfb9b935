/*
 * Adapts MVC's UrlHelper.Content to IUrlResolutionService, turning app-relative paths such as
 * "~/Scripts/a.js" into paths under the application root.
 */
using System.Web.Mvc;
using System.Web.UI;
using CyviNix.SyveVio.Web.Server;

namespace CyviNix.SyveVio.Web.Mvc.UI
{
	public class MvcUrlResolutionService: IUrlResolutionService
	{
		private UrlHelper urlHelper;

		public MvcUrlResolutionService(UrlHelper urlHelper)
		{
			this.urlHelper = urlHelper;
		}

		public static void Initialize()
		{
			// A service is built only while none is registered; later calls keep the existing one
			// and the request context it was built from.
			if (MvcUtils.MvcUrlResolutionService != null)
				return;

			MvcUtils.MvcUrlResolutionService = new MvcUrlResolutionService(new UrlHelper(Utils.GetRequestContext()));
		}

		#region IUrlResolutionService Members

		public string ResolveClientUrl(string relativeUrl)
		{
			return this.urlHelper.Content(relativeUrl);
		}

		#endregion
	}
}
