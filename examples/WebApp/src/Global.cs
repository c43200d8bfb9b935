using System;
using System.Configuration;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using CyviNix.SyveVio;
using CyviNix.SyveVio.Web.Server;
using MySql.Data.MySqlClient;

namespace WebApp
{
    /// <summary>
    /// The application class named by Global.asax: the MVC route of the example view, and each session's
    /// query builder set up with a syntax provider and the offline metadata shipped in metadata.xml, or with
    /// the live metadata of the MySQL database named by the MySqlConnectionString setting.
    /// </summary>
    public class Global : HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            // the handler's requests (SyveVioHandler.axd in any folder) are not MVC actions
            RouteTable.Routes.IgnoreRoute("{*axd}", new { axd = @".*\.axd(/.*)?" });
            RouteTable.Routes.MapRoute("Default", "mvc/{action}", new { controller = "Home", action = "Index" });
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            SessionStore.Current.Init += InitQueryBuilder;
        }

        private static void InitQueryBuilder(object sender, EventArgs e)
        {
            QueryBuilder queryBuilder = ((SessionStoreItem)sender).QueryBuilder;
            string connectionString = ConfigurationManager.AppSettings["MySqlConnectionString"];
            if (string.IsNullOrEmpty(connectionString))
            {
                queryBuilder.SyntaxProvider = new GenericSyntaxProvider();
                queryBuilder.OfflineMode = true;
                queryBuilder.MetadataContainer.ImportFromXML(HttpRuntime.AppDomainAppPath + "metadata.xml");
            }
            else
            {
                // live metadata of a MySQL/MariaDB database
                queryBuilder.SyntaxProvider = new MySQLSyntaxProvider();
                queryBuilder.MetadataProvider = new MySQLMetadataProvider { Connection = new MySqlConnection(connectionString) };
            }
        }
    }

    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
