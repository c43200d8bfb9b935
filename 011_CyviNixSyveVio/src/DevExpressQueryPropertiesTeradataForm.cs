/*
 * Edits a union subquery's select mode, Teradata TOP clause and GROUP BY type in a modal dialog.
 * Edit stores the subquery and SQL context, FillForm copies the query's current state into the
 * controls, and ShowDialog runs. Only an OK result calls InternalSave, which writes the control
 * state back onto the query objects. On any close other than Cancel, OnClosing parses the TOP
 * count text first and keeps the dialog open if parsing throws. Two CheckedChanged handlers enable
 * or disable the TOP controls as the user clicks.
 */
using System;
using System.Windows.Forms;
using static CyviNix.SyveVio.Helpers;
#pragma warning disable 108,114

namespace CyviNix.SyveVio
{
	public sealed class DevExpressQueryPropertiesTeradataForm : DevExpress.XtraEditors.XtraForm, IBasePropertiesForm
	{
		private BaseSQLContext _sqlContext;
		private UnionSubQuery _subQuery;
		private SQLSubQuerySelectExpression _selectExpression;
		/// <summary>
		/// Holds the TOP part. FillForm takes it from the select expression's extender, and
		/// InternalSave reads and replaces it.
		/// </summary>
		private TeradataSubQuerySelectExpressionExtender _selectExtender;

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.GroupControl gb_QueryView;
		private DevExpress.XtraEditors.CheckEdit rb_QueryViewAll;
		private DevExpress.XtraEditors.CheckEdit rb_QueryViewDistinct;
		private DevExpress.XtraEditors.CheckEdit rb_QueryViewAuto;
		private DevExpress.XtraEditors.SimpleButton btn_OK;
		private DevExpress.XtraEditors.SimpleButton btn_Cancel;
		private DevExpress.XtraEditors.CheckEdit cb_QueryTop;
		private DevExpress.XtraEditors.TextEdit te_QueryTopRows;
		private DevExpress.XtraEditors.CheckEdit se_QueryTopPercent;
		private DevExpress.XtraEditors.CheckEdit cb_QueryTopTies;
		private DevExpress.XtraEditors.GroupControl gb_QueryTop;
		private DevExpress.XtraEditors.GroupControl gb_MDXGrouping;
		private DevExpress.XtraEditors.CheckEdit rb_RollupMDX;
		private DevExpress.XtraEditors.CheckEdit rb_CubeMDX;
		private DevExpress.XtraEditors.CheckEdit rb_SimpleMDX;

		public BaseSQLContext SQLContext
		{
		    get { return _sqlContext; }
		}

		public DevExpressQueryPropertiesTeradataForm()
		{
			InitializeComponent();
			Helpers.Localizer.LocalizeForm(this);

			// Both handlers are detached again in Dispose.
			rb_QueryViewDistinct.CheckedChanged += CheckBoxQueryDistinctClick;
			cb_QueryTop.CheckedChanged += CheckBoxQueryTopClick;
		}

		protected override void Dispose(bool disposing )
		{
			rb_QueryViewDistinct.CheckedChanged -= CheckBoxQueryDistinctClick;
			cb_QueryTop.CheckedChanged -= CheckBoxQueryTopClick;

			if(disposing && (components != null))
                components.Dispose();
			base.Dispose(disposing);
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Closing through Cancel skips validation. Any other result runs Validate, and a parse
			// exception cancels the close and shows its message.
			if (DialogResult != DialogResult.Cancel)
			{
				try
				{
					Validate();
					e.Cancel = false;
				}
				catch (Exception ex)
				{
					e.Cancel = true;
					MessageBox.Show(ex.Message);
				}
			}
			base.OnClosing(e);
		}

		/// <summary>
		/// Needs _subQuery and _sqlContext, so only Edit should call it. A select mode that is
		/// neither All nor Distinct, null included, shows as Auto. The extender cast throws if the
		/// node carries an extender of another type.
		/// </summary>
		void FillForm()
		{
			_selectExpression = _subQuery.QueryAST;

			if (_selectExpression.SelectMode is SQLSubQuerySelectModeAll)
				rb_QueryViewAll.Checked = true;
			else if (_selectExpression.SelectMode is SQLSubQuerySelectModeDistinct)
                rb_QueryViewDistinct.Checked = true;
			else
                rb_QueryViewAuto.Checked = true;

			_selectExtender = (TeradataSubQuerySelectExpressionExtender) ((AstNode) _selectExpression).Extender;

			cb_QueryTop.Checked = _selectExtender.Top != null;

			if (_selectExtender.Top != null)
			{
				se_QueryTopPercent.Checked = _selectExtender.Top is SQLSubQueryTopPercent;
                if (se_QueryTopPercent.Checked)
					te_QueryTopRows.Text = (_selectExtender.Top as SQLSubQueryTopPercent).Count.SimpleSQL(SQLContext.SQLBuilderExpression);
                else
					te_QueryTopRows.Text = ((SQLSubQueryTopRows) _selectExtender.Top).Count.SimpleSQL(SQLContext.SQLBuilderExpression);
				cb_QueryTopTies.Checked = _selectExtender.Top.WithTies != null;
			}
			// Called directly because setting Checked to the value it already has raises no
			// CheckedChanged, which would leave the enabled state unsynced.
			CheckBoxQueryTopClick(this, EventArgs.Empty);

			// A null GROUP BY node shows as simple grouping.
			if (_subQuery.QueryColumnList.GroupByAST != null)
			{
				switch (_subQuery.QueryColumnList.GroupByAST.GroupByType)
				{
					case SQLGroupByType.Cube:
						rb_CubeMDX.Checked = true;
						break;
					case SQLGroupByType.Rollup:
						rb_RollupMDX.Checked = true;
						break;
					default:
						rb_SimpleMDX.Checked = true;
						break;
				}
			}
			else
				rb_SimpleMDX.Checked = true;
		}

		/// <summary>
		/// Auto is saved as a null SelectMode.
		/// </summary>
		void InternalSave()
		{
			if (rb_QueryViewDistinct.Checked)
				_selectExpression.SelectMode = new SQLSubQuerySelectModeDistinct(SQLContext);
			else if (rb_QueryViewAll.Checked)
				_selectExpression.SelectMode = new SQLSubQuerySelectModeAll(SQLContext);
			else
				_selectExpression.SelectMode = null;

			if (cb_QueryTop.Checked)
			{
				SQLSubQueryTopPart subQueryTopPart;

					if (se_QueryTopPercent.Checked)
					subQueryTopPart = new SQLSubQueryTopPercent(SQLContext);
					else
					subQueryTopPart = new SQLSubQueryTopRows(SQLContext);

					if (cb_QueryTopTies.Checked)
					{
					if (subQueryTopPart.WithTies == null)
							subQueryTopPart.WithTies = new SQLSubQueryTopWithTies(SQLContext);
					}
					else
					subQueryTopPart.WithTies = null;

				// A part of the same concrete type is reused through Assign, and any other type
				// replaces it. For example, switching from rows to percent swaps the object, and
				// the count is then parsed onto whichever object is now in Top.
				if (_selectExtender.Top == null)
					_selectExtender.Top = subQueryTopPart;
				else if (_selectExtender.Top.GetType() != subQueryTopPart.GetType())
					_selectExtender.Top = subQueryTopPart;
					else
					_selectExtender.Top.Assign(subQueryTopPart);

					if (_selectExtender.Top is SQLSubQueryTopPercent)
					(_selectExtender.Top as SQLSubQueryTopPercent).Count = SQLContext.ParseExpression(te_QueryTopRows.Text);
					else if (_selectExtender.Top is SQLSubQueryTopRows)
					(_selectExtender.Top as SQLSubQueryTopRows).Count = SQLContext.ParseExpression(te_QueryTopRows.Text);
                }
				else
				if (_selectExtender.Top != null)
				{
					// Unchecking TOP disposes the old part before clearing the reference.
					_selectExtender.Top.Dispose();
				    _selectExtender.Top = null;
                }
			
			if (rb_CubeMDX.Checked)
				_subQuery.QueryColumnList.GroupByAST.GroupByType = SQLGroupByType.Cube;
			else if (rb_RollupMDX.Checked)
				_subQuery.QueryColumnList.GroupByAST.GroupByType = SQLGroupByType.Rollup;
			else
				_subQuery.QueryColumnList.GroupByAST.GroupByType = SQLGroupByType.None;
		}

		/// <summary>
		/// Hides the inherited Validate, hence the warning suppression. The parsed result is
		/// discarded, and only the exception matters.
		/// </summary>
		void Validate()
		{
		    if (cb_QueryTop.Checked)
		        SQLContext.ParseExpression(te_QueryTopRows.Text);
		}

	    /// <summary>
	    /// obj must be a UnionSubQuery or the cast throws. Returns true only on OK, after saving.
	    /// </summary>
	    public bool Edit(object obj, BaseSQLContext sqlContext)
		{
			_subQuery = (UnionSubQuery) obj;
			_sqlContext = sqlContext;

			FillForm();
			
			var result = ShowDialog() == DialogResult.OK;

			if (result)
				InternalSave();
			return result;
		}

	    void CheckBoxQueryTopClick(object sender, EventArgs e)
		{
		    te_QueryTopRows.Enabled = se_QueryTopPercent.Enabled = cb_QueryTopTies.Enabled = cb_QueryTop.Checked;
		}

		void CheckBoxQueryDistinctClick(object sender, EventArgs e)
		{
		    // Disabling the group leaves cb_QueryTop's checked state unchanged.
		    gb_QueryTop.Enabled = !rb_QueryViewDistinct.Checked;
		}

		/// <summary>
		/// The OK and Cancel buttons set DialogResult, which closes the modal dialog and is then
		/// checked in OnClosing.
		/// </summary>
		private void InitializeComponent()
		{
			this.gb_QueryView = new DevExpress.XtraEditors.GroupControl();
			this.rb_QueryViewAll = new DevExpress.XtraEditors.CheckEdit();
			this.rb_QueryViewDistinct = new DevExpress.XtraEditors.CheckEdit();
			this.rb_QueryViewAuto = new DevExpress.XtraEditors.CheckEdit();
			this.btn_OK = new DevExpress.XtraEditors.SimpleButton();
			this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
			this.cb_QueryTop = new DevExpress.XtraEditors.CheckEdit();
			this.te_QueryTopRows = new DevExpress.XtraEditors.TextEdit();
			this.se_QueryTopPercent = new DevExpress.XtraEditors.CheckEdit();
			this.cb_QueryTopTies = new DevExpress.XtraEditors.CheckEdit();
			this.gb_QueryTop = new DevExpress.XtraEditors.GroupControl();
			this.gb_MDXGrouping = new DevExpress.XtraEditors.GroupControl();
			this.rb_RollupMDX = new DevExpress.XtraEditors.CheckEdit();
			this.rb_CubeMDX = new DevExpress.XtraEditors.CheckEdit();
			this.rb_SimpleMDX = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.gb_QueryView)).BeginInit();
			this.gb_QueryView.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rb_QueryViewAll.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rb_QueryViewDistinct.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rb_QueryViewAuto.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_QueryTop.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.te_QueryTopRows.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.se_QueryTopPercent.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_QueryTopTies.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gb_QueryTop)).BeginInit();
			this.gb_QueryTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gb_MDXGrouping)).BeginInit();
			this.gb_MDXGrouping.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rb_RollupMDX.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rb_CubeMDX.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rb_SimpleMDX.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// gb_QueryView
			// 
			this.gb_QueryView.Controls.Add(this.rb_QueryViewAll);
			this.gb_QueryView.Controls.Add(this.rb_QueryViewDistinct);
			this.gb_QueryView.Controls.Add(this.rb_QueryViewAuto);
			this.gb_QueryView.Location = new System.Drawing.Point(12, 12);
			this.gb_QueryView.Name = ResourceText.DecodeString("", 57857);
			this.gb_QueryView.Size = new System.Drawing.Size(356, 97);
			this.gb_QueryView.TabIndex = 0;
			this.gb_QueryView.Text = ResourceText.DecodeString("", 60768);
			// 
			// rb_QueryViewAll
			// 
			this.rb_QueryViewAll.Location = new System.Drawing.Point(5, 73);
			this.rb_QueryViewAll.Name = ResourceText.DecodeString("", 60872);
			this.rb_QueryViewAll.Properties.Caption = ResourceText.DecodeString("", 59507);
			this.rb_QueryViewAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rb_QueryViewAll.Properties.RadioGroupIndex = 0;
			this.rb_QueryViewAll.Size = new System.Drawing.Size(290, 19);
			this.rb_QueryViewAll.TabIndex = 2;
			this.rb_QueryViewAll.TabStop = false;
			// 
			// rb_QueryViewDistinct
			// 
			this.rb_QueryViewDistinct.Location = new System.Drawing.Point(5, 48);
			this.rb_QueryViewDistinct.Name = ResourceText.DecodeString("", 61502);
			this.rb_QueryViewDistinct.Properties.Caption = ResourceText.DecodeString("", 57895);
			this.rb_QueryViewDistinct.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rb_QueryViewDistinct.Properties.RadioGroupIndex = 0;
			this.rb_QueryViewDistinct.Size = new System.Drawing.Size(290, 19);
			this.rb_QueryViewDistinct.TabIndex = 1;
			this.rb_QueryViewDistinct.TabStop = false;
			// 
			// rb_QueryViewAuto
			// 
			this.rb_QueryViewAuto.Location = new System.Drawing.Point(5, 23);
			this.rb_QueryViewAuto.Name = ResourceText.DecodeString("", 61605);
			this.rb_QueryViewAuto.Properties.Caption = ResourceText.DecodeString("", 62723);
			this.rb_QueryViewAuto.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rb_QueryViewAuto.Properties.RadioGroupIndex = 0;
			this.rb_QueryViewAuto.Size = new System.Drawing.Size(290, 19);
			this.rb_QueryViewAuto.TabIndex = 0;
			this.rb_QueryViewAuto.TabStop = false;
			// 
			// btn_OK
			// 
			this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.Location = new System.Drawing.Point(212, 264);
			this.btn_OK.Name = ResourceText.DecodeString("", 63532);
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.TabIndex = 3;
			this.btn_OK.Text = ResourceText.DecodeString("", 57964);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(293, 264);
			this.btn_Cancel.Name = ResourceText.DecodeString("", 60562);
			this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_Cancel.TabIndex = 4;
			this.btn_Cancel.Text = ResourceText.DecodeString("", 58256);
			// 
			// cb_QueryTop
			// 
			this.cb_QueryTop.Location = new System.Drawing.Point(5, 5);
			this.cb_QueryTop.Name = ResourceText.DecodeString("", 60447);
			this.cb_QueryTop.Properties.Caption = ResourceText.DecodeString("", 62745);
			this.cb_QueryTop.Size = new System.Drawing.Size(49, 19);
			this.cb_QueryTop.TabIndex = 0;
			// 
			// te_QueryTopRows
			// 
			this.te_QueryTopRows.Location = new System.Drawing.Point(60, 5);
			this.te_QueryTopRows.Name = ResourceText.DecodeString("", 59255);
			this.te_QueryTopRows.Size = new System.Drawing.Size(51, 20);
			this.te_QueryTopRows.TabIndex = 1;
			// 
			// se_QueryTopPercent
			// 
			this.se_QueryTopPercent.Location = new System.Drawing.Point(126, 5);
			this.se_QueryTopPercent.Name = ResourceText.DecodeString("", 61264);
			this.se_QueryTopPercent.Properties.Caption = ResourceText.DecodeString("", 60915);
			this.se_QueryTopPercent.Size = new System.Drawing.Size(74, 19);
			this.se_QueryTopPercent.TabIndex = 2;
			// 
			// cb_QueryTopTies
			// 
			this.cb_QueryTopTies.Location = new System.Drawing.Point(206, 5);
			this.cb_QueryTopTies.Name = ResourceText.DecodeString("", 60088);
			this.cb_QueryTopTies.Properties.Caption = ResourceText.DecodeString("", 59996);
			this.cb_QueryTopTies.Size = new System.Drawing.Size(89, 19);
			this.cb_QueryTopTies.TabIndex = 3;
			// 
			// gb_QueryTop
			// 
			this.gb_QueryTop.Controls.Add(this.cb_QueryTopTies);
			this.gb_QueryTop.Controls.Add(this.se_QueryTopPercent);
			this.gb_QueryTop.Controls.Add(this.te_QueryTopRows);
			this.gb_QueryTop.Controls.Add(this.cb_QueryTop);
			this.gb_QueryTop.Location = new System.Drawing.Point(12, 115);
			this.gb_QueryTop.Name = ResourceText.DecodeString("", 58414);
			this.gb_QueryTop.ShowCaption = false;
			this.gb_QueryTop.Size = new System.Drawing.Size(356, 30);
			this.gb_QueryTop.TabIndex = 1;
			// 
			// gb_MDXGrouping
			// 
			this.gb_MDXGrouping.Controls.Add(this.rb_RollupMDX);
			this.gb_MDXGrouping.Controls.Add(this.rb_CubeMDX);
			this.gb_MDXGrouping.Controls.Add(this.rb_SimpleMDX);
			this.gb_MDXGrouping.Location = new System.Drawing.Point(12, 151);
			this.gb_MDXGrouping.Name = ResourceText.DecodeString("", 62349);
			this.gb_MDXGrouping.Size = new System.Drawing.Size(356, 97);
			this.gb_MDXGrouping.TabIndex = 2;
			this.gb_MDXGrouping.Text = ResourceText.DecodeString("", 59047);
			// 
			// rb_RollupMDX
			// 
			this.rb_RollupMDX.Location = new System.Drawing.Point(5, 73);
			this.rb_RollupMDX.Name = ResourceText.DecodeString("", 60574);
			this.rb_RollupMDX.Properties.Caption = ResourceText.DecodeString("", 58436);
			this.rb_RollupMDX.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rb_RollupMDX.Properties.RadioGroupIndex = 0;
			this.rb_RollupMDX.Size = new System.Drawing.Size(290, 19);
			this.rb_RollupMDX.TabIndex = 2;
			this.rb_RollupMDX.TabStop = false;
			// 
			// rb_CubeMDX
			// 
			this.rb_CubeMDX.Location = new System.Drawing.Point(5, 48);
			this.rb_CubeMDX.Name = ResourceText.DecodeString("", 57952);
			this.rb_CubeMDX.Properties.Caption = ResourceText.DecodeString("", 57367);
			this.rb_CubeMDX.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rb_CubeMDX.Properties.RadioGroupIndex = 0;
			this.rb_CubeMDX.Size = new System.Drawing.Size(290, 19);
			this.rb_CubeMDX.TabIndex = 1;
			this.rb_CubeMDX.TabStop = false;
			// 
			// rb_SimpleMDX
			// 
			this.rb_SimpleMDX.Location = new System.Drawing.Point(5, 23);
			this.rb_SimpleMDX.Name = ResourceText.DecodeString("", 59102);
			this.rb_SimpleMDX.Properties.Caption = ResourceText.DecodeString("", 62723);
			this.rb_SimpleMDX.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rb_SimpleMDX.Properties.RadioGroupIndex = 0;
			this.rb_SimpleMDX.Size = new System.Drawing.Size(290, 19);
			this.rb_SimpleMDX.TabIndex = 0;
			this.rb_SimpleMDX.TabStop = false;
			// 
			// DevExpressQueryPropertiesTeradataForm
			// 
			this.AcceptButton = this.btn_OK;
			this.AccessibleName = ResourceText.DecodeString("", 62655);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(380, 299);
			this.Controls.Add(this.gb_MDXGrouping);
			this.Controls.Add(this.gb_QueryTop);
			this.Controls.Add(this.gb_QueryView);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = ResourceText.DecodeString("", 59374);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = ResourceText.DecodeString("", 63062);
			((System.ComponentModel.ISupportInitialize)(this.gb_QueryView)).EndInit();
			this.gb_QueryView.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rb_QueryViewAll.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rb_QueryViewDistinct.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rb_QueryViewAuto.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_QueryTop.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.te_QueryTopRows.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.se_QueryTopPercent.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_QueryTopTies.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gb_QueryTop)).EndInit();
			this.gb_QueryTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gb_MDXGrouping)).EndInit();
			this.gb_MDXGrouping.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rb_RollupMDX.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rb_CubeMDX.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rb_SimpleMDX.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
} 
