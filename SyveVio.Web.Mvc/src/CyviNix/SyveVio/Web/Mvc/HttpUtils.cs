using System.Web;
using System.Web.UI;

namespace CyviNix.SyveVio.Web.Mvc
{
    /// <summary>
    /// Values kept for the current request only (HttpContext.Items).
    /// </summary>
    public static class HttpUtils
    {
        public static T GetContextValue<T>(string key, T defaultValue)
        {
            HttpContext context = HttpContext.Current;
            if (context == null || !context.Items.Contains(key))
                return defaultValue;
            return (T)context.Items[key];
        }

        public static void SetContextValue<T>(string key, T value)
        {
            HttpContext.Current.Items[key] = value;
        }
    }

    /// <summary>
    /// The URL resolver the MVC helpers render with, set by MvcUrlResolutionService.Initialize.
    /// </summary>
    public static class MvcUtils
    {
        public static IUrlResolutionService MvcUrlResolutionService { get; set; }
    }
}
