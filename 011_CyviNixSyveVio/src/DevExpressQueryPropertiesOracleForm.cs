/*
 * A modal dialog that edits which keyword, if any, a union subquery's SELECT expression carries.
 * Edit stores the object and SQL context, then LoadProps casts the object and checks one of four
 * radio-style editors from the current SelectMode. Only when the dialog returns OK does SaveProps
 * write back a new mode object built with SQLContext, or null. SaveProps relies on _select having
 * been set by LoadProps, so the two must run in that order.
 */
namespace CyviNix.SyveVio
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class DevExpressQueryPropertiesOracleForm : XtraForm, IBasePropertiesForm, IDisposable
    {
        /// <summary>
        /// Both fields are filled by LoadProps; SaveProps writes through _select into the edited
        /// query's expression.
        /// </summary>
        private UnionSubQuery _query;
        private SQLSubQuerySelectExpression _select;
        private SimpleButton btnApply;
        private SimpleButton btnCancel;
        private GroupControl gcGroupControl;
        private CheckEdit rbDefault;
        private CheckEdit rbDistinct;
        private CheckEdit rbDistinctRow;
        private CheckEdit rbUnique;
        private BaseSQLContext _SQLContext;
        protected object _object;

        public DevExpressQueryPropertiesOracleForm()
        {
            this.InitializeComponent();
            Helpers.Localizer.LocalizeForm(this);
        }

        /// <summary>
        /// A Cancel result skips CheckCanClose, so the dialog can always be dismissed; an exception
        /// from the check keeps it open and shows its message.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (base.DialogResult != DialogResult.Cancel)
            {
                try
                {
                    this.CheckCanClose();
                    e.Cancel = false;
                }
                catch (Exception exception)
                {
                    e.Cancel = true;
                    MessageBox.Show(exception.Message);
                }
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// The cast throws if the edited object is not a UnionSubQuery; a null mode and any
        /// unrecognised mode type both select rbDefault.
        /// </summary>
        protected void LoadProps()
        {
            this._query = (UnionSubQuery) this._object;
            this._select = this._query.QueryAST;
            if (this._select.SelectMode == null)
            {
                this.rbDefault.Checked = true;
            }
            else if (this._select.SelectMode is SQLSubQuerySelectModeAll)
            {
                this.rbDistinct.Checked = true;
            }
            else if (this._select.SelectMode is SQLSubQuerySelectModeDistinct)
            {
                this.rbDistinctRow.Checked = true;
            }
            else if (this._select.SelectMode is SQLSubQuerySelectModeUnique)
            {
                this.rbUnique.Checked = true;
            }
            else
            {
                this.rbDefault.Checked = true;
            }
        }

        /// <summary>
        /// The mapping mirrors LoadProps (rbDistinct to ModeAll, rbDistinctRow to ModeDistinct), so
        /// saving an unchanged dialog replaces the mode with a new instance of the same type.
        /// </summary>
        protected void SaveProps()
        {
            if (this.rbDistinctRow.Checked)
            {
                this._select.SelectMode = new SQLSubQuerySelectModeDistinct(this.SQLContext);
            }
            else if (this.rbDistinct.Checked)
            {
                this._select.SelectMode = new SQLSubQuerySelectModeAll(this.SQLContext);
            }
            else if (this.rbUnique.Checked)
            {
                this._select.SelectMode = new SQLSubQuerySelectModeUnique(this.SQLContext);
            }
            else
            {
                this._select.SelectMode = null;
            }
        }

        /// <summary>
        /// With an empty body this throws nothing, so OnClosing lets every close proceed.
        /// </summary>
        protected void CheckCanClose()
        {
        }

        /// <summary>
        /// Returns true only for OK; on any other result SaveProps is skipped and the query is left
        /// as LoadProps found it.
        /// </summary>
        public bool Edit(object obj, BaseSQLContext sqlContext)
        {
            this._object = obj;
            this._SQLContext = sqlContext;
            this.LoadProps();
            bool accepted = this.ShowDialog() == DialogResult.OK;
            if (accepted)
            {
                this.SaveProps();
            }
            return accepted;
        }

        /// <summary>
        /// All four CheckEdits share RadioGroupIndex 0, so checking one clears the others.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnApply = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.gcGroupControl = new GroupControl();
            this.rbDefault = new CheckEdit();
            this.rbDistinctRow = new CheckEdit();
            this.rbDistinct = new CheckEdit();
            this.rbUnique = new CheckEdit();
            ((ISupportInitialize) this.gcGroupControl).BeginInit();
            this.gcGroupControl.SuspendLayout();
            ((ISupportInitialize) this.rbDefault.Properties).BeginInit();
            ((ISupportInitialize) this.rbDistinctRow.Properties).BeginInit();
            ((ISupportInitialize) this.rbDistinct.Properties).BeginInit();
            ((ISupportInitialize) this.rbUnique.Properties).BeginInit();
            base.SuspendLayout();
            this.btnApply.Anchor =         ((AnchorStyles)      ((AnchorStyles.Bottom |      AnchorStyles.Right)));
            this.btnApply.DialogResult = DialogResult.OK;
            this.btnApply.Location = new Point(0x9c, 0x8f);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(0x4b, 0x17);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "&OK";
            this.btnCancel.Anchor =         ((AnchorStyles)      ((AnchorStyles.Bottom |      AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(0xed, 0x8f);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Отмена";
            this.gcGroupControl.Anchor =         ((AnchorStyles)      ((((AnchorStyles.Top |      AnchorStyles.Bottom) |      AnchorStyles.Left) |      AnchorStyles.Right)));
            this.gcGroupControl.Controls.Add(this.rbUnique);
            this.gcGroupControl.Controls.Add(this.rbDistinct);
            this.gcGroupControl.Controls.Add(this.rbDistinctRow);
            this.gcGroupControl.Controls.Add(this.rbDefault);
            this.gcGroupControl.Location = new Point(12, 12);
            this.gcGroupControl.Name = "_ValueControlGroup";
            this.gcGroupControl.Size = new Size(0x12c, 0x7d);
            this.gcGroupControl.TabIndex = 0;
            this.gcGroupControl.Text = "Ключевое слово после SELECT";
            this.rbDefault.Location = new Point(5, 0x17);
            this.rbDefault.Name = "_SysRadioButton";
            this.rbDefault.Properties.Caption = "Нет ключевого слова";
            this.rbDefault.Properties.CheckStyle = CheckStyles.Radio;
            this.rbDefault.Properties.RadioGroupIndex = 0;
            this.rbDefault.Size = new Size(0x4b, 0x13);
            this.rbDefault.TabIndex = 0;
            this.rbDistinctRow.Location = new Point(5, 0x30);
            this.rbDistinctRow.Name = "_SignRadioButton";
            this.rbDistinctRow.Properties.Caption = "ALL";
            this.rbDistinctRow.Properties.CheckStyle = CheckStyles.Radio;
            this.rbDistinctRow.Properties.RadioGroupIndex = 0;
            this.rbDistinctRow.Size = new Size(0x4b, 0x13);
            this.rbDistinctRow.TabIndex = 1;
            this.rbDistinct.Location = new Point(5, 0x49);
            this.rbDistinct.Name = "_CharRadioButton";
            this.rbDistinct.Properties.Caption = "DISTINCT";
            this.rbDistinct.Properties.CheckStyle = CheckStyles.Radio;
            this.rbDistinct.Properties.RadioGroupIndex = 0;
            this.rbDistinct.Size = new Size(0x4b, 0x13);
            this.rbDistinct.TabIndex = 2;
            this.rbDistinct.TabStop = false;
            this.rbUnique.Location = new Point(5, 0x62);
            this.rbUnique.Name = "_StringRadioButton";
            this.rbUnique.Properties.Caption = "UNIQUE";
            this.rbUnique.Properties.CheckStyle = CheckStyles.Radio;
            this.rbUnique.Properties.RadioGroupIndex = 0;
            this.rbUnique.Size = new Size(0x4b, 0x13);
            this.rbUnique.TabIndex = 3;
            this.rbUnique.TabStop = false;
            base.AcceptButton = this.btnApply;
            base.AccessibleName = "0125-015";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(0x144, 0xb2);
            base.Controls.Add(this.gcGroupControl);
            base.Controls.Add(this.btnApply);
            base.Controls.Add(this.btnCancel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DevExpressQueryPropertiesOracleForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Свойства объединения";
            ((ISupportInitialize) this.gcGroupControl).EndInit();
            this.gcGroupControl.ResumeLayout(false);
            ((ISupportInitialize) this.rbDefault.Properties).EndInit();
            ((ISupportInitialize) this.rbDistinctRow.Properties).EndInit();
            ((ISupportInitialize) this.rbDistinct.Properties).EndInit();
            ((ISupportInitialize) this.rbUnique.Properties).EndInit();
            base.ResumeLayout(false);
        }

        public BaseSQLContext SQLContext
        {
            get
            {
                return this._SQLContext;
            }
        }
    }
}
