using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using CyviNix.SyveVio.Properties;

namespace CyviNix.SyveVio
{
    public class FieldListBaseColumnOptions : UpdatablePersistent
    {
        private bool FVisible = true;
        private int FDrawOrder = 0;
        private int FMargin = 3;
        private int FWidth = 0;
        private string FPrefix = "";
        private string FPostfix = "";
        /// <summary>
        /// Sets if the column is visible.
        /// </summary>
        [DefaultValue(true)]
        public virtual bool Visible
        {
            get { return FVisible; }
            set
            {
                if (FVisible != value)
                {
                    FVisible = value;
                    NotifyUpdated();
                }
            }
        }
        /// <summary>
        /// Sets a position where to draw the column in the field caption item of the field list control.
        /// </summary>
        [Localizable(true)]
        [DefaultValue(0)]
        public virtual int DrawOrder
        {
            get { return FDrawOrder; }
            set
            {
                if (FDrawOrder != value)
                {
                    FDrawOrder = value;
                    NotifyUpdated();
                }
            }
        }
        /// <summary>
        /// Sets the left and right margin between drawn columns in the field caption item of the field list control in pixels.
        /// </summary>
        [Localizable(true)]
        [DefaultValue(3)]
        public virtual int Margin
        {
            get { return FMargin; }
            set
            {
                if (FMargin != value)
                {
                    FMargin = value;
                    NotifyUpdated();
                }
            }
        }
        /// <summary>
        /// Gets or sets fixed width of column. If value is 0 the automatic width is calculated.
        /// </summary>
        [Localizable(true)]
        [DefaultValue(0)]
        public virtual int Width
        {
            get { return FWidth; }
            set
            {
                if (FWidth != value)
                {
                    FWidth = value;
                    NotifyUpdated();
                }
            }
        }
        /// <summary>
        /// Sets a text that will appear to the left of this column.
        /// </summary>
        [DefaultValue("")]
        [Localizable(true)]
        public string Prefix
        {
            get { return FPrefix; }
            set
            {
                if (FPrefix != value)
                {
                    FPrefix = value;
                    NotifyUpdated();
                }
            }
        }
        /// <summary>
        /// Sets a text that will appear to the right of this column.
        /// </summary>
        [Localizable(true)]
        [DefaultValue("")]
        public string Postfix
        {
            get { return FPostfix; }
            set
            {
                if (FPostfix != value)
                {
                    FPostfix = value;
                    NotifyUpdated();
                }
            }
        }

        public FieldListBaseColumnOptions(UpdatablePersistent parent) : base(parent) { }
        public override void Assign(object source)
        {
            BeginUpdate();
            try
            {
                base.Assign(source);
                if (source is FieldListBaseColumnOptions)
                {
                    this.Visible = ((FieldListBaseColumnOptions)source).Visible;
                    this.DrawOrder = ((FieldListBaseColumnOptions)source).DrawOrder;
                    this.Width = ((FieldListBaseColumnOptions)source).Width;
                    this.Margin = ((FieldListBaseColumnOptions)source).Margin;
                    this.Prefix = ((FieldListBaseColumnOptions)source).Prefix;
                    this.Postfix = ((FieldListBaseColumnOptions)source).Postfix;
                }
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public class FieldListDescriptionColumnOptions : FieldListBaseColumnOptions
    {
        private FontStyle FFontStyle = FontStyle.Regular;
        private Color FColor = Color.LightBlue;
        private bool FUseLongDescription = false;

        /// <summary>
        /// Sets if the column is visible.
        /// </summary>
        [DefaultValue(false)]
        public override bool Visible { get { return base.Visible; } set { base.Visible = value; } }
        /// <summary>
        /// Sets a position where to draw the column in the field caption item of the field list control.
        /// </summary>
        [DefaultValue(3)]
        [Localizable(true)]
        public override int DrawOrder
        {
            get
            {
                return base.DrawOrder;
            }
            set { base.DrawOrder = value; }
        }
        /// <summary>
        /// Sets the left and right margin between drawn columns in the field caption item of the field list control in pixels.
        /// </summary>
        [DefaultValue(5)]
        [Localizable(true)]
        public override int Margin
        {
            get { return base.Margin; }
            set { base.Margin = value; }
        }
        /// <summary>
        /// Sets up if the long description is used.
        /// </summary>
        [DefaultValue(false)]
        public bool UseLongDescription
        {
            get { return FUseLongDescription; }
            set
            {
                if (FUseLongDescription != value)
                {
                    FUseLongDescription = value;
                    NotifyUpdated();
                }
            }
        }
        /// <summary>
        /// Sets a FontStyle property of the inner text block that displays description.
        /// </summary>
        [DefaultValue(FontStyle.Regular)]
        [Localizable(true)]
        public FontStyle FontStyle { get { return FFontStyle; } set { if (FFontStyle != value) { FFontStyle = value; NotifyUpdated(); } } }
        /// <summary>
        /// Sets a Color property of the inner text block that displays description.
        /// </summary>
        public Color Color
        {
            get { return FColor; }
            set
            {
                if (FColor != value)
                {
                    FColor = value;
                    NotifyUpdated();
                }
            }
        }
        private void ResetColor() { FColor = Color.LightBlue; }
        private bool ShouldSerializeColor() { return FColor != Color.LightBlue; }

        public FieldListDescriptionColumnOptions(UpdatablePersistent parent) : base(parent) { this.Visible = false; DrawOrder = 3; Margin = 5; }
        public override void Assign(object source)
        {
            BeginUpdate();
            try
            {
                base.Assign(source);
                if (source is FieldListDescriptionColumnOptions)
                {
                    this.FontStyle = ((FieldListDescriptionColumnOptions)source).FontStyle;
                    this.Color = ((FieldListDescriptionColumnOptions)source).Color;
                    this.UseLongDescription = ((FieldListDescriptionColumnOptions)source).UseLongDescription;
                }
            }
            finally
            {
                EndUpdate();
            }
        }
    }
    public class FieldListMarkColumnOptions : FieldListBaseColumnOptions
    {
        Image PK = Resources.primary_key;
        /// <summary>
        /// Sets a position where to draw the column in the field caption item of the field list control.
        /// </summary>
        [DefaultValue(0)]
        [Localizable(true)]
        public override int DrawOrder { get { return base.DrawOrder; } set { base.DrawOrder = value; } }
        /// <summary>
        /// Sets the left and right margin between drawn columns in the field caption item of the field list control in pixels.
        /// </summary>
        [Localizable(true)]
        [DefaultValue(1)]
        public override int Margin { get { return base.Margin; } set { base.Margin = value; } }
        /// <summary>
        /// Gets or sets fixed width of column. If value is 0 the automatic width is calculated.
        /// </summary>
        [Localizable(true)]
        [DefaultValue(0)]
        public override int Width { get { return base.Width; } set { base.Width = value; } }
        /// <summary>
        /// Gets or sets an icon displayed when field is a primary key.
        /// </summary>
        public Image PrimaryKeyIcon
        {
            get { return PK; }
            set
            {
                if (PK != value)
                {
                    PK = value;
                    NotifyUpdated();
                }
            }
        }
        private void ResetPrimaryKeyIcon() { PrimaryKeyIcon = Resources.primary_key; }
        private bool ShouldSerializePrimaryKeyIcon() { return !ReferenceEquals(PK, Resources.primary_key); }
        public FieldListMarkColumnOptions(UpdatablePersistent parent)
            : base(parent)
        {
            BeginUpdate();
            try
            {
                DrawOrder = 0;
                Margin = 1;
                Width = 0;
                PK = Resources.primary_key;
            }
            finally
            {
                EndUpdate();
            }
        }

        public override void Assign(object source)
        {
            BeginUpdate();
            try
            {
                base.Assign(source);
                if (source is FieldListMarkColumnOptions)
                {
                    this.PrimaryKeyIcon = ((FieldListMarkColumnOptions)source).PrimaryKeyIcon;
                }
            }
            finally
            {
                EndUpdate();
            }
        }
    }
    public class FieldListNameColumnOptions : FieldListBaseColumnOptions
    {
        Color FColor = SystemColors.WindowText;
        FontStyle FFontStyle = FontStyle.Regular;
        Color FPKColor = SystemColors.WindowText;
        FontStyle FPKFontStyle = FontStyle.Underline;

        /// <summary>
        /// Sets a position where to draw the column in the field caption item of the field list control.
        /// </summary>
        [Localizable(true)]
        [DefaultValue(1)]
        public override int DrawOrder
        {
            get { return base.DrawOrder; }
            set { base.DrawOrder = value; }
        }
        /// <summary>
        /// Gets or sets a FontStyle property of the inner text block that displays field name.
        /// </summary>
        [DefaultValue(FontStyle.Regular)]
        [Localizable(true)]
        public FontStyle FontStyle { get { return FFontStyle; } set { if (FFontStyle != value) { FFontStyle = value; NotifyUpdated(); } } }
        /// <summary>
        /// Gets or sets a Color property of the inner text block that displays field name.
        /// </summary>
        public Color Color
        {
            get { return FColor; }
            set
            {
                if (FColor != value)
                {
                    FColor = value;
                    NotifyUpdated();
                }
            }
        }
        private void ResetColor() { FColor = SystemColors.WindowText; }
        private bool ShouldSerializeColor() { return FColor != SystemColors.WindowText; }
        /// <summary>
        /// Sets a FontStyle property of the inner text block that displays field name if field is a primary key.
        /// </summary>
        [Localizable(true)]
        [DefaultValue(FontStyle.Underline)]
        public FontStyle PrimaryKeyFontStyle { get { return FPKFontStyle; } set { if (FPKFontStyle != value) { FPKFontStyle = value; NotifyUpdated(); } } }
        /// <summary>
        /// Sets a Color property of the inner text block that displays field name if field is a primary key.
        /// </summary>
        public Color PrimaryKeyColor
        {
            get { return FPKColor; }
            set
            {
                if (FPKColor != value)
                {
                    FPKColor = value;
                    NotifyUpdated();
                }
            }
        }
        private void ResetPKColor() { FPKColor = SystemColors.WindowText; }
        private bool ShouldSerializePKColor() { return FPKColor != SystemColors.WindowText; }

        public FieldListNameColumnOptions(UpdatablePersistent parent) : base(parent) { DrawOrder = 1; }
        public override void Assign(object source)
        {
            BeginUpdate();
            try
            {
                base.Assign(source);
                if (source is FieldListNameColumnOptions)
                {
                    FontStyle = ((FieldListNameColumnOptions)source).FontStyle;
                    Color = ((FieldListNameColumnOptions)source).Color;
                    PrimaryKeyFontStyle = ((FieldListNameColumnOptions)source).PrimaryKeyFontStyle;
                    PrimaryKeyColor = ((FieldListNameColumnOptions)source).PrimaryKeyColor;
                }
            }
            finally
            {
                EndUpdate();
            }
        }
    }
}
