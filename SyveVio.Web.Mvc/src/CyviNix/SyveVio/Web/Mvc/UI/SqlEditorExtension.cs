/*
 * Renders the SQL editor markup and exposes the SQL text through the session. The markup is a
 * refresh button labeled with localized text, the sql-code textarea, and an overlay. Settings come
 * from the caller's action, and ReadOnly adds a readonly attribute to the textarea. The SQL getter
 * prefers text edited on the client over builder-generated text. The setter stores client text and
 * raises the updated flag.
 */
using System;
using System.ComponentModel;
using System.Web.Mvc;
using CyviNix.SyveVio.Web.Server;

namespace CyviNix.SyveVio.Web.Mvc.UI
{
    public class SqlEditorSettings
    {
        private bool _readOnly;

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; }
        }

        /// <summary>
        /// Handlers attach to the current session's event, not to this object, so subscribing needs
        /// an active SessionStore.Current.
        /// </summary>
        public event EditorSQLUpdatedHandler EditorSQLUpdated
        {
            add { SessionStore.Current.EditorSQLUpdated += value; }
            remove { SessionStore.Current.EditorSQLUpdated -= value; }
        }
    }

    public class SqlEditorExtension
    {
        private readonly SqlEditorSettings settings = new SqlEditorSettings();
        public SqlEditorExtension(Action<SqlEditorSettings> method)
        {
            method.Invoke(settings);
        }

        public MvcHtmlString GetHtml()
        {
            return Render();
        }

        private MvcHtmlString Render()
        {
            var div = new TagBuilder("div");
            div.Attributes.Add("id", "qb-ui-editor");
            div.Attributes.Add("class", "block-flat");
            // When not read-only the textarea tag ends with just a space before the closing
            // bracket.
            var readOnly = "";
            if (settings.ReadOnly)
            {
                readOnly = @"readonly=""true""";
            }
            // The label text is read from SessionStore.Current without a null check, so Render
            // needs a session, unlike the SQL property.
            div.InnerHtml = @"
                <div class=""qb-ui-editor-refresh-button-container"">
                    <button class=""qb-ui-editor-refresh-button"" role=""menuitem"" aria-labelledby=""qb-ui-editor-refresh-button-label"">
                        <div class=""icon second-icon""></div>
                        <div class=""icon first-icon""></div>
                    </button>
                    <label id=""qb-ui-editor-refresh-button-label"" class=""qb-ui-editor-refresh-button-label"">
                        <div>
                            <p>" + SessionStore.Current.Localizer.Strings.RefreshSQL + @"</p>
                        </div>
                    </label>
                </div>
                <textarea id=""sql-code"" name=""sql-code"" " + readOnly + "></textarea>";
            div.InnerHtml += GetOverlay();
            return MvcHtmlString.Create(div + "\n");
        }

        private MvcHtmlString GetOverlay()
        {
            return new MvcHtmlString("<div class='qb-ui-overlay'></div>");
        }

        public string SQL
        {
            get
            {
                if (SessionStore.Current != null)
                {
                    // Non-empty ClientSQL wins. Null or empty text falls back to the SQL produced
                    // by the plain-text builder.
                    if (!string.IsNullOrEmpty(SessionStore.Current.ClientSQL))
                        return SessionStore.Current.ClientSQL;
                    else
                        return SessionStore.Current.PlainTextSQLBuilder.SQL;
                }
                else
                    return string.Empty;
            }
            set
            {
                if (SessionStore.Current == null)
                    return;

                // The flag is raised on every assignment, including null or unchanged text.
                SessionStore.Current.ClientSQL = value;
                SessionStore.Current.ClientSQLUpdatedFlag = true;
            }
        }
    }
}
