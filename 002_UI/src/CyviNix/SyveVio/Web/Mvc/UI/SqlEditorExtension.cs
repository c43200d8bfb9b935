/*
 * Renders the SQL editor's textarea container and reads or writes the session's query text,
 * preferring client-edited SQL over the text produced by the builder.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;
using CyviNix.SyveVio.Web.Server;

namespace CyviNix.SyveVio.Web.Mvc.UI
{
	public class SqlEditorSettings
	{
	}

	public class SqlEditorExtension
	{
		private SqlEditorSettings settings;

		public SqlEditorExtension(Action<SqlEditorSettings> method)
		{
			settings = new SqlEditorSettings();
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
			div.InnerHtml = "<textarea id=\"sql-code\"></textarea>";
			return MvcHtmlString.Create(div.ToString() + "\n");
		}

		public string SQL
		{
			get
			{
				if (SessionStore.Current != null)
				{
					// An empty or null ClientSQL counts as unset, so after SQL = "" the getter
					// returns the builder's SQL instead.
					if (!string.IsNullOrEmpty(SessionStore.Current.ClientSQL))
						return SessionStore.Current.ClientSQL;

					var writer = SessionStore.Current.PlainTextSQLBuilder;

					return writer.SQL;
				}

				// Without a current session, the getter returns an empty string and the setter
				// does nothing.
				return string.Empty;
			}
			set
			{
				if (SessionStore.Current == null)
					return;

				SessionStore.Current.ClientSQL = value;
				// Set together with ClientSQL on every assignment, even when the value is null or
				// empty.
				SessionStore.Current.ClientSQLUpdatedFlag = true;
			}
		}
	}
}
