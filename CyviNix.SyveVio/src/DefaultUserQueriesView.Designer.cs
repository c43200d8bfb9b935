using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal class DefaultUserQueriesView : Panel, IUserQueriesView
{
    ImageList imageList;
    Label label;
    ToolStrip toolStrip;
    ICustomTreeView tv;

    readonly ToolStripItem newFolderButton;
    readonly ToolStripItem saveNewButton;
    readonly ToolStripItem saveToSelectedButton;
    readonly ToolStripItem deleteButton;

    public event EventHandler NewFolderButtonClick { add { newFolderButton.Click += value; } remove { newFolderButton.Click -= value; } }
    public event EventHandler SaveNewButtonClick { add { saveNewButton.Click += value; } remove { saveNewButton.Click -= value; } }
    public event EventHandler SaveToSelectedButtonClick { add { saveToSelectedButton.Click += value; } remove { saveToSelectedButton.Click -= value; } }
    public event EventHandler DeleteButtonClick { add { deleteButton.Click += value; } remove { deleteButton.Click -= value; } }

    public ICustomTreeView TreeView
    {
        get { return tv; }
        set
        {
            if (tv != null)
            {
                Controls.Remove(tv.GetControl());
            }
            tv = value;

            if (tv != null)
            {
                Controls.Add(tv.GetControl());
                tv.GetControl().BringToFront();
            }
        }
    }

    public bool ToolbarEnabled
    {
        get { return toolStrip.Enabled; }
        set { toolStrip.Enabled = value; }
    }

    public bool SaveNewButtonEnabled
    {
        get { return saveNewButton.Enabled; }
        set { saveNewButton.Enabled = value; }
    }

    public bool SaveToSelectedButtonEnabled
    {
        get { return saveToSelectedButton.Enabled; }
        set { saveToSelectedButton.Enabled = value; }
    }

    public bool DeleteButtonEnabled
    {
        get { return deleteButton.Enabled; }
        set { deleteButton.Enabled = value; }
    }

    public ImageList ToolbarImageList
    {
        get { return imageList; }
        set
        {
            imageList = value;
            toolStrip.ImageList = imageList;
        }
    }

    public DefaultUserQueriesView()
    {
        BackColor = SystemColors.InactiveCaption;
        BorderStyle = BorderStyle.None;
        SuspendLayout();

        toolStrip = new ToolStrip();
        toolStrip.GripStyle = ToolStripGripStyle.Hidden;

        newFolderButton = toolStrip.Items.Add(Helpers.Localizer.GetString("ToolStrip_NewFolder", Constants.strNewFolder));
        newFolderButton.ImageIndex = 0;
        newFolderButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        newFolderButton.ToolTipText = Helpers.Localizer.GetString("UserQueries_NewFolderTooltip", Constants.strNewFolderButtonTooltip);

        toolStrip.Items.Add(new ToolStripSeparator());

        saveNewButton = toolStrip.Items.Add(Helpers.Localizer.GetString("ToolStrip_SaveNew", Constants.strSaveNew));
        saveNewButton.ImageIndex = 1;
        saveNewButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        saveNewButton.ToolTipText = Helpers.Localizer.GetString("UserQueries_SaveNewTooltip", Constants.strSaveNewButtonTooltip);
        saveNewButton.Enabled = false;

        saveToSelectedButton = toolStrip.Items.Add(Helpers.Localizer.GetString("ToolStrip_SaveToSelected", Constants.strSaveToSelected));
        saveToSelectedButton.ImageIndex = 2;
        saveToSelectedButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        saveToSelectedButton.ToolTipText = Helpers.Localizer.GetString("UserQueries_SaveToSelectedTooltip", Constants.strSaveToSelectedButtonTooltip);
        saveToSelectedButton.Enabled = false;

        toolStrip.Items.Add(new ToolStripSeparator());

        deleteButton = toolStrip.Items.Add(Helpers.Localizer.GetString("ToolStrip_Delete", Constants.strDelete));
        deleteButton.ImageIndex = 3;
        deleteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        deleteButton.ToolTipText = Helpers.Localizer.GetString("UserQueries_DeleteTooltip", Constants.strDeleteButtonTooltip);
        deleteButton.Enabled = false;

        label = new Label();
        label.Dock = DockStyle.Top;
        label.Padding = new Padding(2);
        label.Text = Helpers.Localizer.GetString("UserQueries_Caption", Constants.strUserQueriesCaption);
        label.AutoSize = true;
        label.ForeColor = SystemColors.InactiveCaptionText;

        Controls.Add(toolStrip);
        Controls.Add(label);

        ResumeLayout(false);
    }

    public Control GetControl()
    {
        return this;
    }
}
}
