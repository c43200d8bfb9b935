/*
 * Holds display settings for a field list: four nested column option objects (mark, name, type and
 * description), plus flags for sorting, key-field ordering, the asterisk item and fixed columns.
 * The component-model and ASP.NET attributes let a designer show each nested object as an
 * expandable group and persist it as inner markup, while the DefaultValue attributes mark which
 * values need not be written out. The constructors assign values matching those DefaultValue
 * attributes, and the column classes give the default draw orders 0, 1, 2 and 3 to the four
 * columns.
 */
using System.ComponentModel;

namespace CyviNix.SyveVio.Web.Server.Models
{
    public class FieldListOptions
    {
        /// <summary>
        /// ExpandableObjectConverter shows the nested options as an expandable group in a property
        /// grid, Content serialization writes their members rather than the object reference, and
        /// InnerProperty persists them as a child element.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        public FieldListBaseColumnOptions MarkColumnOptions { get; set; }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        public FieldListNameColumnOptions NameColumnOptions { get; set; }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        public FieldListTypeColumnOptions TypeColumnOptions { get; set; }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        public FieldListDescriptionColumnOptions DescriptionColumnOptions { get; set; }

        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue(false)]
        public bool HideAsteriskItem { get; set; }

        /// <summary>
        /// Not initialized and not set by the constructor, so it starts at the enum's zero value.
        /// </summary>
        private FieldListSortType _sortType;
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue(FieldListSortType.None)]
        public FieldListSortType SortType
        {
            set
            {
                _sortType = value;
            }
            get
            {
                return _sortType;
            }
        }

        /// <summary>
        /// Starts as true to match DefaultValue(true), so a value the designer leaves out as
        /// default really is the default when the object is rebuilt.
        /// </summary>
        private bool _keyFieldsFirst = true;
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue(true)]
        public bool KeyFieldsFirst
        {
            set
            {
                _keyFieldsFirst = value;
            }
            get
            {
                return _keyFieldsFirst;
            }
        }

        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue(false)]
        public bool FixedColumnMode { get; set; }

        /// <summary>
        /// Creates every column option object up front, so the four nested properties are non-null
        /// on a fresh instance; the explicit false assignments mirror their DefaultValue
        /// attributes.
        /// </summary>
        public FieldListOptions() : base()
        {
            this.MarkColumnOptions = new FieldListBaseColumnOptions();
            this.NameColumnOptions = new FieldListNameColumnOptions();
            this.TypeColumnOptions = new FieldListTypeColumnOptions();
            this.DescriptionColumnOptions = new FieldListDescriptionColumnOptions();

            HideAsteriskItem = false;
            FixedColumnMode = false;
        }
    }

    /// <summary>
    /// Shared column settings, used as they are for the mark column and extended by the name, type
    /// and description column classes.
    /// </summary>
    public class FieldListBaseColumnOptions
    {
        private bool _visible;
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue(true)]
        public bool Visible
        {
            set
            {
                _visible = value;
            }
            get
            {
                return _visible;
            }
        }

        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue(0)]
        public int DrawOrder { get; set; }
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue("")]
        public string Prefix { get; set; }
        [RefreshProperties(RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue("")]
        [NotifyParentProperty(true)]
        public string Postfix { get; set; }

        /// <summary>
        /// Visible true, DrawOrder 0 and empty Prefix and Postfix match the DefaultValue attributes
        /// declared above.
        /// </summary>
        public FieldListBaseColumnOptions() : base()
        {
            Visible = true;
            DrawOrder = 0;

            Prefix = string.Empty;
            Postfix = string.Empty;
        }
    }

    public class FieldListNameColumnOptions : FieldListBaseColumnOptions
    {
        /// <summary>
        /// Hides the base DrawOrder with new rather than overriding it, so the two values are
        /// separate: after construction this one is 1 while the base property stays 0, and code
        /// reading DrawOrder through a FieldListBaseColumnOptions reference gets 0.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue(1)]
        public new int DrawOrder { get; set; }

        public FieldListNameColumnOptions() : base()
        {
            DrawOrder = 1;
        }
    }

    public class FieldListTypeColumnOptions : FieldListBaseColumnOptions
    {
        /// <summary>
        /// Same hiding as in the name column; here the derived DrawOrder is 2 and the base one
        /// stays 0.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue(2)]
        public new int DrawOrder { get; set; }

        public FieldListTypeColumnOptions() : base()
        {
            DrawOrder = 2;
        }
    }

    public class FieldListDescriptionColumnOptions : FieldListBaseColumnOptions
    {
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue(false)]
        public bool UseLongDescription { get; set; }

        /// <summary>
        /// Hidden DrawOrder with default 3, the last of the four default positions; the base
        /// DrawOrder of this object remains 0.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue(3)]
        public new int DrawOrder { get; set; }

        public FieldListDescriptionColumnOptions() : base()
        {
            UseLongDescription = false;
            DrawOrder = 3;
        }
    }
}
