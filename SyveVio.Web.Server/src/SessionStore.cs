/*
 * Keeps one process-wide dictionary of SessionStoreItem objects, keyed by the ASP.NET session ID,
 * or by that ID plus a tick suffix in multiple-queries mode. Current resolves the key from
 * HttpContext.Items or the session and creates an item on first use. Creating an item writes its
 * key back to Items, so later lookups in the same request reuse it. DeleteCurrent disposes and
 * removes every item whose key starts with a session ID, and BindSession wires this to session
 * end. HandlerPath resolves the handler URL lazily from web.config.
 */
using System;
using System.Web;

namespace CyviNix.SyveVio.Web.Server
{
  /// <summary>
  /// Stores the SessionStoreItem objects
  /// </summary>
  public static class SessionStore
  {
    public static event EventHandler InitHand;
    
    /// <summary>
    /// Serialises the session start and end handlers; the lookup methods lock on Store instead.
    /// </summary>
    internal static object LockObject = new object();
    /// <summary>
    /// Keys are session IDs, or a session ID plus "_" and ticks; read through Store, which
    /// recreates the dictionary if it is null.
    /// </summary>
    internal static System.Collections.Generic.Dictionary<string, SessionStoreItem> store =
      new System.Collections.Generic.Dictionary<string, SessionStoreItem>();


    /// <summary>
    /// When true, HandlerPath skips the web.config lookup and uses the assigned value or the
    /// default path.
    /// </summary>
    public static bool MVCMode = false;
    public static string handlerPath = "";

    private static string defaultHandlerPath = "/SyveVioHandler.axd";

    /// <summary>
    /// Enables or disables support for multiple query builders in one user session
    /// Default value is False
    /// </summary>
    public static bool MultipleQueriesPerSession { get; set; }

    /// <summary>
    ///  Enables or disables http-compression
    /// Default value is True
    /// </summary>
    public static bool HttpCompressionEnabled { get; set; }

    /// <summary>
    /// Runs once per AppDomain. Missing keys become empty strings, so multiple queries default to
    /// off (only "true", in any case, turns them on) and compression defaults to on (only "false"
    /// turns it off).
    /// </summary>
    static SessionStore()
    {
      var appSettings = System.Configuration.ConfigurationManager.AppSettings;

      string multipleQueriesPerSession = appSettings["MultipleQueriesPerSession"] ?? "";
      string httpCompressionEnabled = appSettings["HttpCompressionEnabled"] ?? "";
      MultipleQueriesPerSession = multipleQueriesPerSession.ToLower() == "true";
      HttpCompressionEnabled = httpCompressionEnabled.ToLower() != "false";
    }

    public static string HandlerPath
    {
      get
      {
        // The lookup runs only while handlerPath is empty, and its result is stored, so later
        // reads reuse it.
        if (!MVCMode && String.IsNullOrEmpty(handlerPath))
        {
          handlerPath = GetHandlerPathFromWebConfig();
        }

        if (string.IsNullOrEmpty(handlerPath))
        {
          handlerPath = defaultHandlerPath;
        }

        return handlerPath;
      }
      set
      {
        handlerPath = value;
      }
    }

    private static string GetHandlerPathFromWebConfig()
    {
      string applicationPath = string.Empty;

      if (System.Web.HttpContext.Current != null)
      {
        applicationPath = System.Web.HttpContext.Current.Request.ApplicationPath;
      }

      // With no current request there is no application path, so "~/" is opened instead.
      if (string.IsNullOrEmpty(applicationPath))
      {
        applicationPath = "~/";
      }

      System.Configuration.Configuration configuration;
      // Tries the application's configuration and then the site root; if both throw, configuration
      // stays null and the default path is returned.
      try
      {
        configuration = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration(applicationPath);
      }
      catch (Exception)
      {
        try
        {
          configuration = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("/");
        }
        catch (Exception)
        {
          configuration = null;
        }
      }

      if (configuration != null)
      {
        var httpHandlers = (System.Web.Configuration.HttpHandlersSection)configuration.GetSection("system.web/httpHandlers");
        if (httpHandlers != null)
        {
          // From the classic httpHandlers section, the first handler whose type contains the
          // Exchange handler name wins.
          foreach (System.Web.Configuration.HttpHandlerAction handler in httpHandlers.Handlers)
          {
            if (handler.Type != null && handler.Type.Contains("CyviNix.SyveVio.Web.Server.Handlers.Exchange"))
            {
              return handler.Path;
            }
          }
        }

        try
        {
          // Next the raw system.webServer XML is searched; any exception here is logged and the
          // default path is returned.
          var webServerSectionRaw = configuration.Sections["system.webServer"].SectionInformation.GetRawXml();

          // Group 1 takes a path attribute that comes before the type attribute in the same tag:
          // path="q.axd" verb="*" type="CyviNix...Exchange" yields "q.axd". No match gives an
          // empty group, which falls through.
          var pathMatch = System.Text.RegularExpressions.Regex.Match(webServerSectionRaw, "path=\"([^\"]+)\"[^<>]* type=\"CyviNix.SyveVio.Web.Server.Handlers.Exchange");
          var pathInWebSrv = pathMatch.Groups[1].Value;
          if (!string.IsNullOrEmpty(pathInWebSrv))
          {
            return pathInWebSrv;
          }
        }
        catch (Exception ex)
        {
          Logger.Error("GetHandlerPathFromWebConfig exception", ex);
        }
      }

      return defaultHandlerPath;
    }
    
    internal static System.Collections.Generic.Dictionary<string, SessionStoreItem> Store
    {
      get
      {
        // The lock (Store) statements rely on this getter never returning null.
        if (store == null)
        {
          store = new System.Collections.Generic.Dictionary<string, SessionStoreItem>();
        }
        return store;
      }
    }

    /// <summary>
    /// Returns the instance of SessionStoreItem for current session
    /// </summary>
    public static SessionStoreItem Current
    {
      get
      {
        lock (Store)
        {
          // A key already stored in Items wins, so one request keeps one item. Without it,
          // multiple-queries mode would make a new key, and a new item, on each read. GetSession
          // throws when there is no context or session.
          string sessionId = GetSessionIdFromContext() ?? GetSessionId(MultipleQueriesPerSession);
          if (sessionId == null)
            return null;

          return (Store.ContainsKey(sessionId)) ? Store[sessionId] : CreateSessionStoreItem(sessionId);
        }
      }
    }

    public static SessionStoreItem GetCurrent(string sessionId)
    {
      SessionStoreItem current;
      lock (Store)
      {
        current = Store.ContainsKey(sessionId) ? Store[sessionId] : null;
      }
      return current;
    }
    
    private static string GetSessionIdFromContext()
    {
      if (HttpContext.Current == null)
        return null;

      object sessionIdObj = HttpContext.Current.Items["SessionID"];

      return (sessionIdObj != null) ? sessionIdObj.ToString() : null;
    }

    private static string GetSessionId(bool multiple)
    {
         // For example "abc" becomes "abc_" followed by the current tick count, so each call
         // yields a different key.
         return multiple ? string.Format("{0}_{1}", GetSession().SessionID, DateTime.Now.Ticks) : GetSession().SessionID;
    }

    /// <summary>
    /// Throws ApplicationException instead of returning null when there is no HttpContext or
    /// session state.
    /// </summary>
    internal static System.Web.SessionState.HttpSessionState GetSession()
    {
      System.Web.HttpContext context = HttpContext.Current;
      if (context == null)
        throw new ApplicationException("HttpContext is null");

      if (context.Session == null) 
        throw new ApplicationException("HttpSession is null, make sure what HttpSession is enabled in your ASP.NET application");

      return context.Session;
    }

    public static bool Locked { get; set; }

    /// <summary>
    /// Removes the current instance of SessionStoreItem from storage
    /// </summary>
    public static void DeleteCurrent()
    {
      // Passes the bare session ID, so the prefix match also removes its tick-suffixed items.
      DeleteCurrent(GetSession().SessionID);
    }
    
    public static void DeleteCurrent(string sessionId)
    {
      if (String.IsNullOrEmpty(sessionId))
        return;
      
      lock (Store)
      {
      // The scan restarts after each removal because a Dictionary cannot change while its keys are
      // enumerated. It ends once no key starts with sessionId: "abc" removes "abc" and "abc_123".
      while (true)
      {
        string currentSessionItemKey = string.Empty;
        
        foreach (string key in Store.Keys)
        {
          if (key.IndexOf(sessionId, StringComparison.Ordinal) == 0)
          {
            currentSessionItemKey = key;
            break;
          }
        }
        
        if (string.IsNullOrEmpty(currentSessionItemKey))
          return;
        
        SessionStoreItem sessionItem = Store[currentSessionItemKey];       
        if (sessionItem != null)
        {
          // An item that is already disposing is not disposed again, but its key is still removed
          // below.
          if (!sessionItem.IsDisposing)
          {
            // A failing Dispose is logged, so the key is still removed and the loop moves on.
            try
            {
              sessionItem.Dispose();
            }
            catch (Exception ex)
            {
              Logger.Error("DeleteCurrent", ex);
            }

          }
        }

        try
        {
          Store.Remove(currentSessionItemKey);
        }
        catch (Exception ex)
        {
          Logger.Error("DeleteCurrent", ex);
        }
      }
      }
    }

    private static SessionStoreItem CreateSessionStoreItem(string key)
    {
      // The item is built outside the lock and then stored by key, replacing any item already
      // there. Calls from Current, which already holds this lock, do not deadlock because Monitor
      // locks are reentrant.
      SessionStoreItem result = new SessionStoreItem(key, HttpContext.Current);
      Log.Debug("SessionStoreItem - CreateSessionStoreItem " + key);
      lock (Store)
      {
        Store[key] = result;
      }

      // Records the key in Items so later Current calls in this request find this item.
      SetSessionID(key);
      
      return result;
    }

    public static void Dispose(string sessionId)
    {
      SessionStore.DeleteCurrent(sessionId);
    }

    public static void Init(string sessionId)
    {
      // The check and the creation share one lock, so concurrent calls for the same ID create a
      // single item.
      lock (Store)
      if (!Store.ContainsKey(sessionId))
      {
        SessionStore.CreateSessionStoreItem(sessionId);
      }
    }

    public static void SetSessionID(string sessionId)
    {
      if (String.IsNullOrEmpty(sessionId))
        return;

      // Writes only when the stored key differs; unlike GetSessionIdFromContext, this needs a
      // current HttpContext.
      if (HttpContext.Current.Items["SessionID"] as string != sessionId)
      {
        HttpContext.Current.Items["SessionID"] = sessionId;
      }
    }

    public static void BindSession(HttpApplication app)
    {
      // If no module named Session of this type is registered, no handlers are attached.
      var sessionStateModule = app.Modules["Session"] as System.Web.SessionState.SessionStateModule;

      if (sessionStateModule == null)
        return;
      sessionStateModule.Start += new EventHandler(OnSessionStart);
      sessionStateModule.End += new EventHandler(OnSessionEnd);
    }

    /// <summary>
    /// Takes LockObject first; DeleteCurrent then takes the Store lock and removes every item for
    /// the session's ID.
    /// </summary>
    public static void OnSessionEnd(object sender, EventArgs e)
    {
      lock (LockObject)
      {
        Log.Debug("SessionStoreItem - onSessionEnd");
        SessionStore.DeleteCurrent();
      }
    }

    private static void OnSessionStart(object sender, EventArgs e)
    {
      lock (LockObject)
      {
        Log.Debug("onSessionStart");
      }
    }
    
    public static void OnInitHand(object sender, EventArgs e)
    {
      if (InitHand != null)
        InitHand(sender, e);
    }
   }
}
