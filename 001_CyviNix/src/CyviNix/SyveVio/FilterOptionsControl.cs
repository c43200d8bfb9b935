/*
 * Builds a filter panel: a key list on the left, a group box holding two mode radio buttons, two
 * value text boxes and four checkboxes, and up, down and default buttons below the list. The arrow
 * images load from the resource stream, and the localizer relabels every control once the layout
 * is built. No event handlers are attached here.
 */
using System.ComponentModel;
using System.Windows.Forms;
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
    [ToolboxItem(false)]
    internal class FilterOptionsControl : UserControl
    {
        private IContainer components = null;

        public FilterOptionsControl()
        {
            InitializeComponent();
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


        /// <summary>
        /// Creates the Container first because the ImageList is constructed with it, so Dispose
        /// also releases the arrow images.
        /// </summary>
        private void  InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager a =
                new System.ComponentModel.ComponentResourceManager(typeof(FilterOptionsControl));
            this.headerLabel = new System.Windows.Forms.Label();
            this.hintLabel = new System.Windows.Forms.Label();
            this.ItemsListBox = new System.Windows.Forms.ListBox();
            this.OptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.AutoSelectCheckBox = new System.Windows.Forms.CheckBox();
            this.SixthCheckBox = new System.Windows.Forms.CheckBox();
            this.optionsLabel = new System.Windows.Forms.Label();
            this.ThirdCheckBox = new System.Windows.Forms.CheckBox();
            this.FourthCheckBox = new System.Windows.Forms.CheckBox();
            this.FifthCheckBox = new System.Windows.Forms.CheckBox();
            this.secondInfoLabel = new System.Windows.Forms.Label();
            this.firstInfoLabel = new System.Windows.Forms.Label();
            this.modeLabel = new System.Windows.Forms.Label();
            this.secondValueLabel = new System.Windows.Forms.Label();
            this.SecondTextBox = new System.Windows.Forms.TextBox();
            this.FirstTextBox = new System.Windows.Forms.TextBox();
            this.firstValueLabel = new System.Windows.Forms.Label();
            this.SecondOptionRadio = new System.Windows.Forms.RadioButton();
            this.FirstOptionRadio = new System.Windows.Forms.RadioButton();
            this.moveHintLabel = new System.Windows.Forms.Label();
            this.MoveUpButton = new System.Windows.Forms.Button();
            this.arrowImageList = new System.Windows.Forms.ImageList(this.components);
            this.MoveDownButton = new System.Windows.Forms.Button();
            this.ActionButton = new System.Windows.Forms.Button();
            this.OptionsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerLabel
            // 
            this.headerLabel.BackColor = System.Drawing.SystemColors.Window;
            this.headerLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle.Bold)));
            this.headerLabel.Location = new System.Drawing.Point(0, 0);
            this.headerLabel.Name = "pbk";
            this.headerLabel.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.headerLabel.Size = new System.Drawing.Size(566, 27);
            this.headerLabel.TabIndex = 0;
            this.headerLabel.Text = "Select derived table filter type:";
            this.headerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hintLabel
            // 
            this.hintLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hintLabel.Location = new System.Drawing.Point(12, 33);
            this.hintLabel.Name = "pbl";
            this.hintLabel.Size = new System.Drawing.Size(551, 28);
            this.hintLabel.TabIndex = 4;
            this.hintLabel.Text = "Select a key field used as a filter:";
            // 
            // ItemsListBox
            // 
            this.ItemsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.ItemsListBox.IntegralHeight = false;
            this.ItemsListBox.Location = new System.Drawing.Point(12, 66);
            this.ItemsListBox.Name = "pbm";
            this.ItemsListBox.Size = new System.Drawing.Size(134, 191);
            this.ItemsListBox.TabIndex = 5;
            // 
            // OptionsGroupBox
            // 
            this.OptionsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OptionsGroupBox.Controls.Add(this.AutoSelectCheckBox);
            this.OptionsGroupBox.Controls.Add(this.SixthCheckBox);
            this.OptionsGroupBox.Controls.Add(this.optionsLabel);
            this.OptionsGroupBox.Controls.Add(this.ThirdCheckBox);
            this.OptionsGroupBox.Controls.Add(this.FourthCheckBox);
            this.OptionsGroupBox.Controls.Add(this.FifthCheckBox);
            this.OptionsGroupBox.Controls.Add(this.secondInfoLabel);
            this.OptionsGroupBox.Controls.Add(this.firstInfoLabel);
            this.OptionsGroupBox.Controls.Add(this.modeLabel);
            this.OptionsGroupBox.Controls.Add(this.secondValueLabel);
            this.OptionsGroupBox.Controls.Add(this.SecondTextBox);
            this.OptionsGroupBox.Controls.Add(this.FirstTextBox);
            this.OptionsGroupBox.Controls.Add(this.firstValueLabel);
            this.OptionsGroupBox.Controls.Add(this.SecondOptionRadio);
            this.OptionsGroupBox.Controls.Add(this.FirstOptionRadio);
            this.OptionsGroupBox.Location = new System.Drawing.Point(156, 60);
            this.OptionsGroupBox.Name = "pbn";
            this.OptionsGroupBox.Size = new System.Drawing.Size(407, 228);
            this.OptionsGroupBox.TabIndex = 6;
            this.OptionsGroupBox.TabStop = false;
            // 
            // AutoSelectCheckBox
            // 
            this.AutoSelectCheckBox.AutoSize = true;

            this.AutoSelectCheckBox.Checked = true;
            this.AutoSelectCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AutoSelectCheckBox.Location = new System.Drawing.Point(9, 205);
            this.AutoSelectCheckBox.Name = "pch";
            this.AutoSelectCheckBox.Size = new System.Drawing.Size(153, 17);
            this.AutoSelectCheckBox.TabIndex = 14;
            this.AutoSelectCheckBox.Text = "Add billed product columns";
            this.AutoSelectCheckBox.UseVisualStyleBackColor = true;
            // 
            // SixthCheckBox
            // 
            this.SixthCheckBox.AutoSize = true;
            this.SixthCheckBox.Location = new System.Drawing.Point(280, 178);
            this.SixthCheckBox.Name = "pcg";
            this.SixthCheckBox.Size = new System.Drawing.Size(74, 17);
            this.SixthCheckBox.TabIndex = 13;
            this.SixthCheckBox.Text = "Dimension";
            this.SixthCheckBox.UseVisualStyleBackColor = true;
            // 
            // optionsLabel
            // 
            this.optionsLabel.AutoSize = true;
            this.optionsLabel.Location = new System.Drawing.Point(6, 156);
            this.optionsLabel.Name = "pbx";
            this.optionsLabel.Size = new System.Drawing.Size(111, 13);
            this.optionsLabel.TabIndex = 12;
            this.optionsLabel.Text = "Save filter parameter as:";
            // 
            // ThirdCheckBox
            // 
            this.ThirdCheckBox.AutoSize = true;
            this.ThirdCheckBox.Location = new System.Drawing.Point(280, 156);
            this.ThirdCheckBox.Name = "pby";
            this.ThirdCheckBox.Size = new System.Drawing.Size(80, 17);
            this.ThirdCheckBox.TabIndex = 11;
            this.ThirdCheckBox.Text = "Parameter";
            this.ThirdCheckBox.UseVisualStyleBackColor = true;
            // 
            // FourthCheckBox
            // 
            this.FourthCheckBox.AutoSize = true;
            this.FourthCheckBox.Location = new System.Drawing.Point(176, 178);
            this.FourthCheckBox.Name = "pbz";
            this.FourthCheckBox.Size = new System.Drawing.Size(54, 17);
            this.FourthCheckBox.TabIndex = 10;
            this.FourthCheckBox.Text = "Lower";
            this.FourthCheckBox.UseVisualStyleBackColor = true;
            // 
            // FifthCheckBox
            // 
            this.FifthCheckBox.AutoSize = true;
            this.FifthCheckBox.Location = new System.Drawing.Point(176, 155);
            this.FifthCheckBox.Name = "pca";
            this.FifthCheckBox.Size = new System.Drawing.Size(58, 17);
            this.FifthCheckBox.TabIndex = 9;
            this.FifthCheckBox.Text = "Upper";
            this.FifthCheckBox.UseVisualStyleBackColor = true;
            // 
            // secondInfoLabel
            // 
            this.secondInfoLabel.Location = new System.Drawing.Point(173, 130);
            this.secondInfoLabel.Name = "pbv";
            this.secondInfoLabel.Size = new System.Drawing.Size(228, 13);
            this.secondInfoLabel.TabIndex = 8;
            this.secondInfoLabel.Text = "Upper value:";
            // 
            // firstInfoLabel
            // 
            this.firstInfoLabel.Location = new System.Drawing.Point(173, 115);
            this.firstInfoLabel.Name = "pbw";
            this.firstInfoLabel.Size = new System.Drawing.Size(228, 13);
            this.firstInfoLabel.TabIndex = 7;
            this.firstInfoLabel.Text = "Lower value:";
            // 
            // modeLabel
            // 
            this.modeLabel.AutoSize = true;
            this.modeLabel.Location = new System.Drawing.Point(6, 21);
            this.modeLabel.Name = "pbu";
            this.modeLabel.Size = new System.Drawing.Size(40, 13);
            this.modeLabel.TabIndex = 6;
            this.modeLabel.Text = "Mode:";
            // 
            // secondValueLabel
            // 
            this.secondValueLabel.AutoSize = true;
            this.secondValueLabel.Location = new System.Drawing.Point(6, 95);
            this.secondValueLabel.Name = "pbs";
            this.secondValueLabel.Size = new System.Drawing.Size(107, 13);
            this.secondValueLabel.TabIndex = 5;
            this.secondValueLabel.Text = "Upper value (or date - \"$date\"):";
            // 
            // SecondTextBox
            // 
            this.SecondTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SecondTextBox.Location = new System.Drawing.Point(176, 92);
            this.SecondTextBox.Name = "pbt";
            this.SecondTextBox.Size = new System.Drawing.Size(225, 20);
            this.SecondTextBox.TabIndex = 4;
            // 
            // FirstTextBox
            // 
            this.FirstTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FirstTextBox.Location = new System.Drawing.Point(176, 66);
            this.FirstTextBox.Name = "pbr";
            this.FirstTextBox.Size = new System.Drawing.Size(225, 20);
            this.FirstTextBox.TabIndex = 3;
            // 
            // firstValueLabel
            // 
            this.firstValueLabel.AutoSize = true;
            this.firstValueLabel.Location = new System.Drawing.Point(6, 69);
            this.firstValueLabel.Name = "pbp";
            this.firstValueLabel.Size = new System.Drawing.Size(115, 13);
            this.firstValueLabel.TabIndex = 2;
            this.firstValueLabel.Text = "Lower value (or date - \"$date\"):";
            // 
            // SecondOptionRadio
            // 
            this.SecondOptionRadio.AutoSize = true;
            this.SecondOptionRadio.Location = new System.Drawing.Point(176, 39);
            this.SecondOptionRadio.Name = "pbq";
            this.SecondOptionRadio.Size = new System.Drawing.Size(93, 17);
            this.SecondOptionRadio.TabIndex = 1;
            this.SecondOptionRadio.TabStop = true;
            this.SecondOptionRadio.Text = "Interval filter\r\n";
            this.SecondOptionRadio.UseVisualStyleBackColor = true;
            // 
            // FirstOptionRadio
            // 
            this.FirstOptionRadio.AutoSize = true;
            this.FirstOptionRadio.Location = new System.Drawing.Point(176, 19);
            this.FirstOptionRadio.Name = "pbo";
            this.FirstOptionRadio.Size = new System.Drawing.Size(90, 17);
            this.FirstOptionRadio.TabIndex = 0;
            this.FirstOptionRadio.TabStop = true;
            this.FirstOptionRadio.Text = "Exact filter";
            this.FirstOptionRadio.UseVisualStyleBackColor = true;
            // 
            // moveHintLabel
            // 
            this.moveHintLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.moveHintLabel.AutoSize = true;
            this.moveHintLabel.Location = new System.Drawing.Point(159, 301);

            this.moveHintLabel.Name = "pcb";
            this.moveHintLabel.Size = new System.Drawing.Size(245, 13);
            this.moveHintLabel.TabIndex = 10;
            this.moveHintLabel.Text = "You can move rows with drag-and-drop or using arrow buttons:";
            // 
            // MoveUpButton
            // 
            this.MoveUpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MoveUpButton.ImageIndex = 0;
            this.MoveUpButton.ImageList = this.arrowImageList;
            this.MoveUpButton.Location = new System.Drawing.Point(12, 264);
            this.MoveUpButton.Name = "pcc";
            this.MoveUpButton.Size = new System.Drawing.Size(22, 24);
            this.MoveUpButton.TabIndex = 11;
            this.MoveUpButton.UseVisualStyleBackColor = true;
            // 
            // arrowImageList
            // 
            this.arrowImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(a.GetObject("pcf.ImageStream")));
            this.arrowImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.arrowImageList.Images.SetKeyName(0, "");
            this.arrowImageList.Images.SetKeyName(1, "");
            // 
            // MoveDownButton
            // 
            this.MoveDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MoveDownButton.ImageIndex = 1;
            this.MoveDownButton.ImageList = this.arrowImageList;
            this.MoveDownButton.Location = new System.Drawing.Point(40, 264);
            this.MoveDownButton.Name = "pcd";
            this.MoveDownButton.Size = new System.Drawing.Size(22, 24);
            this.MoveDownButton.TabIndex = 12;
            this.MoveDownButton.UseVisualStyleBackColor = true;
            // 
            // ActionButton
            // 
            this.ActionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ActionButton.Location = new System.Drawing.Point(68, 264);
            this.ActionButton.Name = "pce";
            this.ActionButton.Size = new System.Drawing.Size(78, 24);
            this.ActionButton.TabIndex = 13;
            this.ActionButton.Text = "Default";
            this.ActionButton.UseVisualStyleBackColor = true;
            // 
            // FilterOptionsControl
            // 
            this.Controls.Add(this.ActionButton);
            this.Controls.Add(this.MoveDownButton);
            this.Controls.Add(this.MoveUpButton);
            this.Controls.Add(this.moveHintLabel);
            this.Controls.Add(this.OptionsGroupBox);
            this.Controls.Add(this.ItemsListBox);
            this.Controls.Add(this.hintLabel);
            this.Controls.Add(this.headerLabel);
            this.Name = "ed";
            this.Size = new System.Drawing.Size(566, 330);
            this.OptionsGroupBox.ResumeLayout(false);
            this.OptionsGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.Label hintLabel;
        public System.Windows.Forms.ListBox ItemsListBox;
        public System.Windows.Forms.GroupBox OptionsGroupBox;
        public System.Windows.Forms.RadioButton FirstOptionRadio;
        private System.Windows.Forms.Label firstValueLabel;
        public System.Windows.Forms.RadioButton SecondOptionRadio;
        public System.Windows.Forms.TextBox FirstTextBox;
        private System.Windows.Forms.Label secondValueLabel;
        public System.Windows.Forms.TextBox SecondTextBox;
        private System.Windows.Forms.Label modeLabel;
        private System.Windows.Forms.Label secondInfoLabel;
        private System.Windows.Forms.Label firstInfoLabel;
        private System.Windows.Forms.Label optionsLabel;
        public System.Windows.Forms.CheckBox ThirdCheckBox;
        public System.Windows.Forms.CheckBox FourthCheckBox;
        public System.Windows.Forms.CheckBox FifthCheckBox;
        private System.Windows.Forms.Label moveHintLabel;
        /// <summary>
        /// The up button shows image 0 and the down button image 1 from the shared arrow list.
        /// </summary>
        public System.Windows.Forms.Button MoveUpButton;
        public System.Windows.Forms.Button MoveDownButton;
        public System.Windows.Forms.Button ActionButton;
        private System.Windows.Forms.ImageList arrowImageList;
        public System.Windows.Forms.CheckBox SixthCheckBox;
        /// <summary>
        /// Starts checked, unlike the other checkboxes.
        /// </summary>
        public CheckBox AutoSelectCheckBox;
    }
}
