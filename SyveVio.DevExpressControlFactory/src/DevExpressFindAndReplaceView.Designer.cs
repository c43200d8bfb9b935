using DevExpress.XtraEditors;

namespace CyviNix.SyveVio
{
	public partial class DevExpressFindAndReplaceView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.findWhatTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.findNext = new DevExpress.XtraEditors.SimpleButton();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.searchUp = new DevExpress.XtraEditors.CheckEdit();
			this.matchWholeWord = new DevExpress.XtraEditors.CheckEdit();
			this.matchCase = new DevExpress.XtraEditors.CheckEdit();
			this.findWhatText = new DevExpress.XtraEditors.TextEdit();
			this.findWhatLabel1 = new DevExpress.XtraEditors.LabelControl();
			this.replaceWhatTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.replaceCancel = new DevExpress.XtraEditors.SimpleButton();
			this.replaceAll = new DevExpress.XtraEditors.SimpleButton();
			this.replace = new DevExpress.XtraEditors.SimpleButton();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.lookInSelectionOnly = new DevExpress.XtraEditors.CheckEdit();
			this.matchWholeWord2 = new DevExpress.XtraEditors.CheckEdit();
			this.matchCase2 = new DevExpress.XtraEditors.CheckEdit();
			this.replaceWhatText = new DevExpress.XtraEditors.TextEdit();
			this.findWhatLabel2 = new DevExpress.XtraEditors.LabelControl();
			this.replaceWithText = new DevExpress.XtraEditors.TextEdit();
			this.replaceWithLabel = new DevExpress.XtraEditors.LabelControl();
			this.searchUp2 = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.findWhatTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.findWhatText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchUp.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.matchWholeWord.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.matchCase.Properties)).BeginInit();
			this.replaceWhatTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookInSelectionOnly.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.matchWholeWord2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.matchCase2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.replaceWhatText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.replaceWithText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchUp2.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// xtraTabControl1
			// 
			this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.findWhatTabPage;
			this.xtraTabControl1.Size = new System.Drawing.Size(315, 317);
			this.xtraTabControl1.TabIndex = 0;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.findWhatTabPage,
            this.replaceWhatTabPage});
			// 
			// findWhatTabPage
			// 
			this.findWhatTabPage.Controls.Add(this.findNext);
			this.findWhatTabPage.Controls.Add(this.groupControl1);
			this.findWhatTabPage.Controls.Add(this.findWhatText);
			this.findWhatTabPage.Controls.Add(this.findWhatLabel1);
			this.findWhatTabPage.Name = "findWhatTabPage";
			this.findWhatTabPage.Size = new System.Drawing.Size(309, 278);
			this.findWhatTabPage.Text = "Find";
			// 
			// findNext
			// 
			this.findNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.findNext.Location = new System.Drawing.Point(186, 248);
			this.findNext.Name = "findNext";
			this.findNext.Size = new System.Drawing.Size(116, 23);
			this.findNext.TabIndex = 3;
			this.findNext.Text = "Find Next";
			// 
			// groupControl1
			// 
			this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.searchUp);
			this.groupControl1.Controls.Add(this.matchWholeWord);
			this.groupControl1.Controls.Add(this.matchCase);
			this.groupControl1.Location = new System.Drawing.Point(11, 53);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(291, 98);
			this.groupControl1.TabIndex = 2;
			this.groupControl1.Text = "Options";
			// 
			// searchUp
			// 
			this.searchUp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.searchUp.Location = new System.Drawing.Point(5, 74);
			this.searchUp.Name = "searchUp";
			this.searchUp.Properties.Caption = "Search up";
			this.searchUp.Size = new System.Drawing.Size(281, 19);
			this.searchUp.TabIndex = 2;
			// 
			// matchWholeWord
			// 
			this.matchWholeWord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.matchWholeWord.Location = new System.Drawing.Point(5, 49);
			this.matchWholeWord.Name = "matchWholeWord";
			this.matchWholeWord.Properties.Caption = "Mathc whole word";
			this.matchWholeWord.Size = new System.Drawing.Size(281, 19);
			this.matchWholeWord.TabIndex = 1;
			// 
			// matchCase
			// 
			this.matchCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.matchCase.Location = new System.Drawing.Point(5, 24);
			this.matchCase.Name = "matchCase";
			this.matchCase.Properties.Caption = "Mthod case";
			this.matchCase.Size = new System.Drawing.Size(281, 19);
			this.matchCase.TabIndex = 0;
			// 
			// findWhatText
			// 
			this.findWhatText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.findWhatText.Location = new System.Drawing.Point(11, 24);
			this.findWhatText.Name = "findWhatText";
			this.findWhatText.Size = new System.Drawing.Size(291, 20);
			this.findWhatText.TabIndex = 1;
			// 
			// findWhatLabel1
			// 
			this.findWhatLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.findWhatLabel1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.findWhatLabel1.Location = new System.Drawing.Point(11, 7);
			this.findWhatLabel1.Name = "findWhatLabel1";
			this.findWhatLabel1.Size = new System.Drawing.Size(291, 13);
			this.findWhatLabel1.TabIndex = 0;
			this.findWhatLabel1.Text = "Find what:";
			// 
			// replaceWhatTabPage
			// 
			this.replaceWhatTabPage.Controls.Add(this.replaceCancel);
			this.replaceWhatTabPage.Controls.Add(this.replaceAll);
			this.replaceWhatTabPage.Controls.Add(this.replace);
			this.replaceWhatTabPage.Controls.Add(this.groupControl2);
			this.replaceWhatTabPage.Controls.Add(this.replaceWithText);
			this.replaceWhatTabPage.Controls.Add(this.replaceWithLabel);
			this.replaceWhatTabPage.Controls.Add(this.replaceWhatText);
			this.replaceWhatTabPage.Controls.Add(this.findWhatLabel2);
			this.replaceWhatTabPage.Name = "Replace";
			this.replaceWhatTabPage.Size = new System.Drawing.Size(309, 289);
			this.replaceWhatTabPage.Text = "Replace";
			// 
			// replaceCancel
			// 
			this.replaceCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.replaceCancel.Location = new System.Drawing.Point(186, 259);
			this.replaceCancel.Name = "replaceCancel";
			this.replaceCancel.Size = new System.Drawing.Size(116, 23);
			this.replaceCancel.TabIndex = 6;
			this.replaceCancel.Text = "Cancel";
			// 
			// replaceAll
			// 
			this.replaceAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.replaceAll.Location = new System.Drawing.Point(186, 230);
			this.replaceAll.Name = "replaceAll";
			this.replaceAll.Size = new System.Drawing.Size(116, 23);
			this.replaceAll.TabIndex = 7;
			this.replaceAll.Text = "Replace All";
			// 
			// replace
			// 
			this.replace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.replace.Location = new System.Drawing.Point(64, 230);
			this.replace.Name = "replace";
			this.replace.Size = new System.Drawing.Size(116, 23);
			this.replace.TabIndex = 8;
			this.replace.Text = "Find Next";
			// 
			// groupControl2
			// 
			this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupControl2.Controls.Add(this.lookInSelectionOnly);
            this.groupControl2.Controls.Add(this.searchUp2);
			this.groupControl2.Controls.Add(this.matchWholeWord2);
			this.groupControl2.Controls.Add(this.matchCase2);
			this.groupControl2.Location = new System.Drawing.Point(11, 98);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(291, 122);
			this.groupControl2.TabIndex = 5;
			this.groupControl2.Text = "Options";
			// 
			// lookInSelectionOnly
			// 
			this.lookInSelectionOnly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lookInSelectionOnly.Location = new System.Drawing.Point(5, 24);
			this.lookInSelectionOnly.Name = "lookInSelectionOnly";
			this.lookInSelectionOnly.Properties.Caption = "Look in selection only";
			this.lookInSelectionOnly.Size = new System.Drawing.Size(281, 19);
			this.lookInSelectionOnly.TabIndex = 3;
			// 
			// matchWholeWord2
			// 
			this.matchWholeWord2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.matchWholeWord2.Location = new System.Drawing.Point(5, 74);
			this.matchWholeWord2.Name = "matchWholeWord2";
			this.matchWholeWord2.Properties.Caption = "Mathc whole word";
			this.matchWholeWord2.Size = new System.Drawing.Size(281, 19);
			this.matchWholeWord2.TabIndex = 1;
			// 
			// matchCase2
			// 
			this.matchCase2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.matchCase2.Location = new System.Drawing.Point(5, 49);
			this.matchCase2.Name = "matchCase2";
			this.matchCase2.Properties.Caption = "Mthod case";
			this.matchCase2.Size = new System.Drawing.Size(281, 19);
			this.matchCase2.TabIndex = 0;
			// 
			// replaceWhatText
			// 
			this.replaceWhatText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.replaceWhatText.Location = new System.Drawing.Point(11, 24);
			this.replaceWhatText.Name = "replaceWhatText";
			this.replaceWhatText.Size = new System.Drawing.Size(291, 20);
			this.replaceWhatText.TabIndex = 2;
			// 
			// findWhatLabel2
			// 
			this.findWhatLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.findWhatLabel2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.findWhatLabel2.Location = new System.Drawing.Point(11, 7);
			this.findWhatLabel2.Name = "findWhatLabel2";
			this.findWhatLabel2.Size = new System.Drawing.Size(291, 13);
			this.findWhatLabel2.TabIndex = 1;
			this.findWhatLabel2.Text = "Find what:";
			// 
			// replaceWithText
			// 
			this.replaceWithText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.replaceWithText.Location = new System.Drawing.Point(11, 69);
			this.replaceWithText.Name = "replaceWithText";
			this.replaceWithText.Size = new System.Drawing.Size(291, 20);
			this.replaceWithText.TabIndex = 4;
			// 
			// replaceWithLabel
			// 
			this.replaceWithLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.replaceWithLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.replaceWithLabel.Location = new System.Drawing.Point(11, 52);
			this.replaceWithLabel.Name = "replaceWithLabel";
			this.replaceWithLabel.Size = new System.Drawing.Size(291, 13);
			this.replaceWithLabel.TabIndex = 3;
			this.replaceWithLabel.Text = "Replace with:";
			// 
			// searchUp2
			// 
			this.searchUp2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.searchUp2.Location = new System.Drawing.Point(5, 99);
			this.searchUp2.Name = "searchUp2";
			this.searchUp2.Properties.Caption = "Search up";
            this.searchUp2.Size = new System.Drawing.Size(281, 19);
			this.searchUp2.TabIndex = 2;
			// 
			// DevExpressFindAndReplaceView
			// 
            this.AccessibleName = "XtraForm";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(315, 317);
			this.Controls.Add(this.xtraTabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DevExpressFindAndReplaceView";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Replace";
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.findWhatTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.findWhatText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.searchUp.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.matchWholeWord.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.matchCase.Properties)).EndInit();
			this.replaceWhatTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lookInSelectionOnly.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.matchWholeWord2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.matchCase2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.replaceWhatText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.replaceWithText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchUp2.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage findWhatTabPage;
		private DevExpress.XtraTab.XtraTabPage replaceWhatTabPage;
		private TextEdit findWhatText;
		private LabelControl findWhatLabel1;
		private GroupControl groupControl1;
        private CheckEdit searchUp2;
        private CheckEdit searchUp;
		private CheckEdit matchWholeWord;
		private CheckEdit matchCase;
		private SimpleButton findNext;
		private SimpleButton replaceCancel;
		private SimpleButton replaceAll;
		private SimpleButton replace;
		private GroupControl groupControl2;
		private CheckEdit lookInSelectionOnly;
		private CheckEdit matchWholeWord2;
		private CheckEdit matchCase2;
		private TextEdit replaceWhatText;
		private LabelControl findWhatLabel2;
		private TextEdit replaceWithText;
		private LabelControl replaceWithLabel;
	}
}
