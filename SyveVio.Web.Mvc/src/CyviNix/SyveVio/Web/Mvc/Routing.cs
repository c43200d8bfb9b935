/*
 * Builds the MVC route for the handler endpoint from a site-relative path. As a side effect it
 * switches the session store into MVC mode and records the resolved handler path. Every match
 * defaults to the Index action of the SyveVioHandler controller, looked up in the Controllers
 * namespace.
 */
using System;
using System.Web.Mvc;
using System.Web.Routing;
using CyviNix.SyveVio.Web.Server;

namespace CyviNix.SyveVio.Web.Mvc
{
    public class Routing
    {
        public static RouteBase GetRoute()
        {
            return GetRoute("/");
        }

        /// <summary>
        /// Route URLs may not start with "/" or "~", so the input is normalized. For example, "/"
        /// becomes "SyveVioHandler" and "~/qb/" becomes "qb/SyveVioHandler".
        /// </summary>
        public static RouteBase GetRoute(string url)
        {
            // The trailing slash is removed first, so appending the handler name yields exactly
            // one separator.
            if (url.EndsWith("/"))
            {
                url = url.Substring(0, url.Length - 1);
            }

            var handlerName = "SyveVioHandler";
            // The handler name is appended only if it appears nowhere in the url. For example,
            // "qb/SyveVioHandler/" ends as "qb/SyveVioHandler".
            if (!url.Contains(handlerName))
            {
                url = url + "/" + handlerName;
            }

            if (url.StartsWith("/"))
            {
                url = url.Substring(1);
            }

            // This check runs after the leading "/" is stripped, so "/~/x" becomes
            // "x/SyveVioHandler".
            if (url.StartsWith("~/"))
            {
                url = url.Substring(2);
            }

            // This is static state that is overwritten on every call, so the last route built
            // decides the stored handler path.
            SessionStore.MVCMode = true;
            SessionStore.HandlerPath = CyviNix.SyveVio.Web.Mvc.Utils.ResolveUrl("~/") + url;

            Route route = new Route(url, new MvcRouteHandler())
            {
                Defaults = new RouteValueDictionary(),
                Constraints = new RouteValueDictionary(),
                DataTokens = new RouteValueDictionary()
            };
            route.Defaults.Add("controller", "SyveVioHandler");
            route.Defaults.Add("action", "Index");
            route.DataTokens.Add("namespaces", new string[] { "CyviNix.SyveVio.Web.Mvc.Controllers" });
            return route;
        }
    }
}
