/*
 * Hooks the SyveVio1 entry points onto MVC's HtmlHelper. Each call saves the view's helper in the
 * per-request context, makes sure a URL resolution service exists, and returns a shared factory
 * instance. HtmlHelper and ViewContext then let other code reach that view's helper later in the
 * same request.
 */
using System.Web.Mvc;
using CyviNix.SyveVio.Web.Server;
using HttpContext = System.Web.HttpContext;
using HttpCookie = System.Web.HttpCookie;

namespace CyviNix.SyveVio.Web.Mvc.UI
{
	public static class HtmlHelperExtension
	{
		private const string HtmlHelperKey = "AQBHtmlHelper";

		internal static HtmlHelper HtmlHelper
		{
			get
			{
				// The helper is kept in per-request context, so it is null until a view calls
				// SyveVio1 during that request.
				return HttpUtils.GetContextValue<HtmlHelper>(HtmlHelperKey, null);		
			}
		}

		internal static ViewContext ViewContext
		{
			get
			{
				if (HtmlHelper == null)
					return null;

				return HtmlHelper.ViewContext;
			}
		}

		public static ExtensionsFactory<ModelType> SyveVio1<ModelType>(this HtmlHelper<ModelType> helper)
		{
			Prepare(helper);

			return ExtensionsFactory<ModelType>.InstanceInternal;
		}

		public static ExtensionsFactory SyveVio1(this HtmlHelper helper)
		{
			Prepare(helper);

			return ExtensionsFactory.InstanceInternal;
		}

		private static void Prepare(this HtmlHelper helper)
		{
			// Each call replaces any helper stored earlier in this request.
			HttpUtils.SetContextValue<HtmlHelper>(HtmlHelperKey, helper);
			MvcUrlResolutionService.Initialize();
		}
	}
}
