/*
 * Emits stylesheet link tags for the query builder UI. Render creates default settings and lets
 * the caller's action adjust them. RenderRelease then resolves the base path and appends one tag
 * per file. The library theme is written only when LoadJQuery is true, which is the default, while
 * the user theme file is always written.
 */
using System;
using System.Text;
using System.Web.Mvc;

namespace CyviNix.SyveVio.Web.Mvc.UI
{
    public class CSSSettings
    {
        public string Path { get; set; }

        public bool LoadJQuery
        {
            get { return this._loadJQuery; }
            set { this._loadJQuery = value; }
        }
        /// <summary>
        /// Defaults to true, so the jQuery UI theme is included unless the caller turns it off.
        /// </summary>
        public bool _loadJQuery = true;
    }

    public class CSSRenderHelper
    {
        static string[] libFiles = new[] {
			"themes/jquery-ui.css"
		};

        static string[] usrFiles = new[] {
            "qb-theme.css"
		};

        /// <summary>
        /// Used whenever the configured Path is null or empty.
        /// </summary>
        private static string defaultPath = "~/css/";

        public static MvcHtmlString Render(Action<CSSSettings> settingsAction, string versionString)
        {
            CSSSettings settings = new CSSSettings();
            settingsAction.Invoke(settings);

            StringBuilder html = new StringBuilder();

            RenderRelease(html, versionString, settings);

            return MvcHtmlString.Create(html.ToString());
        }

        static void RenderRelease(StringBuilder html, string versionString, CSSSettings settings)
        {
            string path = defaultPath;
            if (!string.IsNullOrEmpty(settings.Path))
            {
                path = settings.Path;
            }

            try
            {
                // If resolving throws, the unresolved path is used as is.
                path = CyviNix.SyveVio.Web.Mvc.Utils.ResolveUrl(path);
            }
            catch (Exception)
            {
            }

            if (settings.LoadJQuery)
            {
                foreach (string srcPattern in libFiles)
                {
                    // The path is concatenated directly, so a custom Path needs a trailing "/".
                    // For example, "~/css/" plus "themes/jquery-ui.css" gives
                    // "~/css/themes/jquery-ui.css" before resolution.
                    html.AppendLine(AddStylesheetTag(path + srcPattern));
                }
            }

            foreach (string srcPattern in usrFiles)
            {
                // string.Format substitutes versionString only at {0}-style placeholders. The
                // listed name has none, so it comes out unchanged.
                html.AppendLine(AddStylesheetTag(path + string.Format(srcPattern, versionString)));
            }
        }

        static string AddStylesheetTag(string src)
        {
            // Each tag carries its own "\n", and AppendLine adds another line break after it.
            return new TagBuilder("link")
            {
                Attributes = { 
                    { "type", "text/css" },
                    { "rel", "stylesheet" },
                    { "href", src }
                }
            }.ToString(TagRenderMode.SelfClosing) + "\n";
        }
    }
}
