/*
 * Ties per-session server state to the session's lifetime. On the first request of a session that
 * has session state, it stores a marker object in the session and inserts a cache entry keyed by
 * the session ID, with a sliding expiration equal to the session timeout. Later requests read that
 * entry, and when it expires, the session's SessionStore data is disposed.
 */
using System;
using System.Data.Common;
using System.Web;
using System.Web.Caching;
using System.Web.SessionState;

namespace CyviNix.SyveVio.Web.Server
{
    public class HttpModule : IHttpModule
    {
        private static string SessionObjectKey = "CyviNix.SessionKey";

        private HttpApplication m_httpApplication;

        public void Init(HttpApplication context)
        {
            m_httpApplication = context;

            m_httpApplication.PreRequestHandlerExecute += OnPreRequestHandlerExecute;
        }

        public void Dispose() { }

        private void OnPreRequestHandlerExecute(object sender, EventArgs e)
        {
            if (HttpContext.Current == null || HttpContext.Current.Session == null)
                return;

            HttpSessionState session = HttpContext.Current.Session;

            Object sessionKeyObject = session[SessionObjectKey];
            if (sessionKeyObject != null)
            {
                // Reading the entry renews its sliding expiration while the session is in use.
                HttpContext.Current.Cache.Get(session.SessionID);
                return;
            }

            // apply new session to cache

            sessionKeyObject = new object();
            session[SessionObjectKey] = sessionKeyObject;

            // Session.Timeout is in minutes and fills the minutes slot, so a 20-minute timeout
            // gives a 20-minute sliding window.
            TimeSpan expiresIn = new TimeSpan(0, 0, session.Timeout, 0, 0);

            HttpContext.Current.Cache.Insert(
                session.SessionID,
                sessionKeyObject,
                null,
                DateTime.MaxValue, expiresIn,
                CacheItemPriority.NotRemovable,
                CacheItemRemovedCallbackMethod);
        }
        
        private void CacheItemRemovedCallbackMethod(string sessionID, object value, CacheItemRemovedReason reason)
        {
            // Only expiry disposes the store; removal for any other reason leaves it in place.
            if (reason != CacheItemRemovedReason.Expired)
                return;

            SessionStore.Dispose(sessionID);
        }
    }


}
