/*
 * Keeps one SessionStoreItem per logical session in a static dictionary shared by all requests,
 * and resolves the current one from the HTTP context. Current reads the key from the request's
 * Items. If that is empty, it builds a ticks-suffixed key when MultipleQueriesPerSession is on, or
 * otherwise uses the ASP.NET session ID, then creates the item on first access. DeleteCurrent
 * disposes and removes every entry whose key starts with a session ID, which also reaches the
 * suffixed keys. BindSession hooks the session module so entries are cleared when a session ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using CyviNix.SyveVio.Web.Server.Handlers;
using CyviNix.SyveVio.Web.Server.Models;

namespace CyviNix.SyveVio.Web.Server
{
    public static partial class SessionStore
    {
        /// <summary>
        /// Keyed by session ID, or by session ID plus "_" and ticks when several queries share a
        /// session; access is guarded by locking Store itself.
        /// </summary>
        internal static Dictionary<string, SessionStoreItem> store = new Dictionary<string, SessionStoreItem>();
        internal static object LockObject = new object();

        internal static Dictionary<string, SessionStoreItem> Store
        {

            get
            {
                // Recreates the dictionary if the field was set to null, so callers never see
                // null.
                return store ?? (store = new Dictionary<string, SessionStoreItem>());
            }
        }

        public static SessionStoreItem Current
        {
            // Returns null outside a request. Items is per-request, so a key set by SetSessionID
            // earlier in the same request takes precedence over any other source.
            get
            {
                if (HttpContext.Current == null)
                {
                    return null;
                }
                string sessionID = string.Empty;
                lock (HttpContext.Current.Items)
                {
                    // first try get sessionID from Context.Items (it's threadsafe)
                    var id = HttpContext.Current.Items["SessionID"];
                    if (id != null)
                    {
                        sessionID = id.ToString();
                    }

                    if (string.IsNullOrEmpty(sessionID))
                    {
                        // is multithread? the try use logical sessionID
                        if (MultipleQueriesPerSession)
                        {
                            // The generated key is written back to Items so later reads of Current
                            // in this request return the same item instead of generating another
                            // key.
                            lock (HttpContext.Current)
                            {
                                sessionID = GentrateSessionID();
                                SetSessionID(sessionID);
                            }
                        }
                        else
                        {
                            sessionID = HttpContext.Current.Session.SessionID;
                        }
                    }

                }
                // Lookup and creation happen under one lock, so two requests with the same key
                // cannot both create an item.
                lock (Store)
                {
                    if (!Store.ContainsKey(sessionID))
                    {
                        lock (Store)
                        {
                            CreateSessionStoreItem(sessionID);
                        }
                    }

                    return Store[sessionID];
                }
            }
        }

        public static bool MultipleQueriesPerSession
        {
            // Stored in the ASP.NET session; false when there is no context or session, or when
            // the flag was never set.
            get
            {
                if (HttpContext.Current == null || HttpContext.Current.Session == null)
                {
                    return false;
                }

                if (HttpContext.Current.Session["MultipleQueriesPerSession"] == null)
                {
                    return false;
                }

                return (bool)HttpContext.Current.Session["MultipleQueriesPerSession"];
            }
            set
            {
                if (HttpContext.Current == null)
                {
                    return;
                }
                HttpContext.Current.Session["MultipleQueriesPerSession"] = value;
            }
        }

        public static bool DisableSessionKeeper { get; set; }
        public static bool Locked { get; set; }

        private static string GentrateSessionID()
        {
            // Example: session ID "s1" and a ticks value of 42 give "s1_42"; the shared "s1"
            // prefix is what DeleteCurrent matches on.
            if (MultipleQueriesPerSession)
            {
                return string.Format("{0}_{1}", HttpContext.Current.Session.SessionID, DateTime.Now.Ticks);
            }
            return HttpContext.Current.Session.SessionID;
        }

        public static void DeleteCurrent()
        {
            // Passes the plain ASP.NET session ID, so prefix matching also removes every
            // ticks-suffixed entry of that session.
            if (HttpContext.Current != null && HttpContext.Current.Session != null)
            {
                DeleteCurrent(HttpContext.Current.Session.SessionID);
            }
        }

        public static void DeleteCurrent(string sessionID)
        {
            if (string.IsNullOrEmpty(sessionID))
            {
                return;
            }
            // Each pass scans a snapshot of the keys, takes the first one starting with sessionID
            // under ordinal comparison, disposes and removes it, then rescans until no key
            // matches.
            lock (Store)
            while (true)
            {
                var sessionKey = string.Empty;

                foreach (var key in Store.Keys.ToArray())
                {
                    if (key.IndexOf(sessionID, StringComparison.Ordinal) == 0)
                    {
                        sessionKey = key;
                        break;
                    }
                }

                if (string.IsNullOrEmpty(sessionKey))
                {
                    return;
                }

                var storeItem = Store[sessionKey];
                if (storeItem != null)
                {
                    // A state already disposing is not disposed again, but its key is still
                    // removed below.
                    if (!storeItem.IsDisposing)
                    {
                        // Exceptions from Dispose are swallowed, so the entry is still removed and
                        // the loop moves on.
                        try
                        {
                            storeItem.Dispose();
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }

                try
                {
                    Store.Remove(sessionKey);
                }
                catch (Exception ex)
                {

                }
            }
        }

        private static void CreateSessionStoreItem(string key)
        {
            SessionStore.Log.Debug("SessionStoreItem - CreateSessionStoreItem " + key);
            // Binds the new item to the current HttpContext; Current calls this while holding the
            // Store lock.
            Store[key] = new SessionStoreItem(key, HttpContext.Current);
        }

        public static void Dispose(string sessionID)
        {
            DeleteCurrent(sessionID);
        }

        internal static void Init(string sessionID)
        {
            // Creates the entry for sessionID if it is absent; an existing entry is left
            // untouched.
            if (!Store.ContainsKey(sessionID))
            {
                CreateSessionStoreItem(sessionID);
            }

            var store = Store[sessionID];
        }

        public static void SetSessionID(string sessionID)
        {
            if (string.IsNullOrEmpty(sessionID))
            {
                return;
            }

            // Writes only when the value differs; null or empty IDs return early, so an existing
            // key is never cleared.
            if ((HttpContext.Current.Items["SessionID"] as string) != sessionID)
            {
                HttpContext.Current.Items["SessionID"] = sessionID;
            }
        }
        public static bool BindSession(HttpApplication app)
        {
            try
            {
                // If no module named "Session" exists or it is not a SessionStateModule, ssmodule
                // is null, the subscription throws and false is returned.
                var ssmodule = app.Modules["Session"] as System.Web.SessionState.SessionStateModule;

                // re-hook Session-Start to our own handler:
                ssmodule.Start += new EventHandler(SessionStore.onSessionStart);
                // and also the session end handler:
                ssmodule.End += new EventHandler(SessionStore.onSessionEnd);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        public static void onSessionEnd(Object sender, EventArgs e)
        {

            // Serialized with onSessionStart through LockObject; removes the ending session's
            // entries through DeleteCurrent.
            lock (LockObject)
            {
                SessionStore.Log.Debug("SessionStoreItem - onSessionEnd");
                SessionStore.DeleteCurrent();
            }
        }

        private static void onSessionStart(Object sender, EventArgs e)
        {

            lock (LockObject)
            {
                SessionStore.Log.Debug("onSessionStart");
            }
        }
    }
}
