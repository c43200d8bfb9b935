/*
 * Renders the server-side markup for the query-building canvas as a single div. A caller's action
 * fills a private settings object once at construction, and each GetHtml call turns those settings
 * into CSS classes and attributes on that outer div. Inside the div are an empty graph container
 * and a hidden container. The hidden container holds the context-menu placeholder, the datasource
 * and link property dialogs, and one query-properties block per SQL dialect. An overlay with empty
 * message and loader elements follows last. Dialog titles and labels come from the current session
 * store's localizer at render time, while the rest of the markup is fixed text.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;
using CyviNix.SyveVio.Web.Server;

namespace CyviNix.SyveVio.Web.Mvc.UI
{
    /// <summary>
    /// Holds no state besides the settings object, so GetHtml can be called any number of times and
    /// each call builds the markup again from the same settings and the localized text current at
    /// that moment.
    /// </summary>
    public class CanvasExtension
    {
        /// <summary>
        /// Created here and never exposed, so the action passed to the constructor is the only code
        /// that can set it; readonly fixes the reference, not the values inside it.
        /// </summary>
        private readonly CanvasSettings settings = new CanvasSettings();

        public CanvasExtension(Action<CanvasSettings> method)
        {
            // The action must not be null, since Invoke is called on it directly; it runs exactly
            // once, before any render, so whatever it sets is what every later GetHtml call sees.
            method.Invoke(settings);
        }

        /// <summary>
        /// Returns an MvcHtmlString, so a Razor view writes the markup as-is instead of
        /// HTML-encoding it a second time.
        /// </summary>
        public MvcHtmlString GetHtml()
        {
            return Render();
        }

        /// <summary>
        /// Starts from a new TagBuilder on every call, which is why the Attributes.Add calls below
        /// never meet a key left from an earlier render; within one call each key is added once,
        /// and Add would throw on a key already present.
        /// </summary>
        private MvcHtmlString Render()
        {
            var builder = new TagBuilder("div");
            // The id is fixed rather than taken from settings, so every rendered canvas carries
            // this same id.
            builder.Attributes.Add("id", "qb-ui-canvas");

            // Only RightToLeft adds a class; any other direction leaves the default layout.
            // AddCssClass merges every class into the one class attribute, placing each new class
            // before the ones already added, so the output order is the reverse of these calls,
            // which has no effect on matching.
            if (settings.Direction == ContentDirection.RightToLeft)
                builder.AddCssClass("RightToLeft");

            // Deny and AllowJoinTypeChanging each add their own class; any other LinkManipulations
            // value adds neither, which leaves link editing unrestricted at this level.
            if (settings.AllowLinkManipulations == Server.Models.LinkManipulations.Deny)
                builder.AddCssClass("DenyLinkManipulations");

            if (settings.AllowLinkManipulations == Server.Models.LinkManipulations.AllowJoinTypeChanging)
                builder.AddCssClass("AllowJoinTypeChanging");

            // Each field-list column is checked on its own, and a Hide class is added only when
            // that column's Visible flag is false; with all four hidden, all four classes appear
            // together. FieldListOptions and each column's options object are read without null
            // checks, so they must be set.
            if (!settings.FieldListOptions.DescriptionColumnOptions.Visible)
                builder.AddCssClass("HideColumnDescription");

            if (!settings.FieldListOptions.NameColumnOptions.Visible)
                builder.AddCssClass("HideColumnName");

            if (!settings.FieldListOptions.TypeColumnOptions.Visible)
                builder.AddCssClass("HideColumnType");

            if (!settings.FieldListOptions.MarkColumnOptions.Visible)
                builder.AddCssClass("HideColumnMark");

            // The three Disable flags only mark the outer div; the matching dialog markup further
            // down is still emitted in full either way.
            if (settings.DisableQueryPropertiesDialog)
                builder.AddCssClass("DisableQueryPropertiesDialog");

            if (settings.DisableLinkPropertiesDialog)
                builder.AddCssClass("DisableLinkPropertiesDialog");

            // As with the other two flags, a false value adds nothing, so the absence of the class
            // is what leaves the dialog enabled.
            if (settings.DisableDatasourcePropertiesDialog)
                builder.AddCssClass("DisableDatasourcePropertiesDialog");

            // Values are written as the settings hold them, with no formatting or checks here.
            builder.Attributes.Add("defaultWidth", settings.DefaultDatasourceWidth);
            // The defaultHeight attribute is filled from the maximum-height setting, not from a
            // plain default height.
            builder.Attributes.Add("defaultHeight", settings.MaxDefaultDatasourceHeight);
            // Only null falls back to the fixed colour; an empty string is kept and written as an
            // empty linkcolor attribute.
            builder.Attributes.Add("linkcolor", settings.LinkColor ?? "#000B9D");

            // One verbatim string with localized text spliced in by concatenation, where doubled
            // quotes stand for literal quotes; every Localizer read goes through
            // SessionStore.Current, so a current session with a localizer must exist when Render
            // runs. The graph container is emitted empty. In the datasource dialog the object name
            // is readonly with tabindex -1, and so are both object fields of the link dialog,
            // which leaves the alias, the two select-all checkboxes and the join expression as the
            // editable fields. Every dialect block is emitted on every render regardless of
            // settings, and the blocks reuse the same input names (Select, FetchFirstText and
            // others), so only the block ids tell them apart. The Select radio values are not
            // renumbered per block: 2 appears only in the Access block and 4 only in the Oracle
            // block, so most blocks run 0, 1, 3. The Teradata GroupByWith radios likewise use 0, 1
            // and 3.
            builder.InnerHtml =
            @"<div id=""qb-ui-canvas-graph"" ></div>
								<div class=""canvas-hidden"" >
									<div id=""qb-ui-table-context-menu""></div>
									<div id=""table-properties-dialog"" class=""qb-ui-table-property-dialog"" title=""" + SessionStore.Current.Localizer.DataSourcePropertiesForm.Title + @""" style=""display: none"">
				<table class=""format-table"">
					<tr>
						<td class=""form-label"">
							<label for=""object-name"">" + SessionStore.Current.Localizer.DataSourcePropertiesForm.Object + @"</label>
						</td>
						<td class=""form-input"">
							<input readonly=""true"" tabindex=""-1"" type=""text"" name=""object-name"" id=""object-name"" class=""text ui-widget-content ui-corner-all"" />
						</td>
					</tr>
					<tr>
						<td class=""form-label"">
							<label for=""object-alias"">" + SessionStore.Current.Localizer.DataSourcePropertiesForm.Alias + @"</label>
						</td>
						<td class=""form-input"">
							<input type=""text"" name=""object-alias"" id=""object-alias"" class=""text ui-widget-content ui-corner-all"" />
						</td>
					</tr>
				</table>
			</div>
			<div id=""link-properties-dialog"" class=""qb-ui-link-property-dialog"" title=""" + SessionStore.Current.Localizer.LinkPropertiesForm.Title + @""" style=""display: none"">
				<table class=""format-table"">
					<tr>
						<td class=""from-object-label"">
							<label for=""from-object"">" + SessionStore.Current.Localizer.LinkPropertiesForm.LeftObject + @"</label>
						</td>
						<td class=""to-object-label"">
							<label for=""to-object"">" + SessionStore.Current.Localizer.LinkPropertiesForm.RightObject + @"</label>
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
							<label for=""from-object-select"">" + SessionStore.Current.Localizer.LinkPropertiesForm.SelectAllFromLeft + @"</label>
						</td>
						<td class=""to-object-select"" nowrap=""true"">
							<label for=""to-object-select"">" + SessionStore.Current.Localizer.LinkPropertiesForm.SelectAllFromRight + @"</label>
							<input type=""checkbox"" value=""1"" name=""to-object-select"" id=""to-object-select"" />
						</td>
					</tr>
					<tr>
						<td class=""object-expression-label"" colspan=""2"">" + SessionStore.Current.Localizer.LinkPropertiesForm.JoinExpression + @"</td>
					</tr>
					<tr>
						<td class=""object-expression-input"" colspan=""2"">
							<input type=""text"" name=""object-expression-input"" class=""text ui-widget-content ui-corner-all"" />
						</td>
					</tr>
				</table>
			</div>
        <div id=""qb-ui-query-props-Access"" class=""contextMenu1"" title=""" + SessionStore.Current.Localizer.QueryPropertiesForm.Title + @""">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>" + SessionStore.Current.Localizer.QueryPropertiesForm.Default + @"</span><br/>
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
        <div id=""qb-ui-query-props-DB2"" class=""contextMenu1"" title=""" + SessionStore.Current.Localizer.QueryPropertiesForm.Title + @""">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>" + SessionStore.Current.Localizer.QueryPropertiesForm.Default + @"</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
            </fieldset>
            <fieldset>
                <input type=""checkbox"" value=""1"" name=""FetchFirst""/> <span>Fetch FIRST</span>
                <input type=""text"" value="""" name=""FetchFirstText""/>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-FB"" class=""contextMenu1"" title=""" + SessionStore.Current.Localizer.QueryPropertiesForm.Title + @""">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>" + SessionStore.Current.Localizer.QueryPropertiesForm.Default + @"</span><br/>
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
        <div id=""qb-ui-query-props-MSSQLCE"" class=""contextMenu1"" title=""" + SessionStore.Current.Localizer.QueryPropertiesForm.Title + @""">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>" + SessionStore.Current.Localizer.QueryPropertiesForm.Default + @"</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
            </fieldset>
            <fieldset>
                <input type=""checkbox"" value=""1"" name=""FetchFirst""/> <span>TOP (</span>
                <input type=""text"" value="""" name=""FetchFirstText""/> <span>)</span>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-MSSQL"" class=""contextMenu1"" title=""" + SessionStore.Current.Localizer.QueryPropertiesForm.Title + @""">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>" + SessionStore.Current.Localizer.QueryPropertiesForm.Default + @"</span><br/>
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
        <div id=""qb-ui-query-props-Oracle"" class=""contextMenu1"" title=""" + SessionStore.Current.Localizer.QueryPropertiesForm.Title + @""">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>" + SessionStore.Current.Localizer.QueryPropertiesForm.Default + @"</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
                <input type=""radio"" name=""Select"" value=""4""/><span>UNIQUE</span><br/>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-PostgreSQL"" class=""contextMenu1"" title=""" + SessionStore.Current.Localizer.QueryPropertiesForm.Title + @""">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>" + SessionStore.Current.Localizer.QueryPropertiesForm.Default + @"</span><br/>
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
        <div id=""qb-ui-query-props-SQLite"" class=""contextMenu1"" title=""" + SessionStore.Current.Localizer.QueryPropertiesForm.Title + @""">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>" + SessionStore.Current.Localizer.QueryPropertiesForm.Default + @"</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
            </fieldset>
            <fieldset>
                <input type=""checkbox"" value=""1"" name=""FetchLimit""/> <span class=""width50"">LIMIT</span> <input type=""text"" value="""" name=""FetchLimitText""/><br/>
                <input type=""checkbox"" value=""1"" name=""FetchOffset""/> <span class=""width50"">OFFSET</span> <input type=""text"" value="""" name=""FetchOffsetText""/>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-Sybase"" class=""contextMenu1"" title=""" + SessionStore.Current.Localizer.QueryPropertiesForm.Title + @""">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>" + SessionStore.Current.Localizer.QueryPropertiesForm.Default + @"</span><br/>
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
        <div id=""qb-ui-query-props-VistaDB"" class=""contextMenu1"" title=""" + SessionStore.Current.Localizer.QueryPropertiesForm.Title + @""">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>" + SessionStore.Current.Localizer.QueryPropertiesForm.Default + @"</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
            </fieldset>
            <fieldset>
                <input type=""checkbox"" value=""1"" name=""FetchFirst""/> <span>TOP</span>
                <input type=""text"" value="""" name=""FetchFirstText""/>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-Teradata"" class=""contextMenu1"" title=""" + SessionStore.Current.Localizer.QueryPropertiesForm.Title + @""">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>" + SessionStore.Current.Localizer.QueryPropertiesForm.Default + @"</span><br/>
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
                <input type=""radio"" name=""GroupByWith"" value=""0""/><span>" + SessionStore.Current.Localizer.QueryPropertiesForm.Default + @"</span><br/>
                <input type=""radio"" name=""GroupByWith"" value=""1""/><span>CUBE</span><br/>
                <input type=""radio"" name=""GroupByWith"" value=""3""/><span>ROLLUP</span><br/>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-MySQL"" class=""contextMenu1"" title=""" + SessionStore.Current.Localizer.QueryPropertiesForm.Title + @""">
            <fieldset>
                <legend>OPTIONS</legend>
                <input type=""checkbox"" name=""HighPriority"" value=""1""/><span>HIGH PRIORITY</span><br/>
                <input type=""checkbox"" name=""StraightJoin"" value=""1""/><span>STRAIGHT JOIN</span><br/>
                <input type=""checkbox"" name=""SQLBigResult"" value=""1""/><span>SQL BIG RESULT</span><br/>
                <input type=""checkbox"" name=""SQLBufferResult"" value=""1""/><span>SQL BUFFER RESULT</span><br/>
                <input type=""checkbox"" name=""SQLSmallResult"" value=""1""/><span>SQL SMALL RESULT</span><br/>
                <input type=""checkbox"" name=""SQLCalcFoundRows"" value=""1""/><span>SQL CALC FOUND ROWS</span><br/>
                <br/>
                <input type=""checkbox"" name=""SQLCacheOption"" value=""1""/><span>" + SessionStore.Current.Localizer.QueryPropertiesForm.CacheOptions + @"</span><br/>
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
								</div>";
            // The literal's last tag closes the canvas-hidden container, so appending here makes
            // the overlay a direct child of the canvas div, outside the hidden dialogs; the
            // MvcHtmlString joins the inner HTML through its string form.
            builder.InnerHtml += GetOverlay();
            // Concatenating with a string calls TagBuilder.ToString, which renders the whole
            // element: the start tag with id, classes and attributes, then the inner HTML, then
            // the end tag. The trailing newline separates it from whatever the view writes next.
            return MvcHtmlString.Create(builder + "\n");
        }

        /// <summary>
        /// Fixed markup with no settings and no localized text; the nested table, row and cell divs
        /// wrap message and loader elements that start out empty.
        /// </summary>
        private MvcHtmlString GetOverlay()
        {
            return new MvcHtmlString(
                @"<div class='qb-ui-overlay'>
                        <div class='qb-ui-overlay__table'>
                            <div class='qb-ui-overlay__row'>
                                <div class='qb-ui-overlay__cell'>
                                    <div class='qb-ui-overlay__message'></div>
                                    <div class='qb-ui-overlay__loader'></div>
                                </div>
                            </div>
                        </div>
                    </div>");
        }
    }
}
