/*
 * Hosts a MetadataFilterControl that edits the MetadataFilter stored in a tree node's Tag. Its
 * database and schema pick lists are filled with the names of the matching namespaces found in the
 * SQL context's metadata container.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class MetadataFilterDialog : UserControl
{
    readonly TreeNode FNode;
    readonly BaseSQLContext FContext;

    readonly MetadataFilter FMetadataFilter;

    private IContainer components;
    private MetadataFilterControl FMetadataFilterControl;

    public MetadataFilterDialog(TreeNode node, BaseSQLContext context)
    {
        this.FNode = node;
        this.FContext = context;

        // The node's Tag must hold a MetadataFilter; any other non-null object makes this cast
        // throw.
        this.FMetadataFilter = (MetadataFilter)node.Tag;

        InitializeComponent();

        // This is set after InitializeComponent, which resets the control's filter to null.
        FMetadataFilterControl.MetadataFilter = FMetadataFilter;

        List<string> databases = new List<string>();
        var databaseNamespaces = context.MetadataContainer.FindItems<MetadataNamespace>(MetadataType.Database);
        foreach (MetadataNamespace ns in databaseNamespaces)
        {
            databases.Add(ns.Name);
        }

        // This replaces the list loaded from resources in InitializeComponent; with no database
        // namespaces the control gets an empty list.
        FMetadataFilterControl.DatabaseList = databases;

        List<string> schemas = new List<string>();
        var schemaNamespaces = context.MetadataContainer.FindItems<MetadataNamespace>(MetadataType.Schema);

        foreach (MetadataNamespace ns in schemaNamespaces)
        {
            schemas.Add(ns.Name);
        }
        FMetadataFilterControl.SchemaList = schemas;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Designer generated code

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MetadataFilterDialog));
        this.FMetadataFilterControl = new MetadataFilterControl();
        this.SuspendLayout();
        // 
        // FMetadataFilterControl
        // 
        this.FMetadataFilterControl.DatabaseList = ((List<string>)(resources.GetObject("FMetadataFilterControl.DatabaseList")));
        this.FMetadataFilterControl.Dock = DockStyle.Fill;
        this.FMetadataFilterControl.Location = new System.Drawing.Point(5, 5);
        this.FMetadataFilterControl.MetadataFilter = null;
        this.FMetadataFilterControl.MinimumSize = new System.Drawing.Size(290, 320);
        this.FMetadataFilterControl.Name = "FMetadataFilterControl";
        this.FMetadataFilterControl.SchemaList = ((List<string>)(resources.GetObject("FMetadataFilterControl.SchemaList")));
        this.FMetadataFilterControl.ShowDatabase = true;
        this.FMetadataFilterControl.ShowPackage = true;
        this.FMetadataFilterControl.ShowSchema = true;
        this.FMetadataFilterControl.ShowServer = true;
        this.FMetadataFilterControl.Size = new System.Drawing.Size(321, 350);
        this.FMetadataFilterControl.TabIndex = 0;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.FMetadataFilterControl);
        this.Name = "MetadataFilterControlForm";
        this.Padding = new Padding(5);
        this.Size = new System.Drawing.Size(331, 360);
        this.ResumeLayout(false);
    }

    #endregion
}
}
