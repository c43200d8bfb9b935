/*
 * Hosts an options dialog whose left column of link labels switches the white right-hand panel
 * between editor controls built in the constructor from QueryBuilderProperties flags. The
 * constructor creates only the editors of enabled flag groups, hides the links of the rest, and
 * opens the first available group by calling the link handler directly. HasChanges combines and
 * resets the dirty state of every created editor, and an Application.Idle handler polls it to
 * enable btnOK. ApplyChanges pushes each editor's edits back and clears all dirty flags; Dispose
 * unhooks the handlers and releases the private metadata and syntax copies.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryOptionsForm : Form
{
    /// <summary>
    /// Builder every editor is built against; Dispose compares its SyntaxProvider with
    /// syntaxProvider to decide whether the provider here is a private one.
    /// </summary>
    private QueryBuilder queryBuilder;
    /// <summary>
    /// Created only in NonVisual mode and filled by Assign from the builder's container, so the two
    /// query views edit this copy; Dispose disposes it.
    /// </summary>
    private MetadataContainer metadataContainer;
    /// <summary>
    /// A Clone of the builder's provider, or a new UniversalSyntaxProvider when the builder has
    /// none; null unless NonVisual is set.
    /// </summary>
    private BaseSyntaxProvider syntaxProvider;
    /// <summary>
    /// This and the following editor fields stay null when their flag group is not enabled, so
    /// every member that uses them checks for null first.
    /// </summary>
    private MainQueryView mainQueryView;
    private DerivedQueryView derivedQueryView;
    private TreeVisibilityPanel treeVisibilityPanel;
    private QueryStructureOptionsPanel queryStructurePanel;
    private MetadataOptionsPanel metadataOptionsPanel;
    private AddObjectOptionsControl addObjectOptions;
    private KeywordFormatOptionsControl keywordFormatOptions;
    private SelectFormatOptionsPanel mainQueryFormatPanel;
    private SelectFormatOptionsPanel derivedQueryFormatPanel;
    private SelectFormatOptionsPanel subqueryFormatPanel;
    /// <summary>
    /// Link currently drawn blue; linkLabel_LinkClicked turns it back to black before highlighting
    /// the next one.
    /// </summary>
    private LinkLabel activeLink;
    private IContainer components;
    private Panel panel1;
    private Button btnOK;
    private Button btnCancel;
    private Label lblTopLimit;
    private NumericUpDown numTopLimit;
    private CheckBox chkTopLimitPercent;
    private CheckBox chkTopLimitWithTies;
    private CheckBox chkDistinct;
    private Label lblLimitOffset;
    private NumericUpDown numLimitOffset;
    private CheckBox chkSearchCondition;
    private CheckBox chkSortDir;
    private CheckBox chkFunctionName;
    private CheckBox chkArguments;
    private CheckBox chkFunctionAlias;
    private NumericUpDown numSortType;
    private Label lblSortType;
    private Label lblCriteriaIndex;
    private NumericUpDown numCriteriaIndex;
    private CheckBox chkTableExpression;
    private CheckBox chkExprAlias;
    private Panel panelMain;
    private Panel panel;
    private FlowLayoutPanel panelFilter;
    private Button btnCheckAll;
    private Panel panelDescr;
    private Label lblDescr;
    private PictureBox pbDescr;
    private Label lblClauses;
    private LinkLabel llblColumn;
    private LinkLabel llblSorting;
    private Label lblSelectedOutput;
    private LinkLabel llblOut;
    private LinkLabel llblOrigin;
    private LinkLabel llblGroup;
    private LinkLabel llblDistinct;
    private Label lblOperator;
    private LinkLabel llblLimit;
    private LinkLabel llblOffset;
    private LinkLabel llblExpression;
    private LinkLabel llblCriteria;

    /// <summary>
    /// True as soon as any created editor reports a pending edit; editors that were never created
    /// count as unchanged. Example: with only the Visual group built and
    /// metadataOptionsPanel.HasPendingChanges true, the getter returns true at the third check. The
    /// setter writes one value to the flag of every created editor.
    /// </summary>
    [Browsable(false)]
    [DefaultValue(false)]
    public bool HasChanges
    {
        get
        {
            if (mainQueryView != null && mainQueryView.Modified)
                return true;
            if (derivedQueryView != null && derivedQueryView.Modified)
                return true;
            if (treeVisibilityPanel != null && treeVisibilityPanel.IsDirty || (queryStructurePanel != null && queryStructurePanel.IsDirty || (metadataOptionsPanel != null && metadataOptionsPanel.HasPendingChanges || (addObjectOptions != null && addObjectOptions.IsDirty || (keywordFormatOptions != null && keywordFormatOptions.Modified || mainQueryFormatPanel != null && mainQueryFormatPanel.Modified)))))
                return true;
            if (derivedQueryFormatPanel != null && derivedQueryFormatPanel.Modified)
                return true;
            if (subqueryFormatPanel != null)
                return subqueryFormatPanel.Modified;
            return false;
        }
        set
        {
            if (mainQueryView != null)
                mainQueryView.Modified = value;
            if (derivedQueryView != null)
                derivedQueryView.Modified = value;
            if (treeVisibilityPanel != null)
                treeVisibilityPanel.IsDirty = value;
            if (queryStructurePanel != null)
                queryStructurePanel.IsDirty = value;
            if (metadataOptionsPanel != null)
                metadataOptionsPanel.HasPendingChanges = value;
            if (addObjectOptions != null)
                addObjectOptions.IsDirty = value;
            if (keywordFormatOptions != null)
                keywordFormatOptions.Modified = value;
            if (mainQueryFormatPanel != null)
                mainQueryFormatPanel.Modified = value;
            if (derivedQueryFormatPanel != null)
                derivedQueryFormatPanel.Modified = value;
            if (subqueryFormatPanel != null)
                subqueryFormatPanel.Modified = value;
        }
    }

    /// <summary>
    /// The properties flags choose which of the three editor groups are built; sqlBuilder is used
    /// for the SqlBuilder group and is checked whenever that group is not built.
    /// </summary>
    public QueryOptionsForm(QueryBuilder builder, string caption, QueryBuilderProperties properties, BaseSQLBuilder sqlBuilder)
    {
        this.InitializeComponent();
        // Localization runs before the caption is assigned, so the caption argument replaces any
        // localized title.
        Localizer.LocalizeForm(this);
        Text = caption;
        panelDescr.Visible = false;
        queryBuilder = builder;
        // NonVisual group: views get a copied metadata container and syntax provider, then the
        // Column page is shown first.
        if ((properties & QueryBuilderProperties.NonVisual) == QueryBuilderProperties.NonVisual)
        {
            metadataContainer = new MetadataContainer((MetadataBase)null, builder.SQLContext);
            metadataContainer.Assign(queryBuilder.MetadataContainer);
            if (builder.SyntaxProvider != null)
                syntaxProvider = builder.SyntaxProvider.Clone();
            else
                syntaxProvider = new UniversalSyntaxProvider();
            mainQueryView = new MainQueryView(queryBuilder, metadataContainer, syntaxProvider);
            derivedQueryView = new DerivedQueryView(queryBuilder, metadataContainer, syntaxProvider);
            // Called directly because the LinkClicked handlers are attached only at the end of the
            // constructor; this selects the page and highlights the link.
            linkLabel_LinkClicked(llblColumn, new LinkLabelLinkClickedEventArgs(llblColumn.Links[0], MouseButtons.Left));
        }
        else
        {
            lblClauses.Visible = false;
            llblColumn.Visible = false;
            llblSorting.Visible = false;
        }
        if ((properties & QueryBuilderProperties.Visual) == QueryBuilderProperties.Visual)
        {
            treeVisibilityPanel = new TreeVisibilityPanel(queryBuilder);
            queryStructurePanel = new QueryStructureOptionsPanel(queryBuilder);
            metadataOptionsPanel = new MetadataOptionsPanel(queryBuilder);
            addObjectOptions = new AddObjectOptionsControl(queryBuilder);
            // The Out page opens first only when no NonVisual page was already selected.
            if ((properties & QueryBuilderProperties.NonVisual) != QueryBuilderProperties.NonVisual)
                linkLabel_LinkClicked(llblOut, new LinkLabelLinkClickedEventArgs(llblOut.Links[0], MouseButtons.Left));
        }
        else
        {
            lblSelectedOutput.Visible = false;
            llblOut.Visible = false;
            llblOrigin.Visible = false;
            llblGroup.Visible = false;
            llblDistinct.Visible = false;
        }
        // The format group needs both the flag and a builder whose MainQueryFormat,
        // DerievedQueryFormat and ExpressionSubqueryFormat feed the three SelectFormatOptionsPanel
        // instances.
        if ((properties & QueryBuilderProperties.SqlBuilder) == QueryBuilderProperties.SqlBuilder && sqlBuilder != null)
        {
            keywordFormatOptions = new KeywordFormatOptionsControl(sqlBuilder);
            mainQueryFormatPanel = new SelectFormatOptionsPanel(QueryFormatKind.MainQuery, sqlBuilder.MainQueryFormat);
            derivedQueryFormatPanel = new SelectFormatOptionsPanel(QueryFormatKind.DerivedQuery, sqlBuilder.DerievedQueryFormat);
            subqueryFormatPanel = new SelectFormatOptionsPanel(QueryFormatKind.ExpressionSubquery, sqlBuilder.ExpressionSubqueryFormat);
            // The Limit page opens first only when neither other group is built. Example:
            // properties = Visual | SqlBuilder opens the Out page instead.
            if ((properties & QueryBuilderProperties.NonVisual) != QueryBuilderProperties.NonVisual && (properties & QueryBuilderProperties.Visual) != QueryBuilderProperties.Visual)
                linkLabel_LinkClicked(llblLimit, new LinkLabelLinkClickedEventArgs(llblLimit.Links[0], MouseButtons.Left));
        }
        else
        {
            lblOperator.Visible = false;
            llblLimit.Visible = false;
            llblOffset.Visible = false;
            llblExpression.Visible = false;
            llblCriteria.Visible = false;
            // The exception is raised whenever sqlBuilder is null, even if the SqlBuilder flag was
            // not requested; it happens before any handler is attached.
            if (sqlBuilder == null)
                throw new QueryBuilderException("InternalError2");
        }

        btnOK.Click += new EventHandler(btnOK_Click);
        btnCancel.Click += new EventHandler(btnCancel_Click);
        panelFilter.Paint += new PaintEventHandler(panelFilter_Paint);
        llblColumn.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
        llblSorting.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
        llblOut.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
        llblOrigin.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
        llblGroup.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
        llblDistinct.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
        llblLimit.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
        llblOffset.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
        llblExpression.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
        llblCriteria.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
        Paint += new PaintEventHandler(PropertiesForm_Paint);
        // Application.Idle is a static event, so it holds a reference to this form until Dispose
        // removes the handler.
        Application.Idle += new EventHandler(Application_Idle);
    }

    /// <summary>
    /// Detaches every handler added in the constructor, including the static Idle subscription,
    /// before releasing the private copies.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        Application.Idle -= new EventHandler(Application_Idle);
        Paint -= new PaintEventHandler(PropertiesForm_Paint);
        btnOK.Click -= new EventHandler(btnOK_Click);
        btnCancel.Click -= new EventHandler(btnCancel_Click);
        panelFilter.Paint -= new PaintEventHandler(panelFilter_Paint);
        llblColumn.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
        llblSorting.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
        llblOut.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
        llblOrigin.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
        llblGroup.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
        llblDistinct.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
        llblLimit.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
        llblOffset.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
        llblExpression.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
        llblCriteria.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
        if (metadataContainer != null)
        {
            metadataContainer.Dispose();
            metadataContainer = null;
        }
        // Only a provider not owned by the builder is disposed, meaning the clone or the
        // UniversalSyntaxProvider made in NonVisual mode.
        if (queryBuilder.SyntaxProvider != syntaxProvider && syntaxProvider != null)
        {
            syntaxProvider.Dispose();
            syntaxProvider = null;
        }
        if (disposing)
        {
            if (components != null)
                components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Runs each time the message queue empties, so btnOK follows edits in any editor without
    /// per-control change events.
    /// </summary>
    private void Application_Idle(object sender, EventArgs e)
    {
        btnOK.Enabled = HasChanges;
    }

    /// <summary>
    /// Draws a one-pixel frame just outside panelMain on the form's own surface, since Inflate
    /// grows the bounds by 1 on each side.
    /// </summary>
    private void PropertiesForm_Paint(object sender, PaintEventArgs e)
    {
        e.Graphics.DrawRectangle(SystemPens.ControlDark, Rectangle.Inflate(panelMain.Bounds, 1, 1));
    }

    /// <summary>
    /// Visible links map only to editors that exist, because the constructor hides the links of
    /// groups it did not build.
    /// </summary>
    private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        if (activeLink != null)
            activeLink.LinkColor = Color.Black;
        object link = sender;
        if (link == llblColumn)
            SetMainPanel(mainQueryView);
        else if (link == llblSorting)
            SetMainPanel(derivedQueryView);
        else if (link == llblOut)
            SetMainPanel(treeVisibilityPanel);
        else if (link == llblOrigin)
            SetMainPanel(queryStructurePanel);
        else if (link == llblGroup)
            SetMainPanel(metadataOptionsPanel);
        else if (link == llblDistinct)
            SetMainPanel(addObjectOptions);
        else if (link == llblLimit)
            SetMainPanel(keywordFormatOptions);
        else if (link == llblOffset)
            SetMainPanel(mainQueryFormatPanel);
        else if (link == llblExpression)
            SetMainPanel(derivedQueryFormatPanel);
        else if (link == llblCriteria)
            SetMainPanel(subqueryFormatPanel);
        activeLink = (LinkLabel)sender;
        activeLink.LinkColor = Color.Blue;
    }

    /// <summary>
    /// btnOK sets no DialogResult in the designer, so it applies changes while the dialog stays
    /// open.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
        ApplyChanges();
    }

    /// <summary>
    /// btnCancel is the form's AcceptButton with DialogResult.OK, so it applies changes and closes
    /// the dialog.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
        ApplyChanges();
    }

    /// <summary>
    /// Draws a vertical separator along the right edge of the link column, inset 10 pixels from its
    /// top and bottom.
    /// </summary>
    private void panelFilter_Paint(object sender, PaintEventArgs e)
    {
        Pen pen = new Pen(SystemColors.ControlDark, 1f);
        Point start = new Point(panelFilter.ClientRectangle.Right - 1, panelFilter.ClientRectangle.Top + 10);
        Point end = new Point(panelFilter.ClientRectangle.Right - 1, panelFilter.ClientRectangle.Bottom - 10);
        e.Graphics.DrawLine(pen, start, end);
    }

    /// <summary>
    /// Shows one editor at a time. Example: with panel 420 wide and padding 10 left and 6 right,
    /// the editor gets width 404 at location (10, 10) and stretches horizontally with the panel.
    /// </summary>
    private void SetMainPanel(UserControl control)
    {
        panel.Controls.Clear();
        int width = panel.Width - panel.Padding.Left - panel.Padding.Right;
        control.Width = width;
        control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        control.Location = new System.Drawing.Point(panel.Padding.Left, panel.Padding.Top);
        panel.Controls.Add(control);
        // Scrolls back to the top so a newly shown editor does not open at the previous editor's
        // scroll offset.
        panel.AutoScrollPosition = new System.Drawing.Point(0, 0);
    }

    /// <summary>
    /// Calls ApplyChanges or ApplyOptions on each created editor, then clears every dirty flag
    /// through the HasChanges setter so the next Idle pass disables btnOK.
    /// </summary>
    public void ApplyChanges()
    {
        if (mainQueryView != null)
            mainQueryView.ApplyChanges();
        if (derivedQueryView != null)
            derivedQueryView.ApplyChanges();
        if (treeVisibilityPanel != null)
            treeVisibilityPanel.ApplyOptions();
        if (queryStructurePanel != null)
            queryStructurePanel.ApplyOptions();
        if (metadataOptionsPanel != null)
            metadataOptionsPanel.ApplyOptions();
        if (addObjectOptions != null)
            addObjectOptions.ApplyOptions();
        if (keywordFormatOptions != null)
            keywordFormatOptions.ApplyChanges();
        if (mainQueryFormatPanel != null)
            mainQueryFormatPanel.ApplyChanges();
        if (derivedQueryFormatPanel != null)
            derivedQueryFormatPanel.ApplyChanges();
        if (subqueryFormatPanel != null)
            subqueryFormatPanel.ApplyChanges();
        HasChanges = false;
    }
}
}
