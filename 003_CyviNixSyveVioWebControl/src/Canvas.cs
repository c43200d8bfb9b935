/*
 * Renders the query diagram canvas as a server control with a fixed client id, and keeps its
 * settings in step with the per-request SessionStore.Current object. When a session is current,
 * most public settings are written through to it and read back from it. Without a session they
 * fall back to private fields. During pre-render the control removes its own state classes from
 * CssClass, adds them back from the session and property values, and writes the default datasource
 * size attributes. Rendering then adds a graph div and a hidden container holding the dialog
 * markup, whose labels come from the session localizer. ASP.NET raises PreRender before rendering,
 * so the class list is final when the tag is written.
 */
using System;
using System.ComponentModel;
using System.Linq;
using CyviNix.SyveVio.Web.Server;
using CyviNix.SyveVio.Web.Server.Models;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web;

namespace CyviNix.SyveVio.Web.Control
{
	/// <summary>
	/// ToolboxData sets the tag the designer inserts when the control is dropped from the toolbox;
	/// the designer replaces {0} with the registered tag prefix.
	/// </summary>
	[
	ToolboxData("<{0}:Canvas runat=server />")
	]
	public class Canvas : BaseControl
	{
		/// <summary>
		/// Empty constructor; the field initializers below supply the starting values, such as
		/// AddLink, a fresh FieldListOptions and a visible linked-objects button.
		/// </summary>
		public Canvas() { }

		/// <summary>
		/// Only this control holds this value until OnPreRender copies it into the session.
		/// Changing it after pre-render has run does not change the classes already written for
		/// this request.
		/// </summary>
		private LinkManipulations allowLinkManipulations = LinkManipulations.AddLink;
		/// <summary>
		/// Fallback options, used only when no session is current. If a session becomes current
		/// after the setter ran, the getter returns the session's options rather than this
		/// instance.
		/// </summary>
		private FieldListOptions fieldListOptions = new FieldListOptions();
		/// <summary>
		/// OnPreRender reads this field directly, not through the property. With no setter call it
		/// stays true, so HideLinkedObjectsButton is not added, whatever the session holds.
		/// </summary>
		private bool showLinkedObjectsButton = true;

		#region Public properties

		/// <summary>
		/// Indicates whether the query link manipulations (add, remove, edit) are enabled on the canvas.
		/// </summary>
		[Category("Behavior"), DefaultValue(false), Bindable(true), Description(" ")]
		public LinkManipulations AllowLinkManipulations
		{
			get { return allowLinkManipulations; }
			// The setter only stores the value; the session's copy is updated later, inside
			// OnPreRender.
			set { allowLinkManipulations = value; }
		}

		/// <summary>
		/// Gets or sets the options of query diagram pane table windows.
		/// </summary>
		[DefaultValue(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter))]
		[Description("Options of field lists placed on the diagram pane.")]
		public FieldListOptions FieldListOptions
		{
			get
			{
				// The session's options take precedence. The getter returns the session's own
				// instance, so changing its column options through this property changes session
				// state that OnPreRender later reads.
				if (SessionStore.Current != null)
				{
					return SessionStore.Current.FieldListOptions;
				}
				else
					return fieldListOptions;
			}
			set
			{
				// The value is kept locally first so it still serves as the fallback when no
				// session is current; it is then mirrored into the session when one exists.
				fieldListOptions = value;
				if (SessionStore.Current != null)
				{
					SessionStore.Current.FieldListOptions = fieldListOptions;
				}
			}
		}

		/// <summary>
		/// Gets or sets the maximum default datasource height. Can take "auto", "144px", etc. values.
		/// </summary>
		[Category("Behavior"), Bindable(true), DefaultValue("144"), Description(" ")]
		public string MaxDefaultDatasourceHeight { get; set; }

		/// <summary>
		/// Gets or sets the default datasource width. Can take "auto", "128px", "10%" etc. values.
		/// </summary>
		[Category("Behavior"), Bindable(true), DefaultValue("auto"), Description(" ")]
		public string DefaultDatasourceWidth { get; set; }

		/// <summary>
		/// Enables or disables 'Show linked objects' button in the linked field dropdown
		/// </summary>
		public bool ShowLinkedObjectsButton
		{
			get
			{
				// Reads only from the session. Without a session the getter returns false, not the
				// field value, so a value set with no session is not visible through this
				// property.
				if (SessionStore.Current != null)
				{
					return SessionStore.Current.ShowLinkedObjectsButton;
				}
				else
					return false;
			}
			set
			{
				// The field is updated even when a session exists, because OnPreRender decides the
				// HideLinkedObjectsButton class from this field, not from the session.
				showLinkedObjectsButton = value;
				if (SessionStore.Current != null)
				{
					SessionStore.Current.ShowLinkedObjectsButton = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the disable query properties dialog.
		/// </summary>
		/// <value>The disable query properties dialog.</value>
		[Category("Behavior"), Bindable(true), DefaultValue("false"), Description(" ")]
		public bool DisableQueryPropertiesDialog { get; set; }

		/// <summary>
		/// Gets or sets the disable datasource properties dialog.
		/// </summary>
		/// <value>The disable datasource properties dialog.</value>
		[Category("Behavior"), Bindable(true), DefaultValue("false"), Description(" ")]
		public bool DisableDatasourcePropertiesDialog { get; set; }

		/// <summary>
		/// Gets or sets the disable link properties dialog.
		/// </summary>
		/// <value>The disable link properties dialog.</value>
		[Category("Behavior"), Bindable(true), DefaultValue("false"), Description(" ")]
		public bool DisableLinkPropertiesDialog { get; set; }

		#endregion

		#region Overridden properties

		/// <summary>
		/// Gets the fixed client-side identifier of the canvas element.
		/// </summary>
		public override string ClientID
		{
			get
			{
				// A constant id lets client script find the canvas element by "qb-ui-canvas"
				// without any naming-container prefix ASP.NET would otherwise add.
				return "qb-ui-canvas";
			}
		}

		#endregion

		#region Overridden methods

		/// <summary>
		/// Raises the <see cref="E:System.Web.UI.Control.PreRender"></see> event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.EventArgs"></see> object that contains the event data.</param>
		protected override void OnPreRender(EventArgs e)
		{
			// Old state classes are stripped before new ones are added. Without this, repeated
			// pre-render passes would pile up duplicates, because CssClass persists across
			// postbacks. Example: "custom RightToLeft HideColumnName" becomes "custom", and only
			// the classes that still apply are appended again.
			CssClass = RemoveCanvasClasses(CssClass);
			if (SessionStore.Current != null)
			{
				// The property is copied into the session first, so the link checks below compare
				// this control's own setting.
				SessionStore.Current.AllowLinkManipulations = AllowLinkManipulations;

				// Text direction is taken from the session, not from any property of this control.
				if (SessionStore.Current.Direction == ContentDirection.RightToLeft)
					CssClass += " RightToLeft";

				// Each link check tests for exact equality with one value. Under the default
				// AddLink neither DenyLinkManipulations nor AllowJoinTypeChanging is added.
				if (SessionStore.Current.AllowLinkManipulations == LinkManipulations.DenyAllLinkManipulations)
					CssClass += " DenyLinkManipulations";
			
				if (SessionStore.Current.AllowLinkManipulations == LinkManipulations.AllowJoinTypeChanging)
					CssClass += " AllowJoinTypeChanging";

				// Each field-list column that is not visible adds its own Hide class. Visible
				// columns add nothing, so with all four columns visible no column class appears.
				if (!SessionStore.Current.FieldListOptions.DescriptionColumnOptions.Visible)
					CssClass += " HideColumnDescription";

				// Same rule for the name column: a hidden column adds HideColumnName.
				if (!SessionStore.Current.FieldListOptions.NameColumnOptions.Visible)
					CssClass += " HideColumnName";

				// Same rule for the type column: a hidden column adds HideColumnType.
				if (!SessionStore.Current.FieldListOptions.TypeColumnOptions.Visible)
					CssClass += " HideColumnType";

				// Same rule for the mark column: a hidden column adds HideColumnMark.
				if (!SessionStore.Current.FieldListOptions.MarkColumnOptions.Visible)
					CssClass += " HideColumnMark";

				// The three dialog flags come from this control's properties, not from the
				// session, but they are applied only inside this session branch. With no session
				// none of them is added.
				if (DisableQueryPropertiesDialog)
					CssClass += " DisableQueryPropertiesDialog";

				if (DisableLinkPropertiesDialog)
					CssClass += " DisableLinkPropertiesDialog";

				if (DisableDatasourcePropertiesDialog)
					CssClass += " DisableDatasourcePropertiesDialog";

				// Reads the private field, so only an explicit false set through the property adds
				// this class.
				if (!showLinkedObjectsButton)
					CssClass += " HideLinkedObjectsButton";
			}

			// DefaultValue attributes are designer metadata only and do not initialize
			// auto-properties. If the page never sets these two sizes, the values passed here are
			// null.
			Attributes.Add("defaultWidth", DefaultDatasourceWidth);
			Attributes.Add("defaultHeight", MaxDefaultDatasourceHeight);

			// The base pre-render, which raises the PreRender event, runs after the classes and
			// attributes are final, so handlers see the adjusted values.
			base.OnPreRender(e);
		}

		/// <summary>
		/// Renders the contents.
		/// </summary>
		/// <param name="output">The <see cref="HtmlTextWriter"/> instance to render to.</param>
		protected override void RenderContents(HtmlTextWriter output)
		{
			// The base content is written first; the graph and the hidden dialogs follow it inside
			// the same element.
			base.RenderContents(output);

			// In design mode, or with no session, only the base content is drawn. Building the
			// dialogs would need SessionStore.Current, which every localized label below
			// dereferences.
			if (this.DesignMode || SessionStore.Current == null)
				return;

			// The placeholder groups the two divs so they can be written with one RenderControl
			// call. It is disposed once rendering is done.
			using (PlaceHolder holder = new PlaceHolder())
			{
				// An empty container with a fixed ID, written ahead of the hidden dialogs.
				HtmlGenericControl graph = new HtmlGenericControl("div") { ID = "qb-ui-canvas-graph" };
				// Order inside the holder is the order of output: the graph div comes before the
				// hidden container.
				holder.Controls.Add(graph);

				// Each dialog's labels and titles come from SessionStore.Current.Localizer and are
				// joined into the markup unencoded. The check above makes sure a session is
				// current.
				HtmlGenericControl hiddenContainer = new HtmlGenericControl("div")
				{
					ID = "qb-ui-canvas-hidden-container",
					InnerHtml = @"<div id=""qb-ui-table-context-menu""></div>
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
		</div>"
				};
				// HtmlGenericControl has no CssClass property, so the class goes through
				// Attributes. The container holds a table context menu, the datasource and link
				// dialogs, and one query-properties dialog per dialect, each with an id starting
				// "qb-ui-query-props-". Many input names, such as Select and FetchFirstText,
				// repeat across these dialogs.
				hiddenContainer.Attributes.Add("class", "canvas-hidden");
				// The hidden container is added after the graph div, so it is written second.
				holder.Controls.Add(hiddenContainer);

				// The holder is written straight into this control's output and is never added to
				// the control tree. Its children therefore take no part in view state, postback
				// events or the page lifecycle.
				holder.RenderControl(output);
			}
		}

		/// <summary>
		/// Removes from a class string every class that OnPreRender may append, and keeps all other
		/// classes in their original order. A null input yields an empty string.
		/// </summary>
		private string RemoveCanvasClasses(string cssClass)
		{
			// This list must name every class OnPreRender appends. A new class added there but
			// missing here would be appended again on each pre-render pass while CssClass
			// persists.
			string[] own = { "RightToLeft", "DenyLinkManipulations", "AllowJoinTypeChanging",
				"HideColumnDescription", "HideColumnName", "HideColumnType", "HideColumnMark",
				"DisableQueryPropertiesDialog", "DisableLinkPropertiesDialog",
				"DisableDatasourcePropertiesDialog", "HideLinkedObjectsButton" };
			// Splits only on spaces and drops empty pieces, so runs of spaces collapse.
			// Array.IndexOf uses default string equality, so matching is exact and case-sensitive.
			// Example: "  box  RightToLeft DenyLinkManipulations" gives "box". Repeated user
			// classes such as "box box" are kept as they are, and classes separated by tabs are
			// not split apart.
			return string.Join(" ", (cssClass ?? string.Empty)
				.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
				.Where(c => Array.IndexOf(own, c) < 0));
		}

		#endregion
	}
}
