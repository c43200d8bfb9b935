/*
 * Lets the user edit the query builder's metadata tree options through eight check boxes (user and
 * system tables, views, procedures and synonyms) and a grouping combo box. The constructor fills
 * the combo with localized grouping names and copies the current options into the controls. Only
 * after that does it subscribe to change events, so loading values does not mark the panel as
 * changed. Any later edit sets HasPendingChanges, and ApplyOptions then writes every control back
 * to the options inside one BeginUpdate/EndUpdate pair.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using static CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
	[ToolboxItem(false)]
	internal class MetadataOptionsPanel : UserControl
	{
		/// <summary>
		/// Set to true by any control change made after construction; ApplyOptions writes nothing
		/// while this is false.
		/// </summary>
		public bool HasPendingChanges
		{
			get
			{
				return this.hasPendingChanges;
			}
			set
			{
				this.hasPendingChanges = value;
			}
		}

		public MetadataOptionsPanel(QueryBuilder queryBuilder)
		{
			this.queryBuilder = queryBuilder;
			this.InitializeComponent();
			Localizer.LocalizeUserControl(this);
			// The combo's SelectedIndex is cast to and from ObjectsGroupingType, so the order of
			// these items defines the mapping: for example, the third item added has index 2 and
			// is read and written as grouping value 2.
			this.comboBoxGrouping.Items.Add(Localizer.GetString("NoGrouping", strNoGrouping));
			this.comboBoxGrouping.Items.Add(Localizer.GetString("GroupByDatabase", strGroupByDatabase));
			this.comboBoxGrouping.Items.Add(Localizer.GetString("GroupByObjectType", strGroupByObjectType));
			this.comboBoxGrouping.Items.Add(Localizer.GetString("GroupByDatabaseSchema", strGroupByDatabaseSchema));
			this.comboBoxGrouping.Items.Add(Localizer.GetString("GroupByDatabaseObjectType", strGroupByDatabaseObjectType));
			this.comboBoxGrouping.Items.Add(Localizer.GetString("GroupByObjectTypeDatabase", strGroupByObjectTypeDatabase));
			this.comboBoxGrouping.Items.Add(Localizer.GetString("GroupByDatabaseSchemaObjectType", strGroupByDatabaseSchemaObjectType));
			this.comboBoxGrouping.Items.Add(Localizer.GetString("GroupByDatabaseObjectTypeSchema", strGroupByDatabaseObjectTypeSchema));
			this.comboBoxGrouping.Items.Add(Localizer.GetString("GroupByObjectTypeDatabaseSchema", strGroupByObjectTypeDatabaseSchema));
			// Controls are loaded before any handler is attached, so these assignments do not set
			// HasPendingChanges.
			this.checkBoxUserTables.Checked = this.queryBuilder.MetadataTreeOptions.ShowUserTables;
			this.checkBoxUserViews.Checked = this.queryBuilder.MetadataTreeOptions.ShowUserViews;
			this.checkBoxUserProcedures.Checked = this.queryBuilder.MetadataTreeOptions.ShowUserProcedures;
			this.checkBoxUserSynonyms.Checked = this.queryBuilder.MetadataTreeOptions.ShowUserSynonyms;
			this.checkBoxSystemTables.Checked = this.queryBuilder.MetadataTreeOptions.ShowSystemTables;
			this.checkBoxSystemViews.Checked = this.queryBuilder.MetadataTreeOptions.ShowSystemViews;
			this.checkBoxSystemProcedures.Checked = this.queryBuilder.MetadataTreeOptions.ShowSystemProcedures;
			this.checkBoxSystemSynonyms.Checked = this.queryBuilder.MetadataTreeOptions.ShowSystemSynonyms;
			// A GroupingType whose numeric value falls outside the nine items added above makes
			// this assignment throw ArgumentOutOfRangeException.
			this.comboBoxGrouping.SelectedIndex = (int)this.queryBuilder.MetadataTreeOptions.GroupingType;
			// One shared handler covers all nine controls; it only records that something changed,
			// not which control.
			this.checkBoxSystemTables.CheckedChanged += this.OnOptionChanged;
			this.checkBoxSystemViews.CheckedChanged += this.OnOptionChanged;
			this.checkBoxSystemProcedures.CheckedChanged += this.OnOptionChanged;
			this.checkBoxSystemSynonyms.CheckedChanged += this.OnOptionChanged;
			this.checkBoxUserTables.CheckedChanged += this.OnOptionChanged;
			this.checkBoxUserViews.CheckedChanged += this.OnOptionChanged;
			this.checkBoxUserProcedures.CheckedChanged += this.OnOptionChanged;
			this.checkBoxUserSynonyms.CheckedChanged += this.OnOptionChanged;
			this.comboBoxGrouping.SelectedIndexChanged += this.OnOptionChanged;
		}

		/// <summary>
		/// The handlers are removed whatever the value of disposing, before the component container
		/// and the base control are released.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			this.checkBoxSystemTables.CheckedChanged -= this.OnOptionChanged;
			this.checkBoxSystemViews.CheckedChanged -= this.OnOptionChanged;
			this.checkBoxSystemProcedures.CheckedChanged -= this.OnOptionChanged;
			this.checkBoxSystemSynonyms.CheckedChanged -= this.OnOptionChanged;
			this.checkBoxUserTables.CheckedChanged -= this.OnOptionChanged;
			this.checkBoxUserViews.CheckedChanged -= this.OnOptionChanged;
			this.checkBoxUserProcedures.CheckedChanged -= this.OnOptionChanged;
			this.checkBoxUserSynonyms.CheckedChanged -= this.OnOptionChanged;
			this.comboBoxGrouping.SelectedIndexChanged -= this.OnOptionChanged;
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Copies every control's state to the options, not just the edited ones, and only when a
		/// change is pending.
		/// </summary>
		public void ApplyOptions()
		{
			if (this.HasPendingChanges)
			{
				// The finally block makes sure EndUpdate runs even if one of the option setters
				// throws, so the Begin/End calls stay paired.
				this.queryBuilder.BeginUpdate();
				try
				{
					this.queryBuilder.MetadataTreeOptions.ShowUserTables = this.checkBoxUserTables.Checked;
					this.queryBuilder.MetadataTreeOptions.ShowUserViews = this.checkBoxUserViews.Checked;
					this.queryBuilder.MetadataTreeOptions.ShowUserProcedures = this.checkBoxUserProcedures.Checked;
					this.queryBuilder.MetadataTreeOptions.ShowUserSynonyms = this.checkBoxUserSynonyms.Checked;
					this.queryBuilder.MetadataTreeOptions.ShowSystemTables = this.checkBoxSystemTables.Checked;
					this.queryBuilder.MetadataTreeOptions.ShowSystemViews = this.checkBoxSystemViews.Checked;
					this.queryBuilder.MetadataTreeOptions.ShowSystemProcedures = this.checkBoxSystemProcedures.Checked;
					this.queryBuilder.MetadataTreeOptions.ShowSystemSynonyms = this.checkBoxSystemSynonyms.Checked;
					// Relies on the item order set in the constructor to turn the selected index
					// back into a grouping value.
					this.queryBuilder.MetadataTreeOptions.GroupingType = (ObjectsGroupingType)this.comboBoxGrouping.SelectedIndex;
				}
				finally
				{
					this.queryBuilder.EndUpdate();
				}
			}
		}

		/// <summary>
		/// Sender and event data are ignored, so any check box toggle or combo selection marks the
		/// panel as changed.
		/// </summary>
		private void OnOptionChanged(object sender, EventArgs e)
		{
			this.HasPendingChanges = true;
		}

		/// <summary>
		/// Places three divider headings, the check boxes and the grouping label and combo at fixed
		/// positions. The localization call in the constructor runs after this method.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelGrouping = new Label();
			this.comboBoxGrouping = new ComboBox();
			this.checkBoxSystemProcedures = new CheckBox();
			this.checkBoxSystemViews = new CheckBox();
			this.checkBoxSystemTables = new CheckBox();
			this.checkBoxUserProcedures = new CheckBox();
			this.checkBoxUserViews = new CheckBox();
			this.checkBoxUserTables = new CheckBox();
			this.checkBoxUserSynonyms = new CheckBox();
			this.checkBoxSystemSynonyms = new CheckBox();
			this.dividerGrouping = new DividerLabel();
			this.dividerSystemObjects = new DividerLabel();
			this.dividerUserObjects = new DividerLabel();
			base.SuspendLayout();
			this.labelGrouping.Location = new System.Drawing.Point(3, 277);
			this.labelGrouping.Name = "label69";
			this.labelGrouping.Size = new System.Drawing.Size(134, 17);
			this.labelGrouping.TabIndex = 13;
			this.labelGrouping.Text = "Group by:";
			this.labelGrouping.UseCompatibleTextRendering = true;
			this.comboBoxGrouping.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.comboBoxGrouping.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxGrouping.FormattingEnabled = true;
			this.comboBoxGrouping.Location = new System.Drawing.Point(143, 274);
			this.comboBoxGrouping.Name = "comboBoxGrouping";
			this.comboBoxGrouping.Size = new System.Drawing.Size(254, 21);
			this.comboBoxGrouping.TabIndex = 6;
			this.checkBoxSystemProcedures.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.checkBoxSystemProcedures.Location = new System.Drawing.Point(3, 199);
			this.checkBoxSystemProcedures.Name = "checkBoxSystemProcedures";
			this.checkBoxSystemProcedures.Size = new System.Drawing.Size(394, 18);
			this.checkBoxSystemProcedures.TabIndex = 5;
			this.checkBoxSystemProcedures.Text = "System procedures";
			this.checkBoxSystemProcedures.UseCompatibleTextRendering = true;
			this.checkBoxSystemProcedures.UseVisualStyleBackColor = true;
			this.checkBoxSystemViews.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.checkBoxSystemViews.Location = new System.Drawing.Point(3, 175);
			this.checkBoxSystemViews.Name = "checkBoxSystemViews";
			this.checkBoxSystemViews.Size = new System.Drawing.Size(394, 18);
			this.checkBoxSystemViews.TabIndex = 4;
			this.checkBoxSystemViews.Text = "System views";
			this.checkBoxSystemViews.UseCompatibleTextRendering = true;
			this.checkBoxSystemViews.UseVisualStyleBackColor = true;
			this.checkBoxSystemTables.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.checkBoxSystemTables.Location = new System.Drawing.Point(3, 151);
			this.checkBoxSystemTables.Name = "checkBoxSystemTables";
			this.checkBoxSystemTables.Size = new System.Drawing.Size(394, 18);
			this.checkBoxSystemTables.TabIndex = 3;
			this.checkBoxSystemTables.Text = "System tables";
			this.checkBoxSystemTables.UseCompatibleTextRendering = true;
			this.checkBoxSystemTables.UseVisualStyleBackColor = true;
			this.checkBoxUserProcedures.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.checkBoxUserProcedures.Location = new System.Drawing.Point(3, 78);
			this.checkBoxUserProcedures.Name = "checkBoxUserProcedures";
			this.checkBoxUserProcedures.Size = new System.Drawing.Size(394, 18);
			this.checkBoxUserProcedures.TabIndex = 2;
			this.checkBoxUserProcedures.Text = "User procedures";
			this.checkBoxUserProcedures.UseCompatibleTextRendering = true;
			this.checkBoxUserProcedures.UseVisualStyleBackColor = true;
			this.checkBoxUserViews.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.checkBoxUserViews.Location = new System.Drawing.Point(3, 54);
			this.checkBoxUserViews.Name = "checkBoxUserViews";
			this.checkBoxUserViews.Size = new System.Drawing.Size(394, 18);
			this.checkBoxUserViews.TabIndex = 1;
			this.checkBoxUserViews.Text = "User views";
			this.checkBoxUserViews.UseCompatibleTextRendering = true;
			this.checkBoxUserViews.UseVisualStyleBackColor = true;
			this.checkBoxUserTables.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.checkBoxUserTables.Location = new System.Drawing.Point(3, 30);
			this.checkBoxUserTables.Name = "checkBoxUserTables";
			this.checkBoxUserTables.Size = new System.Drawing.Size(394, 18);
			this.checkBoxUserTables.TabIndex = 0;
			this.checkBoxUserTables.Text = "User tables";
			this.checkBoxUserTables.UseCompatibleTextRendering = true;
			this.checkBoxUserTables.UseVisualStyleBackColor = true;
			this.checkBoxUserSynonyms.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.checkBoxUserSynonyms.Location = new System.Drawing.Point(3, 102);
			this.checkBoxUserSynonyms.Name = "checkBoxSystemProcedures";
			this.checkBoxUserSynonyms.Size = new System.Drawing.Size(394, 18);
			this.checkBoxUserSynonyms.TabIndex = 17;
			this.checkBoxUserSynonyms.Text = "User synonyms";
			this.checkBoxUserSynonyms.UseCompatibleTextRendering = true;
			this.checkBoxUserSynonyms.UseVisualStyleBackColor = true;
			this.checkBoxSystemSynonyms.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.checkBoxSystemSynonyms.Location = new System.Drawing.Point(3, 223);
			this.checkBoxSystemSynonyms.Name = "checkBoxSystemSynonyms";
			this.checkBoxSystemSynonyms.Size = new System.Drawing.Size(394, 18);
			this.checkBoxSystemSynonyms.TabIndex = 18;
			this.checkBoxSystemSynonyms.Text = "System synonyms";
			this.checkBoxSystemSynonyms.UseCompatibleTextRendering = true;
			this.checkBoxSystemSynonyms.UseVisualStyleBackColor = true;
			this.dividerGrouping.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.dividerGrouping.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
			this.dividerGrouping.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.dividerGrouping.Location = new System.Drawing.Point(3, 248);
			this.dividerGrouping.Margin = new Padding(3, 4, 3, 0);
			this.dividerGrouping.Name = "subgroupSystemObjects";
			this.dividerGrouping.Size = new System.Drawing.Size(394, 23);
			this.dividerGrouping.TabIndex = 16;
			this.dividerGrouping.Text = "System objects";
			this.dividerGrouping.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.dividerSystemObjects.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.dividerSystemObjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
			this.dividerSystemObjects.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.dividerSystemObjects.Location = new System.Drawing.Point(3, 125);
			this.dividerSystemObjects.Margin = new Padding(3, 4, 3, 0);
			this.dividerSystemObjects.Name = "subgroupSystemObjects";
			this.dividerSystemObjects.Size = new System.Drawing.Size(394, 23);
			this.dividerSystemObjects.TabIndex = 15;
			this.dividerSystemObjects.Text = "System objects";
			this.dividerSystemObjects.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.dividerUserObjects.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.dividerUserObjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
			this.dividerUserObjects.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.dividerUserObjects.Location = new System.Drawing.Point(3, 4);
			this.dividerUserObjects.Name = "subgroupUserObjects";
			this.dividerUserObjects.Size = new System.Drawing.Size(394, 23);
			this.dividerUserObjects.TabIndex = 14;
			this.dividerUserObjects.Text = "User objects";
			this.dividerUserObjects.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.checkBoxSystemSynonyms);
			base.Controls.Add(this.checkBoxUserSynonyms);
			base.Controls.Add(this.dividerGrouping);
			base.Controls.Add(this.dividerSystemObjects);
			base.Controls.Add(this.dividerUserObjects);
			base.Controls.Add(this.labelGrouping);
			base.Controls.Add(this.comboBoxGrouping);
			base.Controls.Add(this.checkBoxUserTables);
			base.Controls.Add(this.checkBoxSystemProcedures);
			base.Controls.Add(this.checkBoxUserViews);
			base.Controls.Add(this.checkBoxSystemViews);
			base.Controls.Add(this.checkBoxUserProcedures);
			base.Controls.Add(this.checkBoxSystemTables);
			base.Name = "ObjectManagerPageUserControl";
			base.Size = new System.Drawing.Size(400, 314);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Its MetadataTreeOptions are read once in the constructor and written only in
		/// ApplyOptions.
		/// </summary>
		private QueryBuilder queryBuilder;

		private bool hasPendingChanges;

		private IContainer components;

		private Label labelGrouping;

		private ComboBox comboBoxGrouping;

		private CheckBox checkBoxSystemProcedures;

		private CheckBox checkBoxSystemViews;

		private CheckBox checkBoxSystemTables;

		private CheckBox checkBoxUserProcedures;

		private CheckBox checkBoxUserViews;

		private CheckBox checkBoxUserTables;

		private DividerLabel dividerUserObjects;

		private DividerLabel dividerSystemObjects;

		private DividerLabel dividerGrouping;

		private CheckBox checkBoxUserSynonyms;

		private CheckBox checkBoxSystemSynonyms;
	}
}
