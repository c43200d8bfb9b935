using System;
using System.Data.Common;
using System.Threading;
using System.Windows.Forms;
using System.Xml.XPath;
using CyviNix.SyveVio;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using QStructure = CyviNix.SyveVio.Web.Server.Models.QueryStructureDto;

namespace CyviNix.SyveVio.Web.Server
{
    public class HttpModule : System.Web.IHttpModule
    {
        private System.Web.HttpApplication m_HttpApplication;

        /// <summary>
        /// One key shared by all sessions; its presence in a session marks that the expiry watcher
        /// is already registered.
        /// </summary>
        private static string SessionObjectKey = "CyviNix.SessionKey";

        // HttpModule detects the end of the user's session and disposes the stores
        // connected to that session (each store being associated with it by the session identifier).
        // Web.config example:
        // <httpModules>
        //     <add name="HttpModule" type="CyviNix.SyveVio.Web.Server.HttpModule, SyveVio.Web.Server"/>
        // </httpModules>

        public void Init(System.Web.HttpApplication context)
        {
            this.m_HttpApplication = context;
            this.m_HttpApplication.PreRequestHandlerExecute += new EventHandler(this.OnPreRequestHandlerExecute);
        }

        public void Dispose()
        {
        }

        private void OnPreRequestHandlerExecute(object sender, EventArgs e)
        {
            if (System.Web.HttpContext.Current == null)
            {
                return;
            }

            System.Web.SessionState.HttpSessionState session = System.Web.HttpContext.Current.Session;

            if (session == null) // should never happen, but to be safe
            {
                return;
            }

            // Setup runs once per session; later requests leave the existing cache entry alone.
            string key = (string)session[HttpModule.SessionObjectKey];

            if (key != null)
            {
                object cachedObject = System.Web.HttpContext.Current.Cache.Get(session.SessionID);
                return;
            }

            // set key to session
            key = HttpModule.SessionObjectKey;
            session[HttpModule.SessionObjectKey] = key;

            // add session object to cache only to be able to listen for session-end-timeout
            System.Web.HttpContext.Current.Cache.Insert(session.SessionID, key, null // no cache dependency
                                                        , System.Web.Caching.Cache.NoAbsoluteExpiration // no absolute expiration
                                                        , TimeSpan.FromMinutes(session.Timeout) // expire when session expires
                                                        , System.Web.Caching.CacheItemPriority.NotRemovable // prevent removal when memory is low
                                                        , new System.Web.Caching.CacheItemRemovedCallback(this.CacheItemRemovedCallbackMethod)); // assign callback method
        }

        private void CacheItemRemovedCallbackMethod(String sessionId, Object value, System.Web.Caching.CacheItemRemovedReason reason)
        {
            // Only a real timeout frees the stores; removal for any other reason leaves them
            // untouched.
            if (reason != System.Web.Caching.CacheItemRemovedReason.Expired)
            {
                return;
            }

            SessionStore.Dispose(sessionId);
        }
    }
}
