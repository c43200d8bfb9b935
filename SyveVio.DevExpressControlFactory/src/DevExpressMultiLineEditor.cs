/*
 * Lets a user edit a list of text lines as rows of a one-column DevExpress grid inside a dialog.
 * The Lines property converts between one string and a BindingList of LineItem rows. Its setter
 * splits the text on line feeds and refills the list, and its getter drops duplicates and joins
 * the rest. The constructor builds a grid view with sorting, filtering, grouping and column menus
 * turned off and a new-item row at the bottom. It binds that view to the list and maps Ctrl+Enter
 * to confirming the dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace CyviNix.SyveVio
{
    public class DevExpressMultiLineEditor : XtraForm, IMultiLineEditor
    {
        private readonly GridView gridView;
        /// <summary>
        /// Row type for the grid; with AutoPopulateColumns on, its single Value property becomes
        /// the only column.
        /// </summary>
        class LineItem
        {
            public string Value
            {
                get;
                set;
            }

            /// <summary>
            /// The bound list uses this parameterless constructor to create rows from the new-item
            /// row. Starting at an empty string keeps Value non-null, which matters because the
            /// Lines getter uses it as a dictionary key.
            /// </summary>
            public LineItem ()
            {
                Value = string.Empty;
            }

            public LineItem (string text
            ) {
                Value = text;
            }
        }

        public string Lines
        {
            get {
                // Values serve only as dictionary keys, so repeated lines collapse to one: rows
                // "a", "b", "a" give two entries.
                var distinctLines = new System.Collections.Generic.Dictionary
                <string, Object
                >();
                
                foreach (LineItem item
                in items) distinctLines [item.Value] = null; var
                lineArray = new string [distinctLines.Count]
                ; distinctLines.Keys.CopyTo(lineArray
                , 0
                ); return string.Join
                (j.afx("", 60416
                ), lineArray); }
            set {
                // Splitting only on '\n' leaves any '\r' from Windows line endings on the end of
                // each line, and blank lines are dropped. A null value throws after the list has
                // already been cleared.
                items.Clear(); foreach (var line in value.Split
                (new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))items.Add(new LineItem (line
                ))     ; gridControl.RefreshDataSource();}
        }
        
        /// <summary>
        /// This list is the grid's data source, so rows added or deleted in the grid change it
        /// directly.
        /// </summary>
        readonly BindingList<LineItem> items = new BindingList<LineItem>();        
        public DevExpressMultiLineEditor()
        {
            InitializeComponent();
            Helpers.Localizer.LocalizeForm(this);

            // The view is configured between BeginInit and EndInit so that its options are applied
            // as one batch.
            gridView = new GridView();
            ((ISupportInitialize) gridView).BeginInit();
            gridView.GridControl = gridControl;
            gridView.OptionsBehavior.AutoPopulateColumns = true;
            gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            gridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            gridView.OptionsBehavior.FocusLeaveOnTab = true;
            gridView.OptionsCustomization.AllowColumnMoving = false;
            gridView.OptionsCustomization.AllowColumnResizing = false;
            gridView.OptionsCustomization.AllowRowSizing = false;
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsCustomization.AllowGroup = false;
            gridView.OptionsCustomization.AllowQuickHideColumns = false;
            gridView.OptionsCustomization.AllowSort = false;
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            gridView.OptionsSelection.InvertSelection = true;
            gridView.OptionsView.ShowColumnHeaders = false;
            gridView.OptionsView.ColumnAutoWidth = true;
            gridView.OptionsView.ShowGroupPanel = false;            
            gridView.OptionsNavigation.UseTabKey = false;
            gridView.OptionsNavigation.AutoMoveRowFocus = true;
            gridView.OptionsView.ShowIndicator = true;
            gridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            ((ISupportInitialize) gridView).EndInit();

            // On Ctrl+Enter, CloseEditor posts the cell being edited into its LineItem before the
            // dialog reports OK, so the last typed value is kept.
            gridControl.ProcessGridKey += (sender,
            e
            ) => {
                if
                (e.Control && e.KeyCode == Keys.Enter
                ) {
                    e.Handled = true;
                    gridView.CloseEditor();
                    DialogResult = DialogResult.OK;
                Close(); }};

            // The view is registered with the control before it becomes MainView, and the data
            // source is set last, once the view is in place.
            gridControl.ViewCollection.Add(gridView);
            gridControl.MainView = gridView;
            gridControl.DataSource = items;
        }

        protected override 
        void Dispose(bool disposing
        ) {
            if (disposing) if
                     (components != null) components.Dispose();
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            cancelButton = new SimpleButton();
            okButton = new SimpleButton();
            gridControl = new DevExpress.XtraGrid.GridControl();
            ((ISupportInitialize) gridControl).BeginInit();
            SuspendLayout();


            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point
                (200, 175
                );
            cancelButton.Name =j.afx("", 59063
                );
            cancelButton.Size = new System.Drawing.Size
                (75, 23
                );
            cancelButton.TabIndex = 2;
            cancelButton.Text =j.afx("", 58037
                );


            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new System.Drawing.Point
                (119, 175
                );
            okButton.Name =j.afx("", 61647
                );
            okButton.Size = new System.Drawing.Size
                (75, 23
                );
            okButton.TabIndex = 1;
            okButton.Text =j.afx("", 59721
                );
            gridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridControl.Location = new System.Drawing.Point
                (4, 4
                );
            gridControl.Name =j.afx("", 59608
                );
            gridControl.Size = new System.Drawing.Size
                (271, 165
                );
            gridControl.TabIndex = 0;
            AccessibleName =j.afx("", 61355
                );
            AutoScaleDimensions = new System.Drawing.SizeF
                (6F, 13F
                );
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size
                (279, 202
                );
            Controls.Add(gridControl);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name =j.afx("", 60464
                );


            this.Text =j.afx("", 57357
                );
            ((ISupportInitialize) gridControl).EndInit();
            ResumeLayout(false);
        }

        System.ComponentModel.IContainer components;
        SimpleButton cancelButton;
        SimpleButton okButton;
        /// <summary>
        /// These explicit interface members pass the form's Location and modal ShowDialog through
        /// to callers that only know IMultiLineEditor.
        /// </summary>
        System.Drawing.Point IMultiLineEditor.Location
        {
            get { return Location; }
            set { Location = value; }
        }

        System.Windows.Forms.DialogResult IMultiLineEditor.ShowDialog() { return ShowDialog(); }
        DevExpress.XtraGrid.GridControl gridControl;
    }
}
