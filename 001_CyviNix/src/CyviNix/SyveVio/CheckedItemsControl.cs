/*
 * Builds a panel with a docked bold header, two hint labels and a check-on-click list that
 * stretches with the control, then localizes the finished controls; the public list starts empty.
 */
using System.ComponentModel;
using System.Windows.Forms;
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
    [ToolboxItem(false)]
    internal class CheckedItemsControl : UserControl
    {
        private IContainer components = null;

        public CheckedItemsControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the controls it relabels exist only once that
            // call returns.
            Helpers.Localizer.LocalizeUserControl(this);
        }

        protected override void  Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }


        private void  InitializeComponent()
        {
            this.headerLabel = new System.Windows.Forms.Label();
            this.hintLabel = new System.Windows.Forms.Label();
            this.moveHintLabel = new System.Windows.Forms.Label();
            this.ItemsCheckedList = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // headerLabel
            // 
            this.headerLabel.BackColor = System.Drawing.SystemColors.Window;
            this.headerLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle.Bold)));
            this.headerLabel.Location = new System.Drawing.Point(0, 0);
            this.headerLabel.Name = "pck";
            this.headerLabel.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.headerLabel.Size = new System.Drawing.Size(519, 27);
            this.headerLabel.TabIndex = 0;
            this.headerLabel.Text = "Select hierarchy filter type:";
            this.headerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hintLabel
            // 
            this.hintLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hintLabel.Location = new System.Drawing.Point(6, 36);
            this.hintLabel.Name = "pcl";
            this.hintLabel.Size = new System.Drawing.Size(502, 34);
            this.hintLabel.TabIndex = 2;
            this.hintLabel.Text = "Select hierarchy nested levels used as a filter:";
            // 
            // moveHintLabel
            // 
            this.moveHintLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.moveHintLabel.AutoSize = true;
            this.moveHintLabel.Location = new System.Drawing.Point(159, 301);
            this.moveHintLabel.Name = "pcm";
            this.moveHintLabel.Size = new System.Drawing.Size(245, 13);
            this.moveHintLabel.TabIndex = 9;
            this.moveHintLabel.Text = "You can move rows with drag-and-drop or using arrow buttons:";
            // 
            // ItemsCheckedList
            // 
            this.ItemsCheckedList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ItemsCheckedList.CheckOnClick = true;
            this.ItemsCheckedList.FormattingEnabled = true;
            this.ItemsCheckedList.IntegralHeight = false;
            this.ItemsCheckedList.Location = new System.Drawing.Point(6, 73);
            this.ItemsCheckedList.Name = "pcn";
            this.ItemsCheckedList.Size = new System.Drawing.Size(502, 213);
            this.ItemsCheckedList.TabIndex = 10;

            // 
            // CheckedItemsControl
            // 
            this.Controls.Add(this.ItemsCheckedList);
            this.Controls.Add(this.moveHintLabel);
            this.Controls.Add(this.hintLabel);
            this.Controls.Add(this.headerLabel);
            this.Name = "ee";
            this.Size = new System.Drawing.Size(519, 330);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.Label hintLabel;
        private System.Windows.Forms.Label moveHintLabel;
        public System.Windows.Forms.CheckedListBox ItemsCheckedList;
    }
}
