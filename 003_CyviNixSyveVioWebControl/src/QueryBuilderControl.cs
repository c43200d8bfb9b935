/*
 * Hosts a query-building UI as an ASP.NET server control whose state lives in a session item
 * (SessionStore.Current), not in the control. Most properties and the event accessors forward to
 * that item, and several getters return defaults when no item is current. OnLoad selects the
 * session id saved in ViewState. OnPreRender saves or re-selects that id, adds script and
 * stylesheet includes to the page header, and copies the language settings and session attributes
 * into the item and the rendered element. RenderContents then writes a script tag that loads
 * language resources for that session.
 */
namespace CyviNix.SyveVio.Web.Control
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Security.Permissions;
    using CyviNix.SyveVio.Web.Server;
    using System.ComponentModel;
    using System.Web;
    using System.Web.Hosting;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    [ToolboxData("<{0}:QueryBuilderControl runat=server />")]
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class QueryBuilderControl : BaseControl
    {
        /// <summary>
        /// Prefixes for the generated include elements; a running index is appended, e.g.
        /// "AQB_NET_css_usr0" to "AQB_NET_css_usr3". The Add* helpers look for these ids so an
        /// include is not added twice to the header.
        /// </summary>
        private const string IncludeScriptLibId = "AQB_NET_script_lib";
        private const string IncludeScriptUsrId = "AQB_NET_script_usr";
        private const string IncludeCssLibId = "AQB_NET_css_lib";
        private const string IncludeCssUsrId = "AQB_NET_css_usr";

        /// <summary>
        /// Holds the value last set through MultipleQueriesPerSession; OnPreRender writes it back
        /// into SessionStore on every request that has a current item.
        /// </summary>
        private bool multipleQueriesPerSession;
        /// <summary>
        /// Keeps the setter's value so OnPreRender can emit the DisableSessionKeeper attribute,
        /// since the getter reads the session item instead.
        /// </summary>
        private bool disableSessionKeeper;

        /// <summary>
        /// Copied into the current session item during OnPreRender; the control itself does not
        /// interpret it.
        /// </summary>
        string language;
        [Bindable(true)]
        [DefaultValue("auto")]
        [Description("Language")]
        [Category("Appearance")]
        public string Language
        {
            get { return language; }
            set { language = value; }
        }

        /// <summary>
        /// URL prefix for script files; RegisterScripts overwrites it with the resolved DirectoryJS
        /// whenever that property is non-empty.
        /// </summary>
        private string jsDir = "js/release/";
        [DefaultValue("/js/release/")]
        [Bindable(true)]
        [Category("Appearance")]
        public string DirectoryJS
        {
            // Backed by _directoryJS; RegisterIncludes replaces it with the "DirectoryJS" app
            // setting when that setting is non-empty.
            get { return _directoryJS; }
            set { _directoryJS = value; }
        }

        /// <summary>
        /// URL prefix for stylesheets; RegisterCSS overwrites it with the resolved DirectoryCSS
        /// whenever that property is non-empty.
        /// </summary>
        private string cssDir = "css/";
        [Category("Appearance")]
        [DefaultValue("/css/")]
        [Bindable(true)]
        public string DirectoryCSS
        {
            get { return _directoryCSS; }
            set { _directoryCSS = value; }
        }



        /// <summary>
        /// Decides whether jquery.js, jquery-ui.js and themes/jquery-ui.css are included; the
        /// "LoadJQuery" app setting overrides the page value at pre-render.
        /// </summary>
        [DefaultValue("true")]
        [Category("Appearance")]
        [Bindable(true)]
        public bool LoadJQuery
        {
            get { return _loadJQuery; }
            set { _loadJQuery = value; }
        }

        /// <summary>
        /// Without a current session item the getter reports true and the setter has no effect.
        /// </summary>
        public bool HttpCompressionEnabled
        {
            get 
            {
                if (SessionStore.Current != null)
                    return SessionStore.Current.HttpCompressionEnabled;
                else
                    return true;
            }
            set 
            {
                if (SessionStore.Current != null)
                    SessionStore.Current.HttpCompressionEnabled = value;
            }
        }

        /// <summary>
        /// Copied into the session item in OnPreRender together with CustomLanguagePath.
        /// </summary>
        bool useCustomLanguageFiles;
        [Bindable(true)]
        [DefaultValue(false)]
        [Category("Appearance")]
        [Description("Use language files from CustomLanguagePath property")]
        public bool UseCustomLanguageFiles
        {
            get { return useCustomLanguageFiles; }
            set { useCustomLanguageFiles = value; }
        }

        /// <summary>
        /// Passed through Page.ResolveUrl before being stored in the session item, so the default
        /// "~/Language Files/" becomes a path rooted at the application's virtual directory.
        /// </summary>
        [DefaultValue("~/Language Files/")]
        [Category("Appearance")]
        [Bindable(true)]
        [Description("Language files for UseCustomLanguageFiles property. Default is \"~\\Language Files\" folder")]
        public string CustomLanguagePath
        {
            get { return _customLanguagePath; }
            set { _customLanguagePath = value; }
        }

        /// <summary>
        /// In RegisterIncludes this flag gates both the stylesheet and the script registration; the
        /// "LoadJScript" app setting can override it.
        /// </summary>
        [DefaultValue("true")]
        [Category("Appearance")]
        [Bindable(true)]
        public bool LoadJScript
        {
            get { return _loadJScript; }
            set { _loadJScript = value; }
        }

        [DefaultValue(false)]
        [Bindable(true)]
        [Category("Appearance")]
        [Description("DisableSessionKeeper")]
        public bool DisableSessionKeeper
        {
            // Reads the session item, so it reports false whenever no item is current, even after
            // the setter ran.
            get
            {
                if (SessionStore.Current != null)
                    return SessionStore.Current.DisableSessionKeeper;

                return false;
            }
            set
            {
                disableSessionKeeper = value;
                if (SessionStore.Current != null)
                    SessionStore.Current.DisableSessionKeeper = value;
            }
        }

        [Category("Appearance")]
        [Description("MultipleQueriesPerSession"), DefaultValue(false)]
        [Bindable(true)]
        public bool MultipleQueriesPerSession
        {
            // Reads and writes the value held by SessionStore, not by the current item, so it
            // works without a current session.
            get { return SessionStore.MultipleQueriesPerSession; }
            set
            {
                multipleQueriesPerSession = value; 
                SessionStore.MultipleQueriesPerSession = value;
            }
        }

        [Bindable(true)]
        [Description("PersistentConnection")]
        [DefaultValue(false)]
        [Category("Appearance")]
        public bool PersistentConnection
        {
            // False when no session item is current; setting it then is ignored.
            get
            {
                if (SessionStore.Current == null)
                    return false;

                return SessionStore.Current.PersistentConnection;
            }
            set
            {
                if (SessionStore.Current != null)
                    SessionStore.Current.PersistentConnection = value;
            }
        }

        public string LayoutSQL
        {
            // Returns an empty string when there is no current session item.
            get { return SessionStore.Current != null ? SessionStore.Current.Layout : ""; }
            set
            {
                if (SessionStore.Current != null)
                    SessionStore.Current.Layout = value;
            }
        }

        /// <summary>
        /// Like the other event accessors below, this one subscribes on SessionStore.Current with
        /// no null check, so adding or removing a handler requires a current session item or throws
        /// NullReferenceException.
        /// </summary>
        public event LinkCreatedEventhandler LinkCreated
        {
            add { SessionStore.Current.LinkCreated += value; }
            remove { SessionStore.Current.LinkCreated -= value; }
        }

        public event CustomizeDatasourceCaptionEventHandler CustomizeDatasourceCaption
        {
            add { SessionStore.Current.CustomizeDatasourceCaption += value; }
            remove { SessionStore.Current.CustomizeDatasourceCaption -= value; }
        }

        public event QueryParamValuesChangedHandler QueryParamValuesChanged
        {
            add { SessionStore.Current.QueryParamValuesChanged += value; }
            remove { SessionStore.Current.QueryParamValuesChanged -= value; }
        }

        public event CustomizeDatasourceFieldListEventHandler CustomizeDatasourceFieldList
        {
            add { SessionStore.Current.CustomizeDatasourceFieldList += value; }
            remove { SessionStore.Current.CustomizeDatasourceFieldList -= value; }
        }

        public event CustomizeDatasourceFieldListEventHandler CustomizeDatasourceControlFieldList
        {
            add { SessionStore.Current.CustomizeDatasourceControlFieldList += value; }
            remove { SessionStore.Current.CustomizeDatasourceControlFieldList -= value; }
        }

        public event QueryColumnListItemChangedHandler QueryColumnListItemChanged
        {
            add { SessionStore.Current.QueryColumnListItemChanged += value; }
            remove { SessionStore.Current.QueryColumnListItemChanged -= value; }
        }

        public event EventHandler SyntaxProviderChanged
        {
            add { SessionStore.Current.SyntaxProviderChanged += value; }
            remove { SessionStore.Current.SyntaxProviderChanged -= value; }
        }

        public event DatasourceFieldAddedEventHandler DatasourceFieldAdded
        {
            add { SessionStore.Current.DatasourceFieldAdded += value; }
            remove { SessionStore.Current.DatasourceFieldAdded -= value; }
        }

        public event DatasourceFieldRemovedEventHandler DatasourceFieldRemoved
        {
            add { SessionStore.Current.DatasourceFieldRemoved += value; }
            remove { SessionStore.Current.DatasourceFieldRemoved -= value; }
        }

        public event DatasourceAddedEventHandler DatasourceAdded
        {
            add { SessionStore.Current.DatasourceAdded += value; }
            remove { SessionStore.Current.DatasourceAdded -= value; }
        }

        public event SqlErrorEvenHandler SqlError
        {
            add { SessionStore.Current.SqlError += value; }
            remove { SessionStore.Current.SqlError -= value; }
        }

        public event UserMessageEventHandler UserMessage
        {
            add { SessionStore.Current.UserMessage += value; }
            remove { SessionStore.Current.UserMessage -= value; }
        }

        public event EventHandler SleepModeChanged
        {
            add { SessionStore.Current.SleepModeChanged += value; }
            remove { SessionStore.Current.SleepModeChanged -= value; }
        }

        public event EventHandler SQLUpdated
        {
            add { SessionStore.Current.SQLUpdated += value; }
            remove { SessionStore.Current.SQLUpdated -= value; }
        }

        public event EventHandler Init
        {
            add
            {
                // Records the handler as InitTemp and calls ClearUserInit on the item before
                // subscribing it to the item's Init event.
                SessionStore.Current.InitTemp = value;
                Logger.Debug("Bind init event");
                SessionStore.Current.ClearUserInit();
                SessionStore.Current.Init += value;
            }
            remove
            { 
                
            }
        }

        public event SessionStoreItem.UserDataReceivedHandler UserDataReceived
        {
            add { SessionStore.Current.UserDataReceived += value; }
            remove { SessionStore.Current.UserDataReceived -= value; }
        }

        public QueryBuilderControl()
        {
        }

        /// <summary>
        /// In the designer there is no session, so only the base initialization runs; otherwise the
        /// control's Direction is copied into the current item.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            if (DesignMode)
                return;

            if (SessionStore.Current != null)
                SessionStore.Current.Direction = Direction;
        }

        /// <summary>
        /// The saved session is selected before Load handlers attached to this control run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // This calls the private parameterless helper below, not
            // Control.LoadViewState(object).
            LoadViewState();
            base.OnLoad(e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Runs first so that SessionStore.Current points at this control's session before the
            // rest of the method reads or writes it.
            UpdateViewState();

            if(!DesignMode)
                RegisterIncludes();

            // CssClass is kept in view state, so the class is appended only when a postback has
            // not brought it back already.
            if (!(" " + CssClass + " ").Contains(" QueryBuilderControl "))
                CssClass += " QueryBuilderControl";

            if (SessionStore.Current != null)
            {
                // Restores the value kept in the field, since another instance may have set it
                // since this control's setter ran.
                SessionStore.MultipleQueriesPerSession = multipleQueriesPerSession;
                SessionStore.Current.Language = Language;
                SessionStore.Current.UseCustomLanguageFiles = UseCustomLanguageFiles;
                // E.g. "~/Language Files/" in an application at "/app" is stored as "/app/Language
                // Files/".
                SessionStore.Current.CustomLanguagePath = this.Page.ResolveUrl(CustomLanguagePath);
                // Emits the session id on the control's element so the client side can address the
                // same server-side session item.
                Attributes.Add("SessionID", SessionStore.Current.SessionID);
                if (disableSessionKeeper)
                    Attributes.Add("DisableSessionKeeper", "true");
            }

            base.OnPreRender(e);
        }

        /// <summary>
        /// The designer shows a placeholder div; at run time a script tag is emitted pointing at
        /// the language resource handler, with the session id appended only in multiple-queries
        /// mode, e.g. "handlers/ResourceHandler.axd?type=lng&amp;sessionId=" followed by the id.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter output)
        {
            base.RenderContents(output);

            if (DesignMode)
            {
                // The PlaceHolder serves only to render the div into the writer and is disposed
                // right after.
                using (var container = new PlaceHolder())
                {
                    container.Controls.Add(new HtmlGenericControl("div") {InnerHtml = "Query Builder Control"});
                    container.RenderControl(output);
                }
            }
            else
            {
                var sid = SessionStore.MultipleQueriesPerSession && SessionStore.Current != null ? "&sessionId=" + SessionStore.Current.SessionID : string.Empty;
                GenerateScriptTag("AQB_NET_script_usr99", "handlers/ResourceHandler.axd?type=lng" + sid).RenderControl(output);
            }
        }

        /// <summary>
        /// Run-time entry point used by OnPreRender.
        /// </summary>
        internal void RegisterIncludes()
        {
            RegisterIncludes(false);
        }

        internal void RegisterIncludes(bool designMode)
        {
            // Any non-empty setting other than "false" (compared case-insensitively) turns the
            // flag on: "False" gives false, "no" gives true; a missing or empty setting leaves the
            // page's value untouched.
            if (!String.IsNullOrEmpty(ConfigurationManager.AppSettings["LoadJScript"]))
                LoadJScript = string.Compare(ConfigurationManager.AppSettings["LoadJScript"], "false", StringComparison.CurrentCultureIgnoreCase) != 0;

            if (!String.IsNullOrEmpty(ConfigurationManager.AppSettings["LoadJQuery"]))
                LoadJQuery = string.Compare(ConfigurationManager.AppSettings["LoadJQuery"], "false", StringComparison.CurrentCultureIgnoreCase) != 0;

            // The app setting replaces the directory wholesale; it is later passed through
            // Page.ResolveUrl, so "~/" forms are accepted.
            if (!String.IsNullOrEmpty(ConfigurationManager.AppSettings["DirectoryJS"]))
                DirectoryJS = ConfigurationManager.AppSettings["DirectoryJS"];

            if (!String.IsNullOrEmpty(ConfigurationManager.AppSettings["DirectoryCSS"]))
                DirectoryCSS = ConfigurationManager.AppSettings["DirectoryCSS"];

            // Page.Header is null when the page has no server-side head element; then nothing is
            // registered.
            if (Page.Header != null)
            {
                if (LoadJScript)
                    RegisterCSS(Page.Header, designMode);

                if (LoadJScript)
                    RegisterScripts(Page.Header, designMode);
            }
        }

        /// <summary>
        /// Adds the jQuery and jQuery UI script links (when LoadJQuery is set) and a versioned user
        /// script to the header, then an inline check that both libraries loaded.
        /// </summary>
        private void RegisterScripts(Control header, bool designMode)
        {
            bool use_min_versions = true;

            // ResolveUrl maps an app-relative value such as "~/js/" to a rooted URL; plain values
            // like "/js/release/" pass through unchanged.
            if(!string.IsNullOrEmpty(DirectoryJS))
                jsDir = this.Page.ResolveUrl(DirectoryJS);

            int scriptIndex = 0;

            if (designMode)
                use_min_versions = true;

            if (!use_min_versions)
            {
                scriptIndex = 0;
                AddIncludeLinkToHeader(header, IncludeScriptLibId + scriptIndex++, "\\inc_script_lib.aspx");
                scriptIndex = 0;
                AddIncludeLinkToHeader(header, IncludeScriptUsrId + scriptIndex++, "\\inc_script.aspx");
            }
            else
            {
                scriptIndex = 0;
                // With LoadJQuery on, ids "AQB_NET_script_lib0" and "AQB_NET_script_lib1" are used
                // for jquery.js and jquery-ui.js, in that order.
                if (LoadJQuery)
                {
                    AddScriptLinkToElement(header, IncludeScriptLibId + scriptIndex++, jsDir + "jquery.js");
                    AddScriptLinkToElement(header, IncludeScriptLibId + scriptIndex++, jsDir + "jquery-ui.js");
                }
                scriptIndex = 0;

                // With VersionString "2.1" and the default directory this yields
                // "/js/release/usr_v2.1.js" under id "AQB_NET_script_usr0".
                AddScriptLinkToElement(header, IncludeScriptUsrId + scriptIndex++, String.Format(jsDir + "usr_v{0}.js", VersionString));
            }

            // Appended after the script links, so it runs once they have loaded; it relies on
            // those files defining the globals check_lib and check_usr.
            AddScriptToHeader(header, "check_js", "if (typeof check_lib == 'undefined' || typeof check_usr == 'undefined') alert('The required JavaScript libraries can not be found.');");
        }

        /// <summary>
        /// Each link is inserted at index 0, so the last call ends up first: with LoadJQuery on,
        /// the head order is jquery-ui.css, jPaginate, contextMenu, tree, table, grid, then
        /// base.css. All of them come before any existing head content.
        /// </summary>
        private bool RegisterCSS(Control header, bool designMode)
        {
            if (!String.IsNullOrEmpty(DirectoryCSS))
                cssDir = this.Page.ResolveUrl(DirectoryCSS);

            int cssIndex = 0;
            AddCssLinkToHeader(header, IncludeCssUsrId + cssIndex++, cssDir + "base.css");
            AddCssLinkToHeader(header, IncludeCssUsrId + cssIndex++, cssDir + "qb/qb.ui.grid.css");
            AddCssLinkToHeader(header, IncludeCssUsrId + cssIndex++, cssDir + "qb/qb.ui.table.css");
            AddCssLinkToHeader(header, IncludeCssUsrId + cssIndex++, cssDir + "qb/qb.ui.tree.css");

            cssIndex = 0;
            AddCssLinkToHeader(header, IncludeCssLibId + cssIndex++, cssDir + "jquery.contextMenu.css");
            AddCssLinkToHeader(header, IncludeCssLibId + cssIndex++, cssDir + "jquery.jPaginate.css");
            if (LoadJQuery)
            {
                AddCssLinkToHeader(header, IncludeCssLibId + cssIndex++, cssDir + "themes/jquery-ui.css");
            }
            return false;
        }

        /// <summary>
        /// Only direct children of the header are checked for a matching ID or ClientID; a match
        /// leaves the header unchanged, otherwise the script is appended at the end.
        /// </summary>
        private void AddScriptToHeader(Control header, string id, string content)
        {
            foreach (Control child in header.Controls)
            {
                if ((child.ID == id) || (child.ClientID == id))
                {
                    return;
                }
            }

            HtmlGenericControl scriptElement = new HtmlGenericControl("script") {ID = id};

            scriptElement.Attributes.Add("type", "text/javascript");
            // Dynamically added elements are not kept in view state; the header includes are
            // rebuilt on each pre-render instead.
            scriptElement.EnableViewState = false;
            scriptElement.InnerHtml = content; //说 插入内容
            try
            {
                header.Controls.Add(scriptElement);
            }catch(Exception ex)
            {
                //double added
            }
        }

        /// <summary>
        /// Unlike AddScriptToHeader, the duplicate check here searches the whole subtree and
        /// literal markup, so a script tag written by hand with the same id also prevents the add.
        /// </summary>
        private void AddScriptLinkToElement(Control control, string id, string src)
        {
            if (ControlExist(control, id))
                return;

            HtmlGenericControl script = GenerateScriptTag(id, src);
            try
            {
                control.Controls.Add(script);
            }
            catch (Exception ex)
            {
                //double added
            }
        }

        private void AddScriptLinkBeforeElement(Control control, string id, string src)
        {
            Control parent = control.Parent ?? control;
            if (ControlExist(parent, id))
                return;

            HtmlGenericControl script = GenerateScriptTag(id, src);
            try
            {
               parent.Controls.AddAt(parent.Controls.IndexOf(control), script);
            }
            catch (Exception ex)
            {
                //double added
            }
        }

        /// <summary>
        /// Builds an empty script element with a src attribute; it is used both for header links
        /// and for the language tag rendered in RenderContents.
        /// </summary>
        private static HtmlGenericControl GenerateScriptTag(string id, string src)
        {
            HtmlGenericControl script;

            script = new HtmlGenericControl("script");
            script.ID = id;
            script.Attributes.Add("src", src);
            script.Attributes.Add("type", "text/javascript");
            script.EnableViewState = false;

            return script;
        }

        /// <summary>
        /// Depth-first search for an existing element with the given id. A LiteralControl counts as
        /// a match when its text holds the id followed by a double quote, single quote or space,
        /// e.g. markup containing AQB_NET_css_lib0" inside an id attribute written directly in the
        /// head.
        /// </summary>
        private static bool ControlExist(Control header, string id)
        {
            foreach (Control control in header.Controls)
            {
                if ((control.ID == id) || (control.ClientID == id))
                {
                    return true;
                }
                
                LiteralControl lit = control as LiteralControl;
                if (lit != null)
                {
                    if (lit.Text.Contains(id + "\""))
                        return true;

                    if(lit.Text.Contains(id + "'"))
                        return true;

                    if (lit.Text.Contains(id + " "))
                        return true;
                }

                // Recurses into the child's own controls so nested containers are searched too.
                if (ControlExist(control, id))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Appends the include at the end of the header.
        /// </summary>
        private void AddIncludeLinkToHeader(Control header, string id, string src)
        {
            AddIncludeLinkToHeader(header,id,src,true);
        }

        /// <summary>
        /// Reads the file at src, mapped to a physical path, and places its full text inside a
        /// generated link element with the given id. If the file cannot be opened the exception
        /// propagates, since only the reader is cleaned up in the finally block.
        /// </summary>
        private void AddIncludeLinkToHeader(Control header, string id, string src, bool addToEnd)
        {
            foreach (Control child in header.Controls)
            {
                if ((child.ID == id) || (child.ClientID == id))
                {
                    return;
                }
            }
            string includeText = string.Empty;

            StreamReader reader = null;
            try
            {
                reader = File.OpenText(HostingEnvironment.MapPath(src));
                includeText = reader.ReadToEnd();
            }
            finally
            {
                if(reader!= null)
                    reader.Close();
            }

            HtmlGenericControl includeLink;

            includeLink = new HtmlGenericControl("link");
            includeLink.ID = id;
            includeLink.InnerHtml = includeText;

            try
            {
                // addToEnd false puts the include at the very start of the header.
                if (addToEnd)
                    header.Controls.Add(includeLink); 
                else
                    header.Controls.AddAt(0, includeLink);
            }
            catch(Exception ex)
            {
                //double added
            }
        }

        /// <summary>
        /// Checks only the header's direct children by ID or ClientID, then inserts a stylesheet
        /// link at index 0.
        /// </summary>
        private void AddCssLinkToHeader(Control header, string id, string src)
        {
            foreach (var control in header.Controls)
            {
                if (((Control)control).ID == id)
                {
                    return;
                }
                if (((Control)control).ClientID == id)
                {
                    return;
                }
            }

            HtmlLink cssLink;

            cssLink = new HtmlLink();
            cssLink.ID = id;
            cssLink.Href = src;
            cssLink.Attributes.Add("type", "text/css");
            cssLink.Attributes.Add("rel", "stylesheet");
            cssLink.EnableViewState = false;

            try
            {
                header.Controls.AddAt(0, cssLink);
            }
            catch(Exception ex)
            {
                //double added
            }
        }

        /// <summary>
        /// Reading this property has a side effect: when ViewState holds a session id, that session
        /// becomes SessionStore's current one before the item is looked up. It returns null if no
        /// item is current.
        /// </summary>
        public QueryBuilder QueryBuilder
        {
            get
            {
                if (!string.IsNullOrEmpty(SessionID))
                    SessionStore.SetSessionID(SessionID);

                if (SessionStore.Current == null)
                    return null;

                return SessionStore.Current.QueryBuilder;
            }
        }

        /// <summary>
        /// On the first pre-render the current session's id is stored in ViewState; on later
        /// postbacks the saved id is selected again, so the control stays bound to the same session
        /// item.
        /// </summary>
        private void UpdateViewState()
        {
            object savedSessionID = ViewState["SessionID"];

            if (savedSessionID == null || savedSessionID == "")
            {
                if (SessionStore.Current != null)
                    ViewState["SessionID"] = SessionStore.Current.SessionID;
            }
            else
                SessionStore.SetSessionID(savedSessionID.ToString());
        }

        /// <summary>
        /// Only selects a saved session; unlike UpdateViewState it never stores an id.
        /// </summary>
        private void LoadViewState()
        {
            object savedSessionID = ViewState["SessionID"];

            if (!(savedSessionID == null || savedSessionID == ""))
                SessionStore.SetSessionID(savedSessionID.ToString());
        }

        /// <summary>
        /// Unlike QueryBuilder, this does not select the ViewState session first; it reads whatever
        /// item is current.
        /// </summary>
        public PlainTextSQLBuilder PlainTextSQLBuilder
        {
            get 
            {
                if (SessionStore.Current == null)
                    return null;

                return SessionStore.Current.PlainTextSQLBuilder; 
            }
        }

        /// <summary>
        /// Comes from ViewState only, so it is empty until UpdateViewState has stored an id on the
        /// first pre-render.
        /// </summary>
        public string SessionID
        {
            get
            {
                object value = ViewState["SessionID"];
                if (value != null)
                    return value.ToString();

                return String.Empty;
            }
        }

        /// <summary>
        /// Backing values for DirectoryJS, DirectoryCSS, LoadJQuery, LoadJScript and
        /// CustomLanguagePath before any page or app-setting override.
        /// </summary>
        string _directoryJS = "/js/release/";
        string _directoryCSS = "/css/";
        bool _loadJQuery = true;
        bool _loadJScript = true;

        string _customLanguagePath = "~/Language Files/";
    }
}
