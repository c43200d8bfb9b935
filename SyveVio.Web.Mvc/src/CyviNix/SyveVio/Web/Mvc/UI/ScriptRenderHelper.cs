/*
 * Builds the script tags a page needs for its client code. Render lets the caller fill a
 * ScriptSettings and chooses debug or release output through UseDebug. It then always appends one
 * more tag, for the language resource served by the session store's handler. UseDebug returns
 * false, so Render takes the release path, which emits src tags under a resolved folder. The debug
 * path instead copies the contents of local server files into the output.
 */
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.WebPages;
namespace CyviNix.SyveVio.Web.Mvc.UI
{
    /// <summary>
    /// Path replaces the release script folder when set, and LoadJQuery defaults to true through
    /// its backing field.
    /// </summary>
    public class ScriptSettings
    {
        public string Path { get; set; }
        public bool LoadJQuery { get { return _loadJQuery; } set { _loadJQuery = value; } }
        public bool _loadJQuery = true;
    }

    public class ScriptRenderHelper
    {
        #region Fields

        static string[] debugFiles = new string[] { @"\inc_script_lib_no_jQuery.aspx", @"\inc_script.aspx" };
        static string[] libFiles = new string[] { @"jquery.js", @"jquery-ui.js" };
        static string[] usrFiles = new string[] { @"usr_v{0}.js" };
        static string defaultPath = @"/js/release/";
        #endregion
        #region Methods
        /// <summary>
        /// settingsAction is invoked directly, so it must not be null. The mode-specific tags come
        /// first and the language tag last. For example, HandlerPath "h.axd" with session "abc"
        /// gives the src "h.axd?action=resource&amp;type=lng&amp;sessionId=abc".
        /// </summary>
        public static MvcHtmlString Render(System.Action<ScriptSettings> settingsAction, string versionString)
        {
            ScriptSettings settings = new ScriptSettings();
            settingsAction.Invoke(settings);

            var html = new StringBuilder();

            if (UseDebug())
                RenderDebug(html, versionString, settings);
            else
                RenderRelease(html, versionString, settings);

            // The sessionId parameter is added only when the store allows several queries per
            // session and a current session exists; otherwise the suffix is empty.
            string sessionId = Server.SessionStore.MultipleQueriesPerSession && Server.SessionStore.Current != null ? "&sessionId=" + Server.SessionStore.Current.SessionID : string.Empty;
            html.Append(AddScriptTag(Server.SessionStore.HandlerPath + "?action=resource&type=lng" + sessionId));

            return MvcHtmlString.Create(html.ToString());
        }

        /// <summary>
        /// If ResolveUrl throws, for example when there is no current Web Pages context, the
        /// unresolved path is kept and rendering goes on. jQuery tags are written before the usr
        /// file. With versionString "3", the default folder gives "/js/release/jquery.js",
        /// "/js/release/jquery-ui.js" and "/js/release/usr_v3.js".
        /// </summary>
        private static void RenderRelease(StringBuilder html, string versionString, ScriptSettings settings)
        {
            string path = defaultPath;
            if (!string.IsNullOrEmpty(settings.Path))
                path = settings.Path;
            try
            {
                path = Utils.ResolveUrl(path);
            }
            catch (System.Exception)
            {
            }
            if (settings.LoadJQuery)
                foreach (string src in libFiles)
                    html.Append(AddScriptTag(path + src));

            foreach (string src in usrFiles)
                html.Append(AddScriptTag(path + string.Format(src, versionString)));
        }

        /// <summary>
        /// The two debug files are read line by line through the current page's MapPath, and their
        /// text is appended inline without separators. The path is never resolved or overridden
        /// here. Any exception stops the loop, and whatever was already appended stays in html.
        /// </summary>
        private static void RenderDebug(StringBuilder html, string versionString, ScriptSettings settings)
        {
            try
            {
                string path = defaultPath;

                if (settings.LoadJQuery)
                    foreach (string src in libFiles)
                        html.Append(AddScriptTag(path + src));

                foreach (string debugFile in debugFiles)
                    foreach (var row in System.IO.File.ReadAllLines(WebPageContext.Current.Page.Server.MapPath(debugFile)))
                        html.Append(row);
            }
            catch (System.Exception)
            {
            }
        }

        private static bool UseDebug()
        {
            return false;
        }

        /// <summary>
        /// TagBuilder.ToString renders a full opening and closing script element, and a newline
        /// follows each tag.
        /// </summary>
        private static string AddScriptTag(string src)
        {
            var scriptTag = new TagBuilder("script");
            scriptTag.Attributes.Add("type", "text/javascript");
            scriptTag.Attributes.Add("src", src);
            return scriptTag.ToString() + "\n";
        }
        #endregion
    }
}
