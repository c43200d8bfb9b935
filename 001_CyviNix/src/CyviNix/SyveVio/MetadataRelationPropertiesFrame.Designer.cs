namespace CyviNix.SyveVio
{
    partial class MetadataRelationPropertiesFrame
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_cbChildTable = new System.Windows.Forms.ComboBox();
            childTablePanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            childKeysPanel = new System.Windows.Forms.Panel();
            childKeysPanel2 = new System.Windows.Forms.Panel();
            this.lbMasterKeys = new CyviNix.SyveVio.ScrollNotifyingListBox();
            childKeysListPanel = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            parentTablePanel = new System.Windows.Forms.Panel();
            this.lbChildKeys = new CyviNix.SyveVio.ScrollNotifyingListBox();
            masterKeysPanel = new System.Windows.Forms.Panel();
            masterKeysPanel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.m_lblRelationInfo = new System.Windows.Forms.Label();
            this.m_btnClearRelation = new System.Windows.Forms.Button();
            childTablePanel.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            childKeysPanel.SuspendLayout();
            childKeysPanel2.SuspendLayout();
            childKeysListPanel.SuspendLayout();
            parentTablePanel.SuspendLayout();
            masterKeysPanel.SuspendLayout();
            masterKeysPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cbChildTable
            // 
            this.m_cbChildTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cbChildTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbChildTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cbChildTable.FormattingEnabled = true;
            this.m_cbChildTable.Location = new System.Drawing.Point(0, 0);
            this.m_cbChildTable.Name = "m_cbChildTable";
            this.m_cbChildTable.Size = new System.Drawing.Size(319, 21);
            this.m_cbChildTable.TabIndex = 35;
            // 
            // childTablePanel
            // 
            childTablePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            childTablePanel.BackColor = System.Drawing.Color.White;
            childTablePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            childTablePanel.Controls.Add(this.m_cbChildTable);
            childTablePanel.Location = new System.Drawing.Point(104, 8);
            childTablePanel.Margin = new System.Windows.Forms.Padding(0);
            childTablePanel.Name = "childTablePanel";
            childTablePanel.Size = new System.Drawing.Size(321, 23);
            childTablePanel.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 15);
            this.label1.TabIndex = 35;
            this.label1.Text = "Child table:";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(childKeysPanel, 0, 1);
            tableLayoutPanel2.Controls.Add(parentTablePanel, 0, 0);
            tableLayoutPanel2.Controls.Add(masterKeysPanel, 1, 1);
            tableLayoutPanel2.Location = new System.Drawing.Point(9, 9);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(436, 304);
            tableLayoutPanel2.TabIndex = 38;
            // 
            // childKeysPanel
            // 
            childKeysPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            childKeysPanel.BackColor = System.Drawing.Color.Transparent;
            childKeysPanel.Controls.Add(childKeysPanel2);
            childKeysPanel.Location = new System.Drawing.Point(0, 40);
            childKeysPanel.Margin = new System.Windows.Forms.Padding(0);
            childKeysPanel.Name = "childKeysPanel";
            childKeysPanel.Padding = new System.Windows.Forms.Padding(0, 10, 10, 0);
            childKeysPanel.Size = new System.Drawing.Size(218, 264);
            childKeysPanel.TabIndex = 40;
            // 
            // childKeysPanel2
            // 
            childKeysPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(255)))), ((int)(((byte)(221)))));
            childKeysPanel2.Controls.Add(childKeysListPanel);
            childKeysPanel2.Controls.Add(this.label4);
            childKeysPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            childKeysPanel2.Location = new System.Drawing.Point(0, 10);
            childKeysPanel2.Name = "childKeysPanel2";
            childKeysPanel2.Padding = new System.Windows.Forms.Padding(10, 5, 10, 10);
            childKeysPanel2.Size = new System.Drawing.Size(208, 254);
            childKeysPanel2.TabIndex = 0;
            // 
            // lbMasterKeys
            // 
            this.lbMasterKeys.AllowDrop = true;
            this.lbMasterKeys.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbMasterKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMasterKeys.FormattingEnabled = true;
            this.lbMasterKeys.IntegralHeight = false;
            this.lbMasterKeys.Location = new System.Drawing.Point(0, 0);
            this.lbMasterKeys.Name = "lbMasterKeys";
            this.lbMasterKeys.Size = new System.Drawing.Size(186, 219);
            this.lbMasterKeys.TabIndex = 38;
            // 
            // childKeysListPanel
            // 
            childKeysListPanel.BackColor = System.Drawing.Color.White;
            childKeysListPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            childKeysListPanel.Controls.Add(this.lbMasterKeys);
            childKeysListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            childKeysListPanel.Location = new System.Drawing.Point(10, 23);
            childKeysListPanel.Name = "childKeysListPanel";
            childKeysListPanel.Size = new System.Drawing.Size(188, 221);
            childKeysListPanel.TabIndex = 37;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(10, 5);
            this.label4.Margin = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(188, 18);
            this.label4.TabIndex = 40;
            this.label4.Text = "Key fields";
            // 
            // parentTablePanel
            // 
            parentTablePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            parentTablePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(255)))));
            tableLayoutPanel2.SetColumnSpan(parentTablePanel, 2);
            parentTablePanel.Controls.Add(childTablePanel);
            parentTablePanel.Controls.Add(this.label1);
            parentTablePanel.Location = new System.Drawing.Point(0, 0);
            parentTablePanel.Margin = new System.Windows.Forms.Padding(0);
            parentTablePanel.Name = "parentTablePanel";
            parentTablePanel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            parentTablePanel.Size = new System.Drawing.Size(436, 40);
            parentTablePanel.TabIndex = 42;
            // 
            // lbChildKeys
            // 
            this.lbChildKeys.AllowDrop = true;
            this.lbChildKeys.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbChildKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbChildKeys.FormattingEnabled = true;
            this.lbChildKeys.IntegralHeight = false;
            this.lbChildKeys.Location = new System.Drawing.Point(0, 0);
            this.lbChildKeys.Name = "lbChildKeys";
            this.lbChildKeys.Size = new System.Drawing.Size(196, 219);
            this.lbChildKeys.TabIndex = 38;
            // 
            // masterKeysPanel
            // 
            masterKeysPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            masterKeysPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(255)))));
            masterKeysPanel.Controls.Add(masterKeysPanel2);
            masterKeysPanel.Controls.Add(this.label5);
            masterKeysPanel.Location = new System.Drawing.Point(218, 40);
            masterKeysPanel.Margin = new System.Windows.Forms.Padding(0);
            masterKeysPanel.Name = "masterKeysPanel";
            masterKeysPanel.Padding = new System.Windows.Forms.Padding(10, 15, 10, 10);
            masterKeysPanel.Size = new System.Drawing.Size(218, 264);
            masterKeysPanel.TabIndex = 43;
            // 
            // masterKeysPanel2
            // 
            masterKeysPanel2.BackColor = System.Drawing.Color.White;
            masterKeysPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            masterKeysPanel2.Controls.Add(this.lbChildKeys);
            masterKeysPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            masterKeysPanel2.Location = new System.Drawing.Point(10, 33);
            masterKeysPanel2.Margin = new System.Windows.Forms.Padding(25, 0, 0, 0);
            masterKeysPanel2.Name = "masterKeysPanel2";
            masterKeysPanel2.Size = new System.Drawing.Size(198, 221);
            masterKeysPanel2.TabIndex = 36;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(10, 15);
            this.label5.Margin = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(198, 18);
            this.label5.TabIndex = 40;
            this.label5.Text = "Referenced key fields";
            // 
            // m_lblRelationInfo
            // 
            this.m_lblRelationInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblRelationInfo.BackColor = System.Drawing.SystemColors.Info;
            this.m_lblRelationInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lblRelationInfo.Location = new System.Drawing.Point(19, 324);
            this.m_lblRelationInfo.Margin = new System.Windows.Forms.Padding(0);
            this.m_lblRelationInfo.Name = "m_lblRelationInfo";
            this.m_lblRelationInfo.Size = new System.Drawing.Size(317, 34);
            this.m_lblRelationInfo.TabIndex = 42;
            this.m_lblRelationInfo.Text = "Change relation definition by drag and drop these two key fields into another key " +
    "fields pair";
            this.m_lblRelationInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_btnClearRelation
            // 
            this.m_btnClearRelation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnClearRelation.Image = global::CyviNix.SyveVio.Properties.Resources.delete;
            this.m_btnClearRelation.Location = new System.Drawing.Point(346, 324);
            this.m_btnClearRelation.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.m_btnClearRelation.Name = "m_btnClearRelation";
            this.m_btnClearRelation.Size = new System.Drawing.Size(89, 34);
            this.m_btnClearRelation.TabIndex = 43;
            this.m_btnClearRelation.Text = "Clear";
            this.m_btnClearRelation.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.m_btnClearRelation.UseVisualStyleBackColor = true;
            // 
            // MetadataRelationPropertiesFrame
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_lblRelationInfo);
            this.Controls.Add(this.m_btnClearRelation);
            this.Controls.Add(tableLayoutPanel2);
            this.Name = "MetadataRelationPropertiesFrame";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Size = new System.Drawing.Size(454, 368);
            childTablePanel.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            childKeysPanel.ResumeLayout(false);
            childKeysPanel2.ResumeLayout(false);
            childKeysListPanel.ResumeLayout(false);
            parentTablePanel.ResumeLayout(false);
            masterKeysPanel.ResumeLayout(false);
            masterKeysPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox m_cbChildTable;
        private System.Windows.Forms.Panel childTablePanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel childKeysListPanel;
        private ScrollNotifyingListBox lbMasterKeys;
        private System.Windows.Forms.Panel childKeysPanel;
        private System.Windows.Forms.Panel childKeysPanel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel parentTablePanel;
        private System.Windows.Forms.Panel masterKeysPanel;
        private System.Windows.Forms.Panel masterKeysPanel2;
        private ScrollNotifyingListBox lbChildKeys;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label m_lblRelationInfo;
        private System.Windows.Forms.Button m_btnClearRelation;
    }
}
