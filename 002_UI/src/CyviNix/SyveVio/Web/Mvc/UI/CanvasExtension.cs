/*
 * Builds the server-side HTML for the query-building canvas. A caller-supplied action fills one
 * CanvasSettings object at construction, and each GetHtml call turns those settings into a single
 * div. Choices in the settings become CSS classes and two size attributes on that outer div. Its
 * inner markup is a fixed template of hidden dialogs: a table-properties dialog, a link-properties
 * dialog and one query-properties panel per SQL dialect. The dialog captions come from the
 * localizer of the current session. Nothing is cached, so every call rebuilds the string from the
 * settings and the session as they are at that moment.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;
using CyviNix.SyveVio.Web.Server;
using CyviNix.SyveVio.Web.Server.Models;

namespace CyviNix.SyveVio.Web.Mvc.UI
{
	/// <summary>
	/// Holds one CanvasSettings instance and renders it. The constructor's callback sets the
	/// options, and Render only reads them, so the output reflects exactly what the callback left
	/// in the object.
	/// </summary>
	public class CanvasExtension
	{
		/// <summary>
		/// Created in the constructor and never reassigned. Render reads its direction,
		/// link-manipulation mode, field-list column visibility, the three dialog switches and the
		/// two datasource size values.
		/// </summary>
		private CanvasSettings settings;

		/// <summary>
		/// Expects a non-null callback. The settings object is created first and then handed to
		/// method, which sets whatever options it needs before any rendering can happen. A null
		/// method makes the Invoke call throw NullReferenceException.
		/// </summary>
		public CanvasExtension(Action<CanvasSettings> method)
		{
			// Each extension instance gets its own new CanvasSettings, and the callback receives
			// it before any other code can read it.
			settings = new CanvasSettings();
			// Runs synchronously, so the settings are final for rendering once the constructor
			// returns. An exception thrown inside the callback escapes the constructor, and no
			// extension object is produced.
			method.Invoke(settings);
		}

		/// <summary>
		/// Entry point for views. Render is private, so this is the only way to obtain the markup;
		/// two calls give two separately built strings, which differ if the session's localizer
		/// changed in between.
		/// </summary>
		public MvcHtmlString GetHtml()
		{
			return Render();
		}

		/// <summary>
		/// Reads both settings and SessionStore.Current.Localizer, so it needs a non-null current
		/// session, or the first localizer access throws NullReferenceException. The outer div gets
		/// its id, then the classes chosen from settings, then defaultWidth and defaultHeight, then
		/// the filled template as inner HTML. The two link-manipulation checks compare one value
		/// with different members, so at most one of DenyLinkManipulations and
		/// AllowJoinTypeChanging is added, and neither for any other mode. The result is wrapped in
		/// MvcHtmlString so Razor writes it out without encoding it again.
		/// </summary>
		private MvcHtmlString Render()
		{
			// TagBuilder collects attributes and classes and HTML-encodes attribute values when it
			// renders; only InnerHtml is emitted exactly as given.
			var div = new TagBuilder("div");
			// Attributes is a dictionary, so adding the same key a second time on this builder
			// would throw ArgumentException. Each key is added once here: id, defaultWidth and
			// defaultHeight.
			div.Attributes.Add("id", "qb-ui-canvas");

			//RightToLeft
			if (settings.Direction == ContentDirection.RightToLeft)
				div.AddCssClass("RightToLeft");

			//DisableLinkManipulations
			if (settings.AllowLinkManipulations == LinkManipulations.DisableManipulations)
				div.AddCssClass("DenyLinkManipulations");
			//EnableJoinManipulations
			if (settings.AllowLinkManipulations == LinkManipulations.AllowJoinTypeChanging)
				div.AddCssClass("AllowJoinTypeChanging");

			//FieldListOptions
			if (!settings.FieldListOptions.DescriptionColumnOptions.Visible)
				div.AddCssClass("HideColumnDescription");
			// Every field-list column that is not Visible adds its own Hide class. For example,
			// hiding the name and type columns yields HideColumnName and HideColumnType together.
			// AddCssClass merges them into the one class attribute along with any RightToLeft or
			// link class added earlier.
			if (!settings.FieldListOptions.NameColumnOptions.Visible)
				div.AddCssClass("HideColumnName");
			// Visibility is read through FieldListOptions and its per-column option objects
			// without null checks, so those objects must exist on the settings before Render runs.
			if (!settings.FieldListOptions.TypeColumnOptions.Visible)
				div.AddCssClass("HideColumnType");
			// With all four columns visible, no Hide class is added, and the div carries only the
			// classes chosen by direction, link mode and the dialog switches that follow.
			if (!settings.FieldListOptions.MarkColumnOptions.Visible)
				div.AddCssClass("HideColumnMark");

			//QueryPropertiesDialog
			if (settings.DisableQueryPropertiesDialog)
				div.AddCssClass("DisableQueryPropertiesDialog");

			//QueryLinkProperties
			if (settings.DisableLinkPropertiesDialog)
				div.AddCssClass("DisableLinkPropertiesDialog");

			//DatasourcePropertiesDialog
			if (settings.DisableDatasourcePropertiesDialog)
				div.AddCssClass("DisableDatasourcePropertiesDialog");

			//DefaultWidth
			div.Attributes.Add("defaultWidth", settings.DefaultDatasourceWidth);

			//MaxDefaultHeight
			div.Attributes.Add("defaultHeight", settings.MaxDefaultDatasourceHeight);

			// The template uses numbered placeholders {0} to {36}, filled by position from the
			// arguments below. {0}, {1} and {5} are element ids, {2}-{4} and {6}-{11} are dialog
			// captions, and from {12} each dialect panel takes its title and then its default
			// Select label. The pairing breaks at the end, where {34} labels the Teradata GROUP BY
			// default and {36} is the MySQL cache-option caption. Adding a placeholder therefore
			// means renumbering the later ones and reordering the arguments to match. A number
			// beyond the last argument makes string.Format throw FormatException, and literal
			// braces in the markup would need doubling.
			div.InnerHtml = string.Format(@"<div id=""{0}"" ></div>
								<div class=""canvas-hidden"" >
									<div id=""{1}"" class=""qb-ui-table-property-dialog"" title=""{2}"" style=""display: none"">
				<table class=""format-table"">
					<tr>
						<td class=""form-label"">
							<label for=""object-name"">{3}</label>
						</td>
						<td class=""form-input"">
							<input readonly=""true"" tabindex=""-1"" type=""text"" name=""object-name"" id=""object-name"" class=""text ui-widget-content ui-corner-all"" />
						</td>
					</tr>
					<tr>
						<td class=""form-label"">
							<label for=""object-alias"">{4}</label>
						</td>
						<td class=""form-input"">
							<input type=""text"" name=""object-alias"" id=""object-alias"" class=""text ui-widget-content ui-corner-all"" />
						</td>
					</tr>
				</table>
			</div>
			<div id=""{5}"" class=""qb-ui-link-property-dialog"" title=""{6}"" style=""display: none"">
				<table class=""format-table"">
					<tr>
						<td class=""from-object-label"">
							<label for=""from-object"">{7}</label>
						</td>
						<td class=""to-object-label"">
							<label for=""to-object"">{8}</label>
						</td>
					</tr>
					<tr>
						<td class=""from-object-input"">
							<input readonly=""true"" tabindex=""-1"" type=""text"" id=""from-object"" name=""from-object"" class=""text ui-widget-content ui-corner-all"" />
						</td>
						<td class=""to-object-input"">
							<input readonly=""true"" tabindex=""-1"" type=""text"" id=""to-object"" name=""to-object"" class=""text ui-widget-content ui-corner-all"" />
						</td>
					</tr>
					<tr>
						<td class=""from-object-select"" nowrap=""true"">
							<input type=""checkbox"" value=""1"" name=""from-object-select"" id=""from-object-select"" />
							<label for=""from-object-select"">{9}</label>
						</td>
						<td class=""to-object-select"" nowrap=""true"">
							<label for=""to-object-select"">{10}</label>
							<input type=""checkbox"" value=""1"" name=""to-object-select"" id=""to-object-select"" />
						</td>
					</tr>
					<tr>
						<td class=""object-expression-label"" colspan=""2"">{11}</td>
					</tr>
					<tr>
						<td class=""object-expression-input"" colspan=""2"">
							<input type=""text"" name=""object-expression-input"" class=""text ui-widget-content ui-corner-all"" />
						</td>
					</tr>
				</table>
			</div>
        <div id=""qb-ui-query-props-Access"" class=""contextMenu1"" title=""{12}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{13}</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""2""/><span>DISTINCTROW</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
            </fieldset>
            <fieldset>
                <input type=""checkbox"" value=""1"" name=""FetchFirst""/> <span class=""width40"">TOP</span>
                <input type=""text"" value="""" name=""FetchFirstText""/>
                <input type=""checkbox"" value=""1"" name=""FetchFirstPercent""/> <span>PERCENT</span>
            </fieldset>
            <fieldset>
                <input type=""checkbox"" value=""1"" name=""Into""/> <span class=""width40"">INTO</span>
                <input type=""text"" value="""" name=""IntoText""/>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-DB2"" class=""contextMenu1"" title=""{14}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{15}</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
            </fieldset>
            <fieldset>
                <input type=""checkbox"" value=""1"" name=""FetchFirst""/> <span>Fetch FIRST</span>
                <input type=""text"" value="""" name=""FetchFirstText""/>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-FB"" class=""contextMenu1"" title=""{16}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{17}</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
            </fieldset>
            <fieldset>
                <input type=""checkbox"" value=""1"" name=""FetchFirst""/> <span class=""width40"">FIRST</span>
                <input type=""text"" value="""" name=""FetchFirstText""/><br/>
                <input type=""checkbox"" value=""1"" name=""FetchSkip""/> <span class=""width40"">SKIP</span>
                <input type=""text"" value="""" name=""FetchSkipText""/>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-MSSQLCE"" class=""contextMenu1"" title=""{18}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{19}</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
            </fieldset>
            <fieldset>
                <input type=""checkbox"" value=""1"" name=""FetchFirst""/> <span>TOP (</span>
                <input type=""text"" value="""" name=""FetchFirstText""/> <span>)</span>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-MSSQL"" class=""contextMenu1"" title=""{20}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{21}</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
            </fieldset>
            <fieldset>
                <input type=""checkbox"" value=""1"" name=""FetchFirst""/> <span class=""width40"">TOP</span>
                <input type=""text"" value="""" name=""FetchFirstText""/>
                <input type=""checkbox"" value=""1"" name=""FetchFirstPercent""/> <span>PERCENT</span>
                <input type=""checkbox"" value=""1"" name=""FetchFirstWithTies""/> <span>WITH TIES</span>
            </fieldset>
            <fieldset>
                <input type=""checkbox"" value=""1"" name=""Into""/> <span class=""width40"">INTO</span>
                <input type=""text"" value="""" name=""IntoText""/>
            </fieldset>
            <fieldset>
                <span>GROUP BY</span> <input type=""checkbox"" value=""1"" name=""GroupByAll""/> <span>ALL</span>
                <select name=""GroupByWith"">
                    <option value=""0"">(none)</option>
                    <option value=""1"">WITH CUBE</option>
                    <option value=""2"">WITH ROLLUP</option>
                </select>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-Oracle"" class=""contextMenu1"" title=""{22}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{23}</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
                <input type=""radio"" name=""Select"" value=""4""/><span>UNIQUE</span><br/>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-PostgreSQL"" class=""contextMenu1"" title=""{24}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{25}</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
            </fieldset>
            <fieldset>
                <input type=""checkbox"" value=""1"" name=""FetchLimit""/> <span class=""width50"">LIMIT</span> <input type=""text"" value="""" name=""FetchLimitText""/> <br/>
                <input type=""checkbox"" value=""1"" name=""FetchOffset""/> <span class=""width50"">OFFSET</span> <input type=""text"" value="""" name=""FetchOffsetText""/>
            </fieldset>
            <fieldset>
                <input type=""checkbox"" value=""1"" name=""Into""/> <span>INTO</span> <input type=""checkbox"" value=""1"" name=""Temporary""/> <span>TEMPORARY</span> <br/>
                <span class=""width75"">TABLE</span> <input type=""text"" value="""" name=""Table""/>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-SQLite"" class=""contextMenu1"" title=""{26}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{27}</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
            </fieldset>
            <fieldset>
                <input type=""checkbox"" value=""1"" name=""FetchLimit""/> <span class=""width50"">LIMIT</span> <input type=""text"" value="""" name=""FetchLimitText""/><br/>
                <input type=""checkbox"" value=""1"" name=""FetchOffset""/> <span class=""width50"">OFFSET</span> <input type=""text"" value="""" name=""FetchOffsetText""/>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-Sybase"" class=""contextMenu1"" title=""{28}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{29}</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
            </fieldset>
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""SelectAll"" value=""0""/><span>All records</span><br/>
                <input type=""radio"" name=""SelectAll"" value=""1""/><span>FIRST</span><br/>
                <input type=""radio"" name=""SelectAll"" value=""2""/><span>TOP</span> <input type=""text"" value="""" name=""FetchFirstText""/> <input type=""checkbox"" value=""1"" name=""StartingAt""/> <span>STARTING AT</span> <input type=""text"" value="""" name=""StartingAtText""/>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-VistaDB"" class=""contextMenu1"" title=""{30}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{31}</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
            </fieldset>
            <fieldset>
                <input type=""checkbox"" value=""1"" name=""FetchFirst""/> <span>TOP</span>
                <input type=""text"" value="""" name=""FetchFirstText""/>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-Teradata"" class=""contextMenu1"" title=""{32}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{33}</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
            </fieldset>
            <fieldset>
                <input type=""checkbox"" value=""1"" name=""FetchFirst""/> <span class=""width40"">TOP</span>
                <input type=""text"" value="""" name=""FetchFirstText""/>
                <input type=""checkbox"" value=""1"" name=""FetchFirstPercent""/> <span>PERCENT</span>
                <input type=""checkbox"" value=""1"" name=""FetchFirstWithTies""/> <span>WITH TIES</span>
            </fieldset>
            <fieldset>
                <legend>GROUP BY</legend>
                <input type=""radio"" name=""GroupByWith"" value=""0""/><span>{34}</span><br/>
                <input type=""radio"" name=""GroupByWith"" value=""1""/><span>CUBE</span><br/>
                <input type=""radio"" name=""GroupByWith"" value=""3""/><span>ROLLUP</span><br/>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-MySQL"" class=""contextMenu1"" title=""{35}"">
            <fieldset>
                <legend>OPTIONS</legend>
                <input type=""checkbox"" name=""HighPriority"" value=""1""/><span>HIGH PRIORITY</span><br/>
                <input type=""checkbox"" name=""StraightJoin"" value=""1""/><span>STRAIGHT JOIN</span><br/>
                <input type=""checkbox"" name=""SQLBigResult"" value=""1""/><span>SQL BIG RESULT</span><br/>
                <input type=""checkbox"" name=""SQLBufferResult"" value=""1""/><span>SQL BUFFER RESULT</span><br/>
                <input type=""checkbox"" name=""SQLSmallResult"" value=""1""/><span>SQL SMALL RESULT</span><br/>
                <input type=""checkbox"" name=""SQLCalcFoundRows"" value=""1""/><span>SQL CALC FOUND ROWS</span><br/>
                <br/>
                <input type=""checkbox"" name=""SQLCacheOption"" value=""1""/><span>{36}</span><br/>
                <div class=""margin"">
                    <input type=""radio"" name=""SQLCache"" value=""1""><span>SQL CACHE</span><br/>
                    <input type=""radio"" name=""SQLCache"" value=""0""><span>SQL NO CACHE</span><br/>
                </div>
            </fieldset>

            <fieldset>
                <legend>GROUP BY</legend>
                <input type=""checkbox"" value=""1"" name=""GroupByWithRollup""/> <span>WITH ROLLUP</span>
            </fieldset>

            <fieldset>
                <input type=""checkbox"" value=""1"" name=""FetchLimit""/> <span class=""width50"">LIMIT</span> <input type=""text"" value="""" name=""FetchLimitText""/><br/>
                <input type=""checkbox"" value=""1"" name=""FetchOffset""/> <span class=""width50"">OFFSET</span> <input type=""text"" value="""" name=""FetchOffsetText""/>
            </fieldset>

            <fieldset>
                <input type=""checkbox"" name=""Lock"" value=""1""/><span>LOCK</span> <input type=""radio"" name=""LockFor"" value=""0""><span>FOR UPDATE</span> <input type=""radio"" name=""LockFor"" value=""1""><span>IN SHARE MODE</span><br/>
            </fieldset>
		</div>
								</div>",
								"qb-ui-canvas-graph",
								"table-properties-dialog",
								SessionStore.Current.Localizer.DataSourcePropertiesForm.Title,
								SessionStore.Current.Localizer.DataSourcePropertiesForm.Object,
								SessionStore.Current.Localizer.DataSourcePropertiesForm.Alias,
								"link-properties-dialog",
								SessionStore.Current.Localizer.LinkPropertiesForm.Title,
								SessionStore.Current.Localizer.LinkPropertiesForm.LeftObject,
								SessionStore.Current.Localizer.LinkPropertiesForm.RightObject,
								SessionStore.Current.Localizer.LinkPropertiesForm.SelectAllFromLeft,
								SessionStore.Current.Localizer.LinkPropertiesForm.SelectAllFromRight,
								SessionStore.Current.Localizer.LinkPropertiesForm.JoinExpression,
								SessionStore.Current.Localizer.QueryPropertiesForm.Title,
								SessionStore.Current.Localizer.QueryPropertiesForm.Default,
								SessionStore.Current.Localizer.QueryPropertiesForm.Title,
								SessionStore.Current.Localizer.QueryPropertiesForm.Default,
								SessionStore.Current.Localizer.QueryPropertiesForm.Title,
								SessionStore.Current.Localizer.QueryPropertiesForm.Default,
								SessionStore.Current.Localizer.QueryPropertiesForm.Title,
								SessionStore.Current.Localizer.QueryPropertiesForm.Default,
								SessionStore.Current.Localizer.QueryPropertiesForm.Title,
								SessionStore.Current.Localizer.QueryPropertiesForm.Default,
								SessionStore.Current.Localizer.QueryPropertiesForm.Title,
								SessionStore.Current.Localizer.QueryPropertiesForm.Default,
								SessionStore.Current.Localizer.QueryPropertiesForm.Title,
								SessionStore.Current.Localizer.QueryPropertiesForm.Default,
								SessionStore.Current.Localizer.QueryPropertiesForm.Title,
								SessionStore.Current.Localizer.QueryPropertiesForm.Default,
								SessionStore.Current.Localizer.QueryPropertiesForm.Title,
								SessionStore.Current.Localizer.QueryPropertiesForm.Default,
								SessionStore.Current.Localizer.QueryPropertiesForm.Title,
								SessionStore.Current.Localizer.QueryPropertiesForm.Default,
								SessionStore.Current.Localizer.QueryPropertiesForm.Title,
								SessionStore.Current.Localizer.QueryPropertiesForm.Default,
								SessionStore.Current.Localizer.QueryPropertiesForm.Default,
								SessionStore.Current.Localizer.QueryPropertiesForm.Title,
								SessionStore.Current.Localizer.QueryPropertiesForm.CacheOptions);

			// Returns the rendered div followed by a line break. Inside it, the Select radio
			// values keep one meaning across the dialect panels: 0 for the localized default, 1
			// for DISTINCT and 3 for ALL. Value 2 appears only in the Access panel for DISTINCTROW
			// and 4 only in the Oracle panel for UNIQUE, and the MySQL panel has no Select group.
			return MvcHtmlString.Create(div.ToString() + "\n");
		}
	}
}
