using System;
using System.Web.UI;
using System.IO;
using System.Configuration;
using CyviNix.SyveVio.Web.Server;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ComponentModel;
using LiteralControl = System.Web.UI.LiteralControl;

namespace CyviNix.SyveVio.Web.Control
{
	using Control = System.Web.UI.Control;

    [ToolboxData("<{0}:QueryBuilderControl runat=server />")]
    [AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
	public class QueryBuilderControl : BaseControl
    {
		#region events
        /// <summary>
        /// The CustomizeDatasourceFieldList event allows you to manually specify what table columns should be shown in the GUI.
        /// </summary>
        public event CustomizeDatasourceFieldListEventHandler CustomizeDatasourceControlFieldList
		{
			// Each event accessor forwards to SessionStore.Current, so handlers are stored on the
			// session store item rather than on this control instance. A handler stays attached
			// for as long as that item lives, and any page that subscribes again adds another
			// handler.
			add
			{
				SessionStore.Current.CustomizeDatasourceControlFieldList += value;
			}
			remove
			{
				SessionStore.Current.CustomizeDatasourceControlFieldList -= value;
			}
		}

		/// <summary>
		/// Fires when the syntax provider is changed.
		/// </summary>
        public event EventHandler SyntaxProviderChanged
		{
			add
			{
				SessionStore.Current.SyntaxProviderChanged += value;
			}
			remove
			{
				SessionStore.Current.SyntaxProviderChanged -= value;
			}
		}

		/// <summary>
		/// Fires whenever a new Datasource field is added into the Query Builder UI.
		/// Combining the DatasourceFieldAdded and DatasourceFieldRemoved events allows your application to keep track of which table fields the user has added.
		/// </summary>
		public event DatasourceFieldAddedEventHandler DatasourceFieldAdded
		{
			add
			{
				SessionStore.Current.DatasourceFieldAdded += value;
			}
			remove
			{
				SessionStore.Current.DatasourceFieldAdded -= value;
			}
		}

        /// <summary>
        /// The DatasourceFieldRemoved event fires whenever a Datasource field is removed from the Query Builder GUI.
        /// Combining the DatasourceFieldAdded and DatasourceFieldRemoved events allows your application to keep track of which table fields the user has added.
        /// </summary>
        public event DatasourceFieldRemovedEventHandler DatasourceFieldRemoved
		{
			add
			{
				SessionStore.Current.DatasourceFieldRemoved += value;
			}
			remove
			{
				SessionStore.Current.DatasourceFieldRemoved -= value;
			}
		}

		/// <summary>
		/// Whenever a Datasource is dropped onto the design surface (i.e. added directly via the GUI libraries), the DatasourceAdded event fires.
		/// </summary>
		public event DatasourceAddedEventHandler DatasourceAdded
		{
			add
			{
				SessionStore.Current.DatasourceAdded += value;
			}
			remove
			{
				SessionStore.Current.DatasourceAdded -= value;
			}
		}

        /// <summary>
        /// SqlError event fires each time the Query Builder detects a SQL syntax error.
        /// </summary>
        public event SqlErrorEvenHandler SqlError
		{
			add
			{
				SessionStore.Current.SqlError += value;
			}
			remove
			{
				SessionStore.Current.SqlError -= value;
			}
		}

		/// <summary>
        /// The UserMessage event fires each time the Query Builder has a message to display to the user.
        /// </summary>
        public event UserMessageEventHandler UserMessage
		{
			add
			{
				SessionStore.Current.UserMessage += value;
			}
			remove
			{
				SessionStore.Current.UserMessage -= value;
			}
		}

        /// <summary>
        /// SleepModeChanged event fires when the QueryBuilderControl enters or leaves sleep mode. When in sleep mode, the control is disabled.
        /// </summary>
        public event EventHandler SleepModeChanged
		{
			add
			{
				SessionStore.Current.SleepModeChanged += value;
			}
			remove
			{
				SessionStore.Current.SleepModeChanged -= value;
			}
		}

		/// <summary>
		/// Fires when the variable of web-component window.SQLUpdated changes.
		/// Occurs when the user modifies SQL statements.
		/// </summary>
		public event ClientEventHandler SQLUpdated
		{
			add
			{
				SessionStore.Current.SQLUpdated += value;
			}
			remove
			{
				SessionStore.Current.SQLUpdated -= value;
			}
		}

		/// <summary>
		/// Occurs on new session initialization.
		/// </summary>
		public event EventHandler Init
		{
			add
			{
				SessionStore.Current.Init += value;
			}
			remove
			{
				SessionStore.Current.Init -= value;
			}
		}

		/// <summary>
		/// Fires when the variable of web-component window.UserDataReceived changes.
		/// </summary>
		public event SessionStoreItem.UserDataReceivedHandler UserDataReceived
		{
			add
			{
				SessionStore.Current.UserDataReceived += value;
			}
			remove
			{
				SessionStore.Current.UserDataReceived -= value;
			}
		}

		/// <summary>
		/// Occurs when a new link is added/created in the query.
		/// </summary>
		public event LinkCreatedEventhandler LinkCreated
		{
			add
			{
				SessionStore.Current.LinkCreated += value;
			}
			remove
			{
				SessionStore.Current.LinkCreated -= value;
			}
		}

		/// <summary>
		/// Occurs when properties of an existing link (join) are changed.
		/// </summary>
		public event LinkChangedEventHandler LinkChanged
		{
			add
			{
				SessionStore.Current.LinkChanged += value;
			}
			remove
			{
				SessionStore.Current.LinkChanged -= value;
			}
		}

		/// <summary>
		/// Occurs when an existing link is removed from query builder.
		/// </summary>
		public event LinkDeletedEventHandler LinkDeleted
		{
			add
			{
				SessionStore.Current.LinkDeleted += value;
			}
			remove
			{
				SessionStore.Current.LinkDeleted -= value;
			}
		}

		/// <summary>
		/// Allows the developer to customize captions for tables in the source list.
		/// </summary>
		public event CustomizeDatasourceCaptionEventHandler CustomizeDatasourceCaption
		{
			add
			{
				SessionStore.Current.CustomizeDatasourceCaption += value;
			}
			remove
			{
				SessionStore.Current.CustomizeDatasourceCaption -= value;
			}
		}

		/// <summary>
		/// Fires when QueryParameter or QueryConstant value is changed.
		/// </summary>
		public event QueryParamValuesChangedHandler QueryParamValuesChanged
		{
			add
			{
				SessionStore.Current.QueryParamValuesChanged += value;
			}
			remove
			{
				SessionStore.Current.QueryParamValuesChanged -= value;
			}
		}

		/// <summary>
		/// Allows the developer to manually specify what database table columns should be shown in the GUI.
		/// </summary>
		public event CustomizeDatasourceFieldListEventHandler CustomizeDatasourceFieldList
		{
			add
			{
				SessionStore.Current.CustomizeDatasourceFieldList += value;
			}
			remove
			{
				SessionStore.Current.CustomizeDatasourceFieldList -= value;
			}
		}

		/// <summary>
		/// Fires when QueryColumnListItem is changed.
		/// </summary>
		public event QueryColumnListItemChangedHandler QueryColumnListItemChanged
		{
			add
			{
				SessionStore.Current.QueryColumnListItemChanged += value;
			}
			remove
			{
				SessionStore.Current.QueryColumnListItemChanged -= value;
			}
		}
		#endregion

		/// <summary>
		/// GUI language. If "auto" used - try to get browser language from header
		/// </summary>
		[Bindable(true)]
		[DefaultValue("auto")]
		[Category("Appearance")]
		[Description("Language")]
		public string Language
		{
			get
			{
				// Without a current session this returns "auto", and the setter does nothing.
				return SessionStore.Current == null ? "auto" : SessionStore.Current.Language;
			}
			set
			{
				if (SessionStore.Current != null)
				    SessionStore.Current.Language = value;
			}
		}

		private string _directoryJs = "js/release/";
		[DefaultValue("js/release/")]
		[Bindable(true)]
		[Category("Appearance")]
		public string DirectoryJS
		{
			get { return _directoryJs; }
			set { _directoryJs = value; }
		}

		private string _directoryCSS = "css/";
		[Category("Appearance")]
		[Bindable(true)]
		[DefaultValue("css/")]
		public string DirectoryCSS
		{
			get { return _directoryCSS; }
			set { _directoryCSS = value; }
		}

		public bool _loadJQuery = true;
		[DefaultValue("true")]
		[Bindable(true)]
		[Category("Appearance")]
		public bool LoadJQuery
		{
			get { return _loadJQuery; }
			set { _loadJQuery = value; }
		}

        /// <summary>
        /// Determines whether a browser compression is enabled when transfering data between the Web Client and the Web Server.
        /// <remarks>
        /// <para>The property is deprecated. Use the <strong>HttpCompressionEnabled</strong> parameter in the <strong>appSettings</strong> section of your <strong>web.config</strong> file instead.</para>
        /// <para>Compression can significantly increase performance, especially when working over a slow Internet connection. Ensure to
        /// disable it only when you experiences some problems with the <see cref="QueryBuilderControl">QueryBuilder</see>.</para>
        /// </remarks>
        /// </summary>
        [Obsolete("Use the HttpCompressionEnabled parameter in the appSettings section of your 'web.config' file instead.")]
        public bool HttpCompressionEnabled
		{
			get { return SessionStore.HttpCompressionEnabled; }
			set { SessionStore.HttpCompressionEnabled = value; }
		}

		#region internal properties
		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue("true")]
		public bool _loadJScript = true;
		public bool LoadJScript
		{
			get
			{
				return _loadJScript;
			}
			set
			{
				_loadJScript = value;
			}
		}

		private bool _loadCSS = true;
		public bool LoadCSS
		{
			get
			{
				return _loadCSS;
			}
			set
			{
				_loadCSS = value;
			}
		}
		#endregion
		#region DisableSessionKeeper

		private bool disableSessionKeeper = false;

		/// <summary>
		/// If this property is set to false (default) all the QueryBuilder components send a keep-alive messages for server session.
		/// If you don't want (for some compatibility issues) such behavior you can disable this feature by setting this property to true.
		/// </summary>
		[DefaultValue(false)]
		[Bindable(true)]
		[Category("Appearance")]
		[Description("DisableSessionKeeper")]
		public bool DisableSessionKeeper
		{
			// The getter reads only the session value. The setter also keeps a local copy, and
			// OnPreRender uses that copy to emit the attribute.
			get { return SessionStore.Current != null && SessionStore.Current.DisableSessionKeeper; }
			set
			{
			    disableSessionKeeper = value;
                if (SessionStore.Current != null)
			        SessionStore.Current.DisableSessionKeeper = value;
			}
		}
		#endregion
        #region new DisablePageReload

        private bool _disablePageReload = false;

		[DefaultValue(false)]
		[Bindable(true)]
		[Category("Appearance")]
		[Description("DisablePageReload")]
		public bool DisablePageReload
		{
			// The session value wins whenever one exists. The field is the fallback when there is
			// no session, and the setter always updates both.
			get 
            {
                if (SessionStore.Current != null)
                {
                    return SessionStore.Current.DisablePageReload;
                }
                return _disablePageReload;
			}
			set
			{
                if (SessionStore.Current != null)
                {
                    SessionStore.Current.DisablePageReload = value;
                }
                _disablePageReload = value;
			}
		}
		#endregion
		#region EnableUserFields
		[DefaultValue(false)]
		[Bindable(true)]
		[Category("Behavior")]
		[Description("EnableUserFields")]
		public bool EnableUserFields
		{
			get { return SessionStore.Current.EnableUserFields; }
			set { SessionStore.Current.EnableUserFields = value; }
		}
		#endregion
		#region MultipleQueriesPerSession

        /// <summary>
        /// If this property is set to <strong> true </strong>, separate query will be used for each control on the page allowing QueryBuilder to work in multiuser environment.
        /// Otherwise the same query is shared among all QueryBuilder components.
        /// </summary>
        /// <remarks>
        /// The property is deprecated. Use the <strong>MultipleQueriesPerSession</strong> parameter in the <strong>appSettings</strong> section of your <strong>web.config</strong> file instead.
        /// </remarks>
        [Obsolete("Use the MultipleQueriesPerSession parameter in the appSettings section of your 'web.config' file instead.")]
        [DefaultValue(false)]
		[Bindable(true)]
		[Category("Appearance")]
		[Description("MultipleQueriesPerSession")]
		public bool MultipleQueriesPerSession
		{
			get { return SessionStore.MultipleQueriesPerSession; }
			set { SessionStore.MultipleQueriesPerSession = value; }
		}
		#endregion
		#region PersistentConnection
        /// <summary>
        /// Use this property to keep the connection with the database while the browser is.
        /// Enabling this property can dramatically increase the performance of web-interface when working via the Internet.
        /// </summary>
        [DefaultValue(false)]
		[Bindable(true)]
		[Category("Appearance")]
		[Description("PersistentConnection")]
		public bool PersistentConnection
		{
			// Without a session this reads false and assignments are dropped.
			get { return SessionStore.Current == null ? false : SessionStore.Current.PersistentConnection; }
			set
			{
				if (SessionStore.Current != null)
				    SessionStore.Current.PersistentConnection = value;
			}
		}
		#endregion
		#region UseCustomLanguageFiles
        /// <summary>
        /// Specifies whether GUI language XML files are loaded from the directory specified with the <see cref="CustomLanguagePath"/> property.
        /// </summary>
        [DefaultValue(false)]
		[Bindable(true)]
		[Category("Appearance")]
		[Description("Use language files from CustomLanguagePath property")]
		public bool UseCustomLanguageFiles
		{
			get { return SessionStore.Current == null ? false : SessionStore.Current.UseCustomLanguageFiles; }
			set
			{
				if (SessionStore.Current != null)
				    SessionStore.Current.UseCustomLanguageFiles = value;
			}
		}

		/// <summary>
		/// Specifies the directory from which the GUI language XML files are loaded.
        /// QueryBuilder will load a language XML file only if the <see cref="UseCustomLanguageFiles"/> property is set to <strong>true</strong>.
        /// </summary>
        [DefaultValue("~/Language Files/")]
		[Bindable(true)]
		[Category("Appearance")]
		[Description("Language files for UseCustomLanguageFiles property. Default is \"~\\Language Files\" folder")]
		public string CustomLanguagePath
		{
			// Stored paths go through ResolveUrl, so "~/Language Files/" becomes an
			// application-relative URL. Without a session the default is returned unresolved.
			get { return SessionStore.Current == null ? "~/Language Files/" : SessionStore.Current.CustomLanguagePath; }
			set
			{
				if (SessionStore.Current != null)
				    SessionStore.Current.CustomLanguagePath = ResolveUrl(value);
			}
		}
		#endregion
		#region LayoutSQL
		/// <summary>
		/// Controls GUI layout
		/// - none - Don't show GUI
		/// - horizontal - Show GUI panels in order from top to bottom
		/// - vertical - Show GUI panels in order from left to right
		/// - horizontaltop - Show GUI panels in order from top to bottom 
		/// - horizontalbottom - Show GUI panels in order from bottom to top 
		/// - verticalleft - Show GUI panels in order from left to right
		/// - verticalright - Show GUI panels in order from right to left"
		/// </summary>
		public string LayoutSQL
		{
			// Without a session this returns an empty string and assignments are dropped.
			get { return SessionStore.Current == null ? "" : SessionStore.Current.Layout; }
			set
			{
				if (SessionStore.Current != null)
				    SessionStore.Current.Layout = value;
			}
		}
		#endregion
		/// <summary>
		/// Returns an inner QueryBuilder object.
        /// Using this object you can perform comprehensive interaction with Query Builder, including custom SQL generation and query validation, addition and removal of tables and columns, adding a new row to the grid or editing the existing one, etc.
		/// </summary>
		public QueryBuilder QueryBuilder
		{
			get
			{
				// This first switches the current session to the ID this control saved in view
				// state. Each control then reaches its own query rather than whichever session was
				// current last.
				if (!string.IsNullOrEmpty(SessionID))
				{
					SessionStore.SetSessionID(SessionID);
				}
				return SessionStore.Current == null
					? null
					: SessionStore.Current.QueryBuilder;
			}
		}

		/// <summary>
		/// On a postback this adopts the session ID saved in view state. On the first render it
		/// saves the current session ID instead, so that later postbacks reconnect to the same
		/// session.
		/// </summary>
		private void UpdateViewState()
		{
			object newSessionID = ViewState["SessionID"];
			if (!string.IsNullOrEmpty(newSessionID as string))
				SessionStore.SetSessionID(newSessionID.ToString());
			else if (SessionStore.Current != null)
				ViewState["SessionID"] = SessionStore.Current.SessionID;
		}

		/// <summary>
		/// This only adopts a saved ID and never writes one. The first request keeps whatever
		/// session is already current.
		/// </summary>
		private void LoadViewState()
		{
			object newSessionID = ViewState["SessionID"];
			if (!string.IsNullOrEmpty(newSessionID as string))
				SessionStore.SetSessionID(newSessionID.ToString());
		}

		/// <summary>
		/// Object that allows interaction with a plain(not a “graphical”) mode of Query Builder.
		/// </summary>
		public PlainTextSQLBuilder PlainTextSQLBuilder
		{
			get
			{
				return SessionStore.Current == null ? null : SessionStore.Current.PlainTextSQLBuilder;
			}
		}

		/// <summary>
		/// The ID of the current session. This property is an internal session ID of the QueryBuilderControl.
        /// You generally don't need to work with this property.
		/// </summary>
		public string SessionID
		{
			get
			{
				// The value is empty until UpdateViewState has stored an ID during the first
				// pre-render.
				object value = ViewState["SessionID"];
				return value != null ? value.ToString() : string.Empty;
			}
		}

		public QueryBuilderControl()
		{
		}

	    protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // In the designer no session is touched.
            if (DesignMode) return;
			if (SessionStore.Current != null)
				SessionStore.Current.Direction = this.Direction;
	    }

		/// <summary>
		/// The saved session is selected here, before later page events read SessionStore.Current.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			LoadViewState();
			base.OnLoad(e);
		}

		protected override void OnPreRender(EventArgs e)
		{
			// This must run before RegisterIncludes and the attribute block, because both read
			// SessionStore.Current and it has to point at this control's session.
			UpdateViewState();
			if (!string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["suppressConfigurationWarning"]))
				suppressConfigurationWarning = true;
			if (!DesignMode)
			{
				RegisterIncludes();
			}
			Attributes["trial"] = "true";
			// The class is appended to the existing CssClass rather than replacing it. Styles set
			// on the page are kept. CssClass is kept in view state, so a postback already has it.
			if (!(" " + CssClass + " ").Contains(" QueryBuilderControl "))
				CssClass += " QueryBuilderControl";
			if (SessionStore.Current != null)
			{
				Attributes.Add("SessionID", SessionStore.Current.SessionID);
				Attributes.Add("HandlersPath", SessionStore.HandlerPath);
				// This takes the backing field rather than the property. The setter always updates
				// the field, so any value assigned to the property is emitted here.
				Attributes.Add("DisablePageReload", _disablePageReload.ToString().ToLower());
				Attributes.Add("EnableUserFields", this.EnableUserFields.ToString().ToLower());
				Attributes.Add("reiniturl", HttpContext.Current.Request.Url.AbsolutePath);
                // Any non-empty value, including "false", turns the configuration warning off.
                if (!string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["suppressConfigurationWarning"]))
                {
                    Attributes.Add("suppressConfigurationWarning", "true");
                    // RegisterScripts reads this flag to decide whether to add the check_js
                    // script.
                    suppressConfigurationWarning = true;
                }
				// The attribute is written only when true, so the absence of the attribute means
				// the keeper stays enabled.
				if (disableSessionKeeper) Attributes.Add("DisableSessionKeeper", "true");
			}
			base.OnPreRender(e);
		}

        private bool suppressConfigurationWarning = false;

		protected override void RenderContents(HtmlTextWriter output)
		{
			base.RenderContents(output);
			// The designer shows a placeholder caption instead of the live control and skips the
			// language script.
			if (DesignMode)
			{
				using (PlaceHolder controlAttributes = new PlaceHolder())
				{
					ControlCollection coll = controlAttributes.Controls;
					HtmlGenericControl headerTable = new HtmlGenericControl("div");
					headerTable.InnerHtml = "Query Builder Control";
					coll.Add(headerTable);
					controlAttributes.RenderControl(output);
				}
				return;
			}
			// The session ID is passed to the language resource only in multi-query mode.
			// Otherwise the handler serves the one shared session.
			string includeResource = SessionStore.MultipleQueriesPerSession && SessionStore.Current != null
				? "&sessionId=" + SessionStore.Current.SessionID
				: string.Empty;
			// The "99" suffix keeps this tag's ID apart from the 0-based IDs used for the header
			// scripts. The header scripts then do not treat it as already present.
			GenerateScriptTag(IncludeScriptUsrId + 99,
                SessionStore.HandlerPath + "?action=resource&type=lng" + includeResource)
									.RenderControl(output);

		}

		//id's of added links
		private const string IncludeScriptLibId = "AQB_NET_script_lib";
		private const string IncludeScriptUsrId = "AQB_NET_script_usr";
		private const string IncludeCssLibId = "AQB_NET_css_lib";
		private const string IncludeCssUsrId = "AQB_NET_css_usr";

		#region ADD CSS/JS CALLED IN ON_INIT

		internal void RegisterIncludes()
		{
			RegisterIncludes(false);
		}

		internal void RegisterIncludes(bool designMode)
		{
            // The appSettings values override the control's properties. Only "false" (compared
            // case-insensitively in the current culture) disables an option, and any other
            // non-empty value enables it. A missing or empty value leaves the property as it was.
            if (!string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["LoadJScript"])) 
            {
                LoadJScript = !(String.Compare(System.Configuration.ConfigurationManager.AppSettings["LoadJScript"], "false", StringComparison.CurrentCultureIgnoreCase) == 0);
            }
            if (!string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["LoadJQuery"])) 
            {
                LoadJQuery = !(String.Compare(System.Configuration.ConfigurationManager.AppSettings["LoadJQuery"], "false", StringComparison.CurrentCultureIgnoreCase) == 0);
            }
            // The folder settings replace the folders as given and are resolved against the page
            // later. A trailing slash is needed because file names are appended directly to them.
            if (!string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["DirectoryJS"]))
            {
                DirectoryJS = System.Configuration.ConfigurationManager.AppSettings["DirectoryJS"];
            }
            if (!string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["DirectoryCSS"]))
            {
                DirectoryCSS = System.Configuration.ConfigurationManager.AppSettings["DirectoryCSS"];
            }
			// Nothing is registered when the page has no server-side head element.
			if (Page.Header != null)
			{
				if (LoadCSS)
				{
					RegisterCSS(Page.Header, designMode);
				}
				if (LoadJScript)
				{
					RegisterScripts(Page.Header, designMode);
				}
			}

		}

		/// <summary>
		/// Add QBC JavaScript in safety mode: if QBC described twice (like "graphical" and "datasource") script will include only once
		/// </summary>
		/// <param name="header">Page header</param>
		private void RegisterScripts(Control header, bool designMode)
		{
			bool useCompiledModules = true;
			string jsDirectory = Page.ResolveUrl(DirectoryJS);
			// useCompiledModules is already true here, so design mode selects the same files as
			// normal mode.
			if (designMode) 
                useCompiledModules = true;
			int i = 0;
			if (LoadJQuery)
			{
				// jQuery gets ID "AQB_NET_script_lib0" and jQuery UI gets "AQB_NET_script_lib1".
				// Both are appended in that order, so jQuery UI loads after jQuery.
				i = 0;
				AddScriptLinkToElement(header, IncludeScriptLibId + (i++), jsDirectory + "jquery.js");
                AddScriptLinkToElement(header, IncludeScriptLibId + (i++), jsDirectory + "jquery-ui.js");
            }

            // compiled implementation
            if (!useCompiledModules)
            {
                AddIncludeLinkToHeader(header, IncludeScriptLibId + (i++), "\\inc_script_lib_no_jQuery.aspx");
                i = 0;
                AddIncludeLinkToHeader(header, IncludeScriptUsrId + (i++), "\\inc_script.aspx");
            }
            else
            {
                // The file name carries VersionString. For example, a version string of "3" gives
                // "js/release/usr_v3.js" under the default folder.
                i = 0;
                AddScriptLinkToElement(header, IncludeScriptUsrId + (i++), string.Format(jsDirectory + "usr_v{0}.js", VersionString));
            }

			// 1. Script existence
			// 2. jQuery libraries
			string checkScript =
				"var errNoScript = 'JavaScript module usr_vXXX.js is not loaded.'; \r\n" +
				"var errNoJQ = 'jQuery library is not found.'; \r\n" +
				"var errNoJQUI = 'jQueryUI library is not found.';\r\n" +
				"if (typeof check_usr == 'undefined') alert(errNoScript); \r\n" +
				"if (!(typeof $ != \"undefined\" && typeof $.fn != \"undefined\" && typeof $.fn.jquery != \"undefined\")) alert(errNoJQ);\r\n" +
				"if (!(typeof $ != \"undefined\" && typeof $.ui != \"undefined\" && typeof $.ui.version != \"undefined\")) alert(errNoJQUI);";

            // The check script runs in the browser. It alerts if check_usr, jQuery ($.fn.jquery)
            // or jQuery UI ($.ui.version) is undefined.
            if (!suppressConfigurationWarning)
            {
                AddScriptToHeader(header, "check_js", checkScript);
            }
		}

		private bool RegisterCSS(Control header, bool designMode)
		{
			string cssDirectory = Page.ResolveUrl(DirectoryCSS);
			//common css settings
			int i = 0;
            // The theme gets ID "AQB_NET_css_usr0" and the jQuery UI sheet gets
            // "AQB_NET_css_lib1". Each is inserted at position 0, so the jQuery UI sheet ends up
            // ahead of qb-theme.css and the theme rules override it.
            AddCssLinkToHeader(header, IncludeCssUsrId + (i++), cssDirectory + "qb-theme.css");

            if (LoadJQuery)
            {
                AddCssLinkToHeader(header, IncludeCssLibId + (i++), cssDirectory + "themes/jquery-ui.css");
            }

            // The return value is always false.
            return false;
		}

		private void AddScriptToHeader(Control header, string id, string content)
		{
			// An element whose ID or ClientID is already in the header is not added again. This
			// applies only to direct children of the header.
			foreach (Control c in header.Controls) if (c.ID == id || c.ClientID == id) return;
			var scriptElement = new HtmlGenericControl("script") { ID = id };
			scriptElement.Attributes.Add("type", "text/javascript");
			scriptElement.EnableViewState = false;
			scriptElement.InnerHtml = content;

			// Any failure to add the element is ignored and the page renders without it. For
			// example, ASP.NET refuses changes to a header's Controls collection when the header
			// contains code blocks.
			try
			{
				header.Controls.Add(scriptElement);
			}
			catch (Exception) { }
		}

		private void AddScriptLinkToElement(Control control, string id, string src)
		{
			// The duplicate check searches the whole subtree, including literal markup, before the
			// tag is appended.
			if (ControlExist(control, id)) return;

			HtmlGenericControl script = GenerateScriptTag(id, src);
			try
			{
				control.Controls.Add(script);
			}
			catch (Exception) { }
		}

		private void AddScriptLinkBeforeElement(Control control, string id, string src)
		{
			// When the control has no parent, the control itself is used. IndexOf then returns -1,
			// and the resulting AddAt failure is swallowed.
			Control parent = control.Parent ?? control;
			if (ControlExist(parent, id)) return;

			HtmlGenericControl script = GenerateScriptTag(id, src);
			try
			{
				parent.Controls.AddAt(parent.Controls.IndexOf(control), script);
			}
			catch (Exception) { }
		}

		/// <summary>
		/// EnableViewState is off because the tag is rebuilt on every request and needs no state
		/// across postbacks.
		/// </summary>
		private static HtmlGenericControl GenerateScriptTag(string id, string src)
		{
			var script = new HtmlGenericControl("script") { ID = id };
			script.Attributes.Add("src", src);
			script.Attributes.Add("type", "text/javascript");
			script.Attributes.Add("language", "javascript");
			script.EnableViewState = false;
			return script;
		}

		/// <summary>
		/// проверка, что скрипт уже есть в header, чтобы не добавлять один и тот же скрипт несколько раз
		/// </summary>
		/// <param name="header"></param>
		/// <param name="id"></param>
		private static bool ControlExist(Control header, string id)
		{
			// The search runs recursively through all descendants. A literal whose text holds the
			// ID followed by a double quote, single quote or space also counts as a match, so a
			// script tag written by hand in the page markup with the same ID prevents a duplicate.
			foreach (Control c in header.Controls)
			{
				if (c.ID == id || c.ClientID == id) return true;

                LiteralControl lit = c as LiteralControl;
				if (lit != null)
				{
                    if (lit.Text.Contains(id + "\"")) return true;
                    if (lit.Text.Contains(id + "'")) return true;
                    if (lit.Text.Contains(id + " ")) return true;
				}

				//продолжить поиск в дочерних узлах
				if (ControlExist(c, id)) return true;
			}
			return false;
		}

		private void AddIncludeLinkToHeader(Control header, string id, string src) { AddIncludeLinkToHeader(header, id, src, true);}
		private void AddIncludeLinkToHeader(Control header, string id, string src, bool addToEnd)
		{
			// Only direct children of the header are checked here.
			foreach (Control c in header.Controls)
			{
				if (id == c.ID || id == c.ClientID) return;
			}

			string includeText;
			// The file is read from disk on every call. A missing file makes File.OpenText throw,
			// and this happens outside the try block.
			using (StreamReader reader = File.OpenText(System.Web.Hosting.HostingEnvironment.MapPath(src)))
			{
				includeText = reader.ReadToEnd();
			}
			// The file's whole text becomes the inner HTML of a "link" element under the given ID.
			var includeLink = new HtmlGenericControl("link") { ID = id, InnerHtml = includeText };

			try
			{
				// With addToEnd set to false the element goes first in the header, ahead of
				// anything already there.
				if (addToEnd) header.Controls.Add(includeLink);
				else header.Controls.AddAt(0, includeLink);
			}
			catch (Exception) { }
		}

		private void AddCssLinkToHeader(Control header, string id, string src)
		{
			// Duplicates are detected by ID or ClientID among direct header children only.
			foreach (Control c in header.Controls)
			{
				if (c.ID == id) return;
				if (c.ClientID == id) return;
			}

			// EnableViewState is off because the link is recreated on each request.
			var cssLink = new HtmlLink() { ID = id, Href = src };
			cssLink.Attributes.Add("type", "text/css");
			cssLink.Attributes.Add("rel", "stylesheet");
			cssLink.EnableViewState = false;

			try
			{
				// Inserting at position 0 puts the stylesheet ahead of the page's own header
				// content, so styles declared later on the page take precedence over it.
				header.Controls.AddAt(0, cssLink);
			}
			catch (Exception) { }
		}
		#endregion
	}
}
