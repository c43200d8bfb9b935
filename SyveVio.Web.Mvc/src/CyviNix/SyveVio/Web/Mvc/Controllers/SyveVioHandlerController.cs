using System.Web.Mvc;
using CyviNix.SyveVio.Web.Server.Handlers;

namespace CyviNix.SyveVio.Web.Mvc.Controllers
{
    /// <summary>
    /// The controller of the route made by <see cref="Routing.GetRoute()"/>: hands each request to the Exchange handler.
    /// </summary>
    public class SyveVioHandlerController : Controller
    {
        public void Index()
        {
            new Exchange().ProcessRequest(System.Web.HttpContext.Current);
        }
    }
}
