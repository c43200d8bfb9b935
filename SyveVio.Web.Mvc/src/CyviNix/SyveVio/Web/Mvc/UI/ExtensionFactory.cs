/*
 * Builds what views need to place the query builder. It derives a version string from the assembly
 * and passes it to the script and stylesheet render helpers, and it creates one extension object
 * per widget from an optional settings delegate. GetHtml emits a single div whose attributes carry
 * the current session id, handler path and flags read from Settings, so settings must be assigned
 * before GetHtml is called.
 */
#region

using System;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using CyviNix.SyveVio.Web.Server;

#endregion

namespace CyviNix.SyveVio.Web.Mvc.UI
{
    public class ExtensionFactory
    {
        #region Members

        /// <summary>
        /// Each factory starts with its own settings instance; the setter can swap it, and Render
        /// reads whichever instance is current when it runs.
        /// </summary>
        private SyveVioSettings _settings = new SyveVioSettings();

        private static string version = String.Empty;

        #endregion

        #region Constructors

        public ExtensionFactory(HtmlHelper html)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The dotted version with underscores, e.g. "2.5.1" becomes "2_5_1"; this form is what the
        /// script and CSS helpers receive.
        /// </summary>
        internal static string VersionString
        {
            get { return Version.Replace(".", "_"); }
        }

        public static string Version
        {
            get
            {
                if (String.IsNullOrEmpty(version))
                {
                    lock (version)
                    {
                        var assemblyVersion = Assembly.GetAssembly(typeof(ExtensionFactory)).GetName().Version;
                        version = String.Format("{0}.{1}.{2}", assemblyVersion.Major, assemblyVersion.Minor, assemblyVersion.Build);
                    }
                }

                return version;
            }
        }

        public SyveVioSettings Settings
        {
            get { return _settings; }
            set { _settings = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The parameterless overloads here and below pass an empty delegate, leaving the settings
        /// object as the helper or extension builds it.
        /// </summary>
        public MvcHtmlString GetScripts()
        {
            return GetScripts(settings => { });
        }

        public MvcHtmlString GetScripts(Action<ScriptSettings> settings)
        {
            return ScriptRenderHelper.Render(settings, VersionString);
        }

		public MvcHtmlString GetCSS()
        {
			return GetCSS(settings => { });
        }

		public MvcHtmlString GetCSS(Action<CSSSettings> settings)
        {
			return CSSRenderHelper.Render(settings, VersionString);
        }

        #endregion

		public ObjectTreeExtension ObjectTree()
		{
			return ObjectTree(settings => { });
		}

		public ObjectTreeExtension ObjectTree(Action<ObjectTreeSettings> method)
		{
			return new ObjectTreeExtension(method);
		}

		public ObjectTreeViewExtension ObjectTreeView()
		{
			return ObjectTreeView(settings => { });
		}

		public ObjectTreeViewExtension ObjectTreeView(Action<ObjectTreeViewSettings> method)
		{
			return new ObjectTreeViewExtension(method);
		}

		public SubQueryNavigationBarExtension SubQueryNavigationBar()
		{
			return SubQueryNavigationBar(settings => { });
		}

		public SubQueryNavigationBarExtension SubQueryNavigationBar(Action<SubQueryNavigationBarSettings> method)
		{
			return new SubQueryNavigationBarExtension(method);
		}

        /// <summary>
        /// Returns an empty string, so writing the factory itself into a view emits nothing.
        /// </summary>
        public override string ToString()
        {
            return String.Empty;
        }

		public CanvasExtension Canvas()
		{
			return Canvas(settings => { });
		}

		public CanvasExtension Canvas(Action<CanvasSettings> method)
		{
			return new CanvasExtension(method);
		}

		public CriteriaBuilderExtension CriteriaBuilder()
		{
			return CriteriaBuilder(settings => { });
		}

		public CriteriaBuilderExtension CriteriaBuilder(Action<CriteriaBuilderSettings> method)
		{
			return new CriteriaBuilderExtension(method);
		}

		public StatusBarExtension StatusBar()
		{
			return StatusBar(settings => { });
		}

		public StatusBarExtension StatusBar(Action<StatusBarSettings> method)
		{
			return new StatusBarExtension(method);
		}

		public SqlEditorExtension SqlEditor()
		{
			return SqlEditor(settings => { });
		}

		public SqlEditorExtension SqlEditor(Action<SqlEditorSettings> method)
		{
			return new SqlEditorExtension(method);
		}

		public GridExtension Grid()
		{
			return Grid(settings => { });
		}

		public GridExtension Grid(Action<GridSettings> method)
		{
			return  new GridExtension(method);
		}

        public MvcHtmlString GetHtml()
        {
            return Render();
        }

        private MvcHtmlString Render()
        {
            var nestedQueryBuilderDiv = new TagBuilder("div");

            nestedQueryBuilderDiv.Attributes["trial"] = "true";
            nestedQueryBuilderDiv.AddCssClass("QueryBuilderControl");

            // With no current session item the div carries only the trial flag and CSS class; the
            // attributes below, including the EnableUserFields getter, need SessionStore.Current,
            // so this return must come first.
            if (SessionStore.Current == null)
                return MvcHtmlString.Create(nestedQueryBuilderDiv + "\n");

            nestedQueryBuilderDiv.Attributes.Add("SessionID", SessionStore.Current.SessionID);
            nestedQueryBuilderDiv.Attributes.Add("HandlersPath", SessionStore.HandlerPath);

            // bool.ToString gives "True" or "False"; lowering turns these into "true" or "false".
            nestedQueryBuilderDiv.Attributes.Add("DisablePageReload", _settings.DisablePageReload.ToString().ToLower());
			nestedQueryBuilderDiv.Attributes.Add("EnableUserFields", _settings.EnableUserFields.ToString().ToLower());

            // These two flags are written only when set, so the attribute is absent rather than
            // "false" otherwise.
            if (Settings.DisableSessionKeeper)
                nestedQueryBuilderDiv.Attributes.Add("DisableSessionKeeper", "true");

            if (Settings.SuppressConfigurationWarning)
                nestedQueryBuilderDiv.Attributes.Add("suppressConfigurationWarning", "true");
            
			// Path of the page being rendered without its query string, e.g.
			// /app/Reports/Edit?id=3 gives /app/Reports/Edit.
			nestedQueryBuilderDiv.Attributes.Add("reiniturl", HttpContext.Current.Request.Url.AbsolutePath);

            return MvcHtmlString.Create(nestedQueryBuilderDiv + "\n");
        }

    }
}
