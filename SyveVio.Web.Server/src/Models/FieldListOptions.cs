/*
 * Holds display options for a field list control: whether the asterisk item is hidden, sort type,
 * key-fields-first, fixed column mode, and per-column settings for the mark, name, type and
 * description columns. The component-model attributes tell designers and property grids how to
 * show and persist each value. DefaultValue attributes are metadata only, so the constructors set
 * the same values themselves.
 */
using System.ComponentModel;
using System.Web.UI;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio.Web.Server.Models
{
	public class FieldListOptions
	{
		private FieldListSortType _sortType;
		/// <summary>
		/// Starts as true to match the DefaultValue(true) on KeyFieldsFirst.
		/// </summary>
		private bool _keyFieldsFirst = true;

		/// <summary>
		/// Each column-options object is persisted as a nested element in page markup, and its
		/// contents are serialized rather than the object reference. In a property grid it can be
		/// expanded to edit its members.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof (ExpandableObjectConverter))]
		public FieldListBaseColumnOptions MarkColumnOptions { get; set; }

		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof (ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public FieldListNameColumnOptions NameColumnOptions { get; set; }

		[TypeConverter(typeof (ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public FieldListTypeColumnOptions TypeColumnOptions { get; set; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof (ExpandableObjectConverter))]
		public FieldListDescriptionColumnOptions DescriptionColumnOptions { get; set; }

		/// <summary>
		/// RefreshProperties.Repaint makes a property grid redraw after a change.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public bool HideAsteriskItem { get; set; }

		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[DefaultValue(FieldListSortType.None)]
		public FieldListSortType SortType
		{
			get { return _sortType; }
			set { _sortType = value; }
		}

		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[DefaultValue(true)]
		public bool KeyFieldsFirst
		{
			get { return _keyFieldsFirst; }
			set { _keyFieldsFirst = value; }
		}

		[RefreshProperties(RefreshProperties.Repaint)]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool FixedColumnMode { get; set; }

		/// <summary>
		/// Every column-options object is created here, so none of them is null after construction.
		/// </summary>
		public FieldListOptions()
		{
		    
			MarkColumnOptions = new FieldListBaseColumnOptions();
			NameColumnOptions = new FieldListNameColumnOptions();
			TypeColumnOptions = new FieldListTypeColumnOptions();
			DescriptionColumnOptions = new FieldListDescriptionColumnOptions();
			HideAsteriskItem = false;
	
			FixedColumnMode = false;
		}
	}

	public class FieldListBaseColumnOptions
	{
		/// <summary>
		/// The field defaults to false, so the constructor sets Visible to true to match its
		/// DefaultValue(true).
		/// </summary>
		private bool _visible;


		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public bool Visible
		{
			get { return _visible; }
			set { _visible = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue(0)]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int DrawOrder { get; set; }

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string Prefix { get; set; }

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string Postfix { get; set; }

		public FieldListBaseColumnOptions()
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
		/// This property hides the base DrawOrder with "new" rather than overriding it. Code that
		/// reads DrawOrder through a FieldListBaseColumnOptions reference gets the base value,
		/// which stays 0.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty(true)]
		[DefaultValue(1)]
		public new int DrawOrder { get; set; }

		public FieldListNameColumnOptions()
		{
			// Only the hiding property is set to 1 here; the inherited DrawOrder keeps the base
			// constructor's 0.
			DrawOrder = 1;
		}
	}

	public class FieldListTypeColumnOptions : FieldListBaseColumnOptions
	{
		[RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty(true)]
		[DefaultValue(2)]
		public new int DrawOrder { get; set; }

		public FieldListTypeColumnOptions()
		{
			DrawOrder = 2;
		}
	}

	/// <summary>
	/// Adds a long-description switch and hides DrawOrder in the same way as the name and type
	/// columns, with a default of 3.
	/// </summary>
	public class FieldListDescriptionColumnOptions : FieldListBaseColumnOptions
	{
		[RefreshProperties(RefreshProperties.Repaint)]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool UseLongDescription { get; set; }

		[DefaultValue(3)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[NotifyParentProperty(true)]
		public new int DrawOrder { get; set; }

		public FieldListDescriptionColumnOptions()
		{
			UseLongDescription = false;
			DrawOrder = 3;
		}
	}
}
