/*
 * Renders the diagram pane of a query-building web control and prepares its client-side settings.
 * Settings come in through public properties. Several of them read or write SessionStore.Current
 * when a session exists and fall back to private fields when it does not. OnPreRender runs before
 * RenderContents and turns those settings into a space-separated list of CSS classes plus three
 * HTML attributes, after first stripping the classes it owns so repeated passes do not stack
 * duplicates. RenderContents then writes the base content; only with a session and outside the
 * designer does it add a graph container, hidden dialog markup with localized labels, and a
 * loading overlay.
 */
using CyviNix.SyveVio.Web.Server;
using System;
using System.ComponentModel;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SessionStore = CyviNix.SyveVio.Web.Server.SessionStore;

namespace CyviNix.SyveVio.Web.Control
{
  using CyviNix.SyveVio.Web.Server.Models;
  /// <summary>
  /// Server control for the diagram canvas. Its state flags reach the browser only as CSS classes
  /// and attributes on the outer element, so a flag shows up in the output only once OnPreRender
  /// has run for the request.
  /// </summary>
  [ToolboxData("<{0}:Canvas runat=server />")]
  public class Canvas : BaseControl
  {
    /// <summary>
    /// Holds the value only until OnPreRender copies it onto the session. Starts at Allow, which
    /// adds no class.
    /// </summary>
    private LinkManipulations allowLinkManipulations = LinkManipulations.Allow;

    /// <summary>
    /// Read only when there is no session; with a session, the property reads and writes the
    /// session's own options object instead.
    /// </summary>
    private FieldListOptions fieldListOptions = new FieldListOptions();
    /// <summary>
    /// Kept as strings, not numbers: OnPreRender emits them unchanged as the defaultHeight and
    /// defaultWidth attributes, so "160" becomes defaultHeight="160" with no parsing or range
    /// check.
    /// </summary>
    private string _maxDefaultDatasourceHeight = "160";
    /// <summary>
    /// Starts true and changes only through the ShowLinkedObjectsButton setter; OnPreRender reads
    /// this field, not the property getter.
    /// </summary>
    private bool showLinkedObjectsButton = true;
    private string _defaultDatasourceWidth = "250";

    /// <summary>
    /// The setter does not touch the session; the value reaches the session only when OnPreRender
    /// copies it there.
    /// </summary>
    [Bindable(true)]
    [DefaultValue(false)]
    [Description(" ")]
    [Category("Behavior")]
    public LinkManipulations AllowLinkManipulations
    {
      get { return allowLinkManipulations; }
      set { allowLinkManipulations = value; }
    }

    [PersistenceMode(PersistenceMode.InnerProperty)]
    [Description("Options of field lists placed on the diagram pane.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [DefaultValue("")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public FieldListOptions FieldListOptions
    {
      // With a session, returns the session's options object, so changes made through the returned
      // object land in the session and not in the private field.
      get
      {
        if (SessionStore.Current != null)
          return SessionStore.Current.FieldListOptions;
        return fieldListOptions;
      }
      // Stores into the private field in every case and also into the session when one exists, so
      // a later read without a session still returns the assigned value.
      set
      {
        fieldListOptions = value;
        if (SessionStore.Current != null)
          SessionStore.Current.FieldListOptions = fieldListOptions;
      }
    }

    [Bindable(true)]
    [DefaultValue("160")]
    [Category("Behavior")]
    [Description(" ")]
    public string MaxDefaultDatasourceHeight
    {
      get { return _maxDefaultDatasourceHeight; }
      set { _maxDefaultDatasourceHeight = value; }
    }

    [Bindable(true)]
    [DefaultValue("250")]
    [Category("Behavior")]
    [Description(" ")]
    public string DefaultDatasourceWidth
    {
      get { return _defaultDatasourceWidth; }
      set { _defaultDatasourceWidth = value; }
    }

    /// <summary>
    /// Getter and setter use different storage: reading consults only the session, so without a
    /// session the property reports false even though the field starts true.
    /// </summary>
    public bool ShowLinkedObjectsButton
    {
      get
      {
        return SessionStore.Current != null && SessionStore.Current.ShowLinkedObjectsButton;
      }
      // Updates the private field in all cases and the session only when there is one.
      set
      {
        showLinkedObjectsButton = value;
        if (SessionStore.Current != null)
          SessionStore.Current.ShowLinkedObjectsButton = value;
      }
    }

    /// <summary>
    /// These three flags live only on the control, not in the session; each true value adds a class
    /// of the same name in OnPreRender, and only when a session exists.
    /// </summary>
    [Bindable(true)]
    [DefaultValue("false")]
    [Category("Behavior")]
    [Description(" ")]
    public bool DisableQueryPropertiesDialog { get; set; }

    [Bindable(true)]
    [DefaultValue("false")]
    [Category("Behavior")]
    [Description(" ")]
    public bool DisableDatasourcePropertiesDialog { get; set; }

    [Bindable(true)]
    [DefaultValue("false")]
    [Category("Behavior")]
    [Description(" ")]
    public bool DisableLinkPropertiesDialog { get; set; }

    /// <summary>
    /// When null, OnPreRender falls back to a fixed colour string for the linkcolor attribute; any
    /// non-null value, an empty string included, is emitted as given.
    /// </summary>
    public string LinkColor { get; set; }

    /// <summary>
    /// Returns a constant instead of an id derived from the naming container, so every instance on
    /// any page reports the same id.
    /// </summary>
    public override string ClientID
    {
      get
      {
        return "qb-ui-canvas";
      }
    }

    /// <summary>
    /// Rebuilds the class list on each call. It removes its own classes first, then adds them back
    /// from the current session state and the dialog flags. After that it sets the three
    /// attributes, and the base handler runs last.
    /// </summary>
    protected override void OnPreRender(EventArgs e)
    {
      // Without this removal, a CssClass value that carries over between passes would gain the
      // same names again, e.g. "pane RightToLeft" would grow to "pane RightToLeft RightToLeft";
      // after it, "pane RightToLeft" becomes "pane" before the checks below.
      CssClass = RemoveCanvasClasses(CssClass);
      // Every class below depends on the session; when it is null, the list stays as stripped and
      // only the attributes further down are added.
      if (SessionStore.Current != null)
      {
        var item = SessionStore.Current;
        var fields = item.FieldListOptions;
        // Pushes this control's setting into the session before the checks below read it back from
        // the session, so the emitted class follows the control's value.
        item.AllowLinkManipulations = AllowLinkManipulations;

        // Each appended name carries a leading space, so when CssClass starts empty the result
        // begins with one, e.g. " RightToLeft HideColumnMark".
        if (item.Direction == ContentDirection.RightToLeft)
          CssClass += " RightToLeft";

        // The enum is compared for exact equality, so only these two specific values produce a
        // class. Allow and any other value add nothing.
        if (item.AllowLinkManipulations == LinkManipulations.Deny)
          CssClass += " DenyLinkManipulations";

        if (item.AllowLinkManipulations == LinkManipulations.AllowJoinTypeChanging)
          CssClass += " AllowJoinTypeChanging";

        // These four checks read the session's field-list options, not the private field, and add
        // one class per hidden column.
        if (!fields.DescriptionColumnOptions.Visible)
          CssClass += " HideColumnDescription";

        if (!fields.NameColumnOptions.Visible)
          CssClass += " HideColumnName";

        if (!fields.TypeColumnOptions.Visible)
          CssClass += " HideColumnType";

        if (!fields.MarkColumnOptions.Visible)
          CssClass += " HideColumnMark";

        if (DisableQueryPropertiesDialog)
          CssClass += " DisableQueryPropertiesDialog";

        if (DisableLinkPropertiesDialog)
          CssClass += " DisableLinkPropertiesDialog";

        if (DisableDatasourcePropertiesDialog)
          CssClass += " DisableDatasourcePropertiesDialog";

        // Reads the private field, which stays true unless the setter has assigned false, even
        // when the property getter would report false.
        if (!showLinkedObjectsButton)
          CssClass += " HideLinkedObjectsButton";
      }

      // Both values are written verbatim from the string properties, with or without a session.
      Attributes.Add("defaultWidth", DefaultDatasourceWidth);
      Attributes.Add("defaultHeight", MaxDefaultDatasourceHeight);
      Attributes.Add("linkcolor", LinkColor ?? "#000B9D");

      base.OnPreRender(e);
    }

    /// <summary>
    /// Writes the base content first, so the extra markup below always follows it inside the
    /// control's element.
    /// </summary>
    protected override void RenderContents(HtmlTextWriter output)
    {
      base.RenderContents(output);

      // In the designer, or with no session, only the base content is drawn. This skips the
      // dialogs, which read SessionStore.Current and would fail with no session.
      if (DesignMode || SessionStore.Current == null)
        return;

      // The placeholder only groups the two divs so that a single RenderControl call writes both
      // in order; it is disposed when the block ends.
      using (PlaceHolder ph = new PlaceHolder())
      {
        // Empty container with a fixed id; nothing is added to it on the server.
        HtmlGenericControl div = new HtmlGenericControl("div") { ID = "qb-ui-canvas-graph" };
        // Receives the dialog markup below as raw inner HTML; it has no ID, so only its class
        // identifies it.
        HtmlGenericControl menuDiv = new HtmlGenericControl("div");

        // Holds a table context-menu container and a data-source dialog with a read-only object
        // name and an editable alias. It also holds a link dialog with read-only left and right
        // objects, two select-all checkboxes and a join expression input. Last comes one
        // query-properties panel per SQL dialect, each with an id of "qb-ui-query-props-" plus a
        // dialect suffix. Localizer text is interpolated directly into titles and labels. In the
        // Select radios, 0 is the localized default, 1 DISTINCT and 3 ALL; 2 appears only for
        // Access, 4 only for Oracle.
        string menuDivStr = $@"<div id=""qb-ui-table-context-menu""></div>
				<div id=""table-properties-dialog"" class=""qb-ui-table-property-dialog"" title=""{SessionStore.Current.Localizer.DataSourcePropertiesForm.Title}"" style=""display: none"">
				<table class=""format-table"">
					<tr>
						<td class=""form-label"">
							<label for=""object-name"">{SessionStore.Current.Localizer.DataSourcePropertiesForm.Object}</label>
						</td>
						<td class=""form-input"">
							<input readonly=""true"" tabindex=""-1"" type=""text"" name=""object-name"" id=""object-name"" class=""text ui-widget-content ui-corner-all"" />
						</td>
					</tr>
					<tr>
						<td class=""form-label"">
							<label for=""object-alias"">{SessionStore.Current.Localizer.DataSourcePropertiesForm.Alias}</label>
						</td>
						<td class=""form-input"">
							<input type=""text"" name=""object-alias"" id=""object-alias"" class=""text ui-widget-content ui-corner-all"" />
						</td>
					</tr>
				</table>
			</div>
			<div id=""link-properties-dialog"" class=""qb-ui-link-property-dialog"" title=""{SessionStore.Current.Localizer.LinkPropertiesForm.Title}"" style=""display: none"">
				<table class=""format-table"">
					<tr>
						<td class=""from-object-label"">
							<label for=""from-object"">{SessionStore.Current.Localizer.LinkPropertiesForm.LeftObject}</label>
						</td>
						<td class=""to-object-label"">
							<label for=""to-object"">{SessionStore.Current.Localizer.LinkPropertiesForm.RightObject}</label>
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
							<label for=""from-object-select"">{SessionStore.Current.Localizer.LinkPropertiesForm.SelectAllFromLeft}</label>
						</td>
						<td class=""to-object-select"" nowrap=""true"">
							<label for=""to-object-select"">{SessionStore.Current.Localizer.LinkPropertiesForm.SelectAllFromRight}</label>
							<input type=""checkbox"" value=""1"" name=""to-object-select"" id=""to-object-select"" />
						</td>
					</tr>
					<tr>
						<td class=""object-expression-label"" colspan=""2"">{SessionStore.Current.Localizer.LinkPropertiesForm.JoinExpression}</td>
					</tr>
					<tr>
						<td class=""object-expression-input"" colspan=""2"">
							<input type=""text"" name=""object-expression-input"" class=""text ui-widget-content ui-corner-all"" />
						</td>
					</tr>
				</table>
			</div>
        <div id=""qb-ui-query-props-Access"" class=""contextMenu1"" title=""{SessionStore.Current.Localizer.QueryPropertiesForm.Title}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{SessionStore.Current.Localizer.QueryPropertiesForm.Default}</span><br/>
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
        <div id=""qb-ui-query-props-DB2"" class=""contextMenu1"" title=""{SessionStore.Current.Localizer.QueryPropertiesForm.Title}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{SessionStore.Current.Localizer.QueryPropertiesForm.Default}</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
            </fieldset>
            <fieldset>
                <input type=""checkbox"" value=""1"" name=""FetchFirst""/> <span>Fetch FIRST</span>
                <input type=""text"" value="""" name=""FetchFirstText""/>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-FB"" class=""contextMenu1"" title=""{SessionStore.Current.Localizer.QueryPropertiesForm.Title}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{SessionStore.Current.Localizer.QueryPropertiesForm.Default}</span><br/>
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
        <div id=""qb-ui-query-props-MSSQLCE"" class=""contextMenu1"" title=""{SessionStore.Current.Localizer.QueryPropertiesForm.Title}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{SessionStore.Current.Localizer.QueryPropertiesForm.Default}</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
            </fieldset>
            <fieldset>
                <input type=""checkbox"" value=""1"" name=""FetchFirst""/> <span>TOP (</span>
                <input type=""text"" value="""" name=""FetchFirstText""/> <span>)</span>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-MSSQL"" class=""contextMenu1"" title=""{SessionStore.Current.Localizer.QueryPropertiesForm.Title}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{SessionStore.Current.Localizer.QueryPropertiesForm.Default}</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
            </fieldset>
            <fieldset>
                <input type=""checkbox"" value=""1"" name=""FetchFirst""/> <span class=""width40"">TOP</span>
                <input type=""text"" value="""" name=""FetchFirstText"" class=""required"" />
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
        <div id=""qb-ui-query-props-Oracle"" class=""contextMenu1"" title=""{SessionStore.Current.Localizer.QueryPropertiesForm.Title}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{SessionStore.Current.Localizer.QueryPropertiesForm.Default}</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
                <input type=""radio"" name=""Select"" value=""4""/><span>UNIQUE</span><br/>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-PostgreSQL"" class=""contextMenu1"" title=""{SessionStore.Current.Localizer.QueryPropertiesForm.Title}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{SessionStore.Current.Localizer.QueryPropertiesForm.Default}</span><br/>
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
        <div id=""qb-ui-query-props-SQLite"" class=""contextMenu1"" title=""{SessionStore.Current.Localizer.QueryPropertiesForm.Title}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{SessionStore.Current.Localizer.QueryPropertiesForm.Default}</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
            </fieldset>
            <fieldset>
                <input type=""checkbox"" value=""1"" name=""FetchLimit""/> <span class=""width50"">LIMIT</span> <input type=""text"" value="""" name=""FetchLimitText""/><br/>
                <input type=""checkbox"" value=""1"" name=""FetchOffset""/> <span class=""width50"">OFFSET</span> <input type=""text"" value="""" name=""FetchOffsetText""/>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-Sybase"" class=""contextMenu1"" title=""{SessionStore.Current.Localizer.QueryPropertiesForm.Title}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{SessionStore.Current.Localizer.QueryPropertiesForm.Default}</span><br/>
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
        <div id=""qb-ui-query-props-VistaDB"" class=""contextMenu1"" title=""{SessionStore.Current.Localizer.QueryPropertiesForm.Title}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{SessionStore.Current.Localizer.QueryPropertiesForm.Default}</span><br/>
                <input type=""radio"" name=""Select"" value=""1""/><span>DISTINCT</span><br/>
                <input type=""radio"" name=""Select"" value=""3""/><span>ALL</span><br/>
            </fieldset>
            <fieldset>
                <input type=""checkbox"" value=""1"" name=""FetchFirst""/> <span>TOP</span>
                <input type=""text"" value="""" name=""FetchFirstText""/>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-Teradata"" class=""contextMenu1"" title=""{SessionStore.Current.Localizer.QueryPropertiesForm.Title}"">
            <fieldset>
                <legend>SELECT</legend>
                <input type=""radio"" name=""Select"" value=""0""/><span>{SessionStore.Current.Localizer.QueryPropertiesForm.Default}</span><br/>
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
                <input type=""radio"" name=""GroupByWith"" value=""0""/><span>{SessionStore.Current.Localizer.QueryPropertiesForm.Default}</span><br/>
                <input type=""radio"" name=""GroupByWith"" value=""1""/><span>CUBE</span><br/>
                <input type=""radio"" name=""GroupByWith"" value=""3""/><span>ROLLUP</span><br/>
            </fieldset>
        </div>
        <div id=""qb-ui-query-props-MySQL"" class=""contextMenu1"" title=""{SessionStore.Current.Localizer.QueryPropertiesForm.Title}"">
            <fieldset>
                <legend>OPTIONS</legend>
                <input type=""checkbox"" name=""HighPriority"" value=""1""/><span>HIGH PRIORITY</span><br/>
                <input type=""checkbox"" name=""StraightJoin"" value=""1""/><span>STRAIGHT JOIN</span><br/>
                <input type=""checkbox"" name=""SQLBigResult"" value=""1""/><span>SQL BIG RESULT</span><br/>
                <input type=""checkbox"" name=""SQLBufferResult"" value=""1""/><span>SQL BUFFER RESULT</span><br/>
                <input type=""checkbox"" name=""SQLSmallResult"" value=""1""/><span>SQL SMALL RESULT</span><br/>
                <input type=""checkbox"" name=""SQLCalcFoundRows"" value=""1""/><span>SQL CALC FOUND ROWS</span><br/>
                <br/>
                <input type=""checkbox"" name=""SQLCacheOption"" value=""1""/><span>{SessionStore.Current.Localizer.QueryPropertiesForm.CacheOptions}</span><br/>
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
		</div>";

        // The string becomes the div's raw content; input names such as Select and FetchFirstText
        // recur in several panels, so only the enclosing panel id tells them apart.
        menuDiv.InnerHtml = menuDivStr;
        // Wraps every dialog and panel above; this class is the only attribute set on the wrapper.
        menuDiv.Attributes.Add("class", "canvas-hidden");

        // The order of addition is the render order: the graph container comes before the hidden
        // dialogs.
        ph.Controls.Add(div);
        ph.Controls.Add(menuDiv);
        // Writes both children straight into the output of this RenderContents call, not into the
        // control tree of the page.
        ph.RenderControl(output);
      }

      // Add overlay
      output.Write(GetOverlay());
    }

    /// <summary>
    /// Removes every class this control appends and keeps the other classes in their original
    /// order, joined by single spaces. Null or empty input gives an empty string, and runs of
    /// spaces collapse because empty entries are dropped. Example: "  custom  DenyLinkManipulations
    /// HideColumnType x" becomes "custom x". Matching is exact and case-sensitive, so "righttoleft"
    /// is kept.
    /// </summary>
    private string RemoveCanvasClasses(string cssClass)
    {
      // Must list every name OnPreRender may append; a name appended there but missing here would
      // pile up on repeated passes.
      string[] own = { "RightToLeft", "DenyLinkManipulations", "AllowJoinTypeChanging",
        "HideColumnDescription", "HideColumnName", "HideColumnType", "HideColumnMark",
        "DisableQueryPropertiesDialog", "DisableLinkPropertiesDialog",
        "DisableDatasourcePropertiesDialog", "HideLinkedObjectsButton" };
      // Array.IndexOf returns -1 for a name not in the list, so only names absent from the list
      // pass the filter.
      return string.Join(" ", (cssClass ?? string.Empty)
        .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
        .Where(c => Array.IndexOf(own, c) < 0));
    }

    /// <summary>
    /// Fixed markup with empty message and loader elements. RenderContents writes it after the
    /// dialogs, and only when it has not returned early, so designer renders and renders without a
    /// session have no overlay.
    /// </summary>
    private string GetOverlay()
    {
        return @"<div class='qb-ui-overlay'>
                        <div class='qb-ui-overlay__table'>
                            <div class='qb-ui-overlay__row'>
                                <div class='qb-ui-overlay__cell'>
                                    <div class='qb-ui-overlay__message'></div>
                                    <div class='qb-ui-overlay__loader'></div>
                                </div>
                            </div>
                        </div>
                    </div>";
    }
  }
}
