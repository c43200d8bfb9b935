using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Specifies options that affect the Add Table dialog form.
	/// </summary>
	public class AddObjectFormOptions : BatchUpdatableBase
	{
		public AddObjectFormOptions(QueryBuilder owner)
		{
			FQueryBuilder = owner;
		}

		QueryBuilder FQueryBuilder;
		ImageList FImageListLarge;
		bool FFormEnabled = true;
		int FHeight = 430;
		int FWidth = 430;
		ImageList FImageListSmall = QueryBuilder.DefaultImageList;
		Size FMinimumSize = new Size(430, 430);
		FormStartPosition FPosition = FormStartPosition.CenterParent;
		ObjectsSortingType FSortingType = ObjectsSortingType.NameExceptFields;
		View FListViewStyle = View.Details;

		#region Properties

		/// <summary>
		/// Gets or sets a value that specifies how objects will be sorted in the form list view.
		/// </summary>
		[Description("Metadata objects sorting.")]
		[DefaultValue(ObjectsSortingType.NameExceptFields)]
		public ObjectsSortingType SortingType
		{
			get { return FSortingType; }
			set
			{
				if (FSortingType == value)
					return;

				using (GetUpdateRegion())
				{
					FSortingType = value;
					NotifyUpdated();
				}
			}
		}

		/// <summary>
		/// Gets or sets the ListView style in the form list view.
		/// </summary>
		/// <remarks>
		/// <para>You can set the control to display items in different formats:</para>
		/// <list type="bullet">
		///	<item><term>LargeIcon</term><description>Displays an icon above each item's caption.</description></item>
		///	<item><term>SmallIcon</term><description>Displays a small icon to the left of the item's caption.</description></item>
		///	<item><term>List</term><description>Displays the items in a multicolumn list.</description></item>
		///	<item><term>Report</term><description>Displays a multicolumn list specifically designed to display a subitem of information about the item alongside the item and its small icon.</description></item>
		/// </list>
		/// </remarks>
		[Description("Specifies how to display items in the object list.")]
		[DefaultValue(View.Details)]
		public View ListViewStyle
		{
			get { return FListViewStyle; }
			set
			{
				if (FListViewStyle == value)
					return;

				using (GetUpdateRegion())
				{
					FListViewStyle = value;
					NotifyUpdated();
				}
			}
		}

		bool ShouldSerializeImageListSmall()
		{
			return (ImageListSmall != QueryBuilder.DefaultImageList);
		}

		void ResetImageListSmall()
		{
			ImageListSmall = QueryBuilder.DefaultImageList;
		}

		void ResetMinimumSize()
		{
			FMinimumSize = new Size(430, 430);
		}

		bool ShouldSerializeMinimumSize()
		{
			return FMinimumSize != new Size(430, 430);
		}

		/// <summary>
		/// Gets or sets the collection of ImageList components used by the form metadata objects list view (use this property to specify a small icons display mode).
		/// </summary>
		[Description("Image list for small icons display modes.")]
		[DefaultValue(null)]
		public ImageList ImageListSmall
		{
			get { return FImageListSmall; }
			set
			{
				if (FImageListSmall == value)
					return;

				using (GetUpdateRegion())
				{
					FImageListSmall = value;
					NotifyUpdated();
				}
			}
		}

		/// <summary>
		/// Gets or sets the collection of ImageList components used by the form metadata objects list view (use this property to specify a large icons display mode).
		/// </summary>
		[Description("Image list for large icons display modes.")]
		[DefaultValue(null)]
		public ImageList ImageListLarge
		{
			get { return FImageListLarge; }
			set
			{
				if (FImageListLarge == value)
					return;

				using (GetUpdateRegion())
				{
					FImageListLarge = value;
					NotifyUpdated();
				}
			}
		}

		/// <summary>
		/// Gets or sets the start position of the form.
		/// </summary>
		[DefaultValue(FormStartPosition.CenterParent)]
		public FormStartPosition Position
		{
			get { return FPosition; }
			set
			{
				if (FPosition == value)
					return;

				using (GetUpdateRegion())
				{
					FPosition = value;
					NotifyUpdated();
				}
			}
		}

		/// <summary>
		/// Gets or sets a minimum size of the form.
		/// </summary>
		[Localizable(true)]
		public Size MinimumSize
		{
			get { return FMinimumSize; }
			set
			{
				using (GetUpdateRegion())
				{
					FMinimumSize = value;
					NotifyUpdated();
				}
			}
		}

		/// <summary>
		/// Gets or sets a width of the form.
		/// </summary>
		[DefaultValue(430)]
		[Localizable(true)]
		public int Width
		{
			get
			{
				if (FQueryBuilder == null || FQueryBuilder.IsControlDesignerHosted)
					return FWidth;
				else
				if (FQueryBuilder.addObjectForm != null)
					return FQueryBuilder.addObjectForm.GetForm().Width;

				return FWidth;
			}
			set
			{
				if (FWidth == value)
					return;

				using (GetUpdateRegion())
				{
					FWidth = value;
					NotifyUpdated();
				}

				if (FQueryBuilder != null && FQueryBuilder.addObjectForm != null && FQueryBuilder.addObjectForm.GetForm().Width != FWidth)
					FWidth = FQueryBuilder.addObjectForm.GetForm().Width;
			}
		}

		[Localizable(true)]
		[DefaultValue(430)]
		/// <summary>
		/// Gets or sets a height of the form.
		/// </summary>
		public int Height
		{
			get
			{
				if (FQueryBuilder == null || FQueryBuilder.IsControlDesignerHosted)
					return FHeight;
				else
				if (FQueryBuilder.addObjectForm != null)
					return FQueryBuilder.addObjectForm.GetForm().Height;

				return FHeight;
			}
			set
			{
				if (FHeight == value)
					return;

				using (GetUpdateRegion())
				{
					FHeight = value;
					NotifyUpdated();
				}

				if (FQueryBuilder != null && FQueryBuilder.addObjectForm != null && FQueryBuilder.addObjectForm.GetForm().Height != FHeight)
					FHeight = FQueryBuilder.addObjectForm.GetForm().Height;
			}
		}

		/// <summary>
		/// Gets or sets value specifying whether or not to show the Add Table dialog.
		/// </summary>
		[DefaultValue(true)]
		public bool FormEnabled
		{
			get { return FFormEnabled; }
			set
			{
				if (FFormEnabled == value)
					return;

				using (GetUpdateRegion())
				{
					FFormEnabled = value;
					NotifyUpdated();
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Assings a source object to the current object.
		/// </summary>
		/// <param name="source">Object to be assigned to the current object.</param>
		public override void Assign(object source)
		{
			AddObjectFormOptions FormOptions = source as AddObjectFormOptions;
			if (FormOptions != null)
			{
				using (GetUpdateRegion())
				{
					AddObjectFormOptions AFormatOptions = (AddObjectFormOptions)source;

					Position = AFormatOptions.Position;
					ListViewStyle = AFormatOptions.ListViewStyle;
					ImageListSmall = AFormatOptions.ImageListSmall;
					ImageListLarge = AFormatOptions.ImageListLarge;
					SortingType = AFormatOptions.SortingType;
					MinimumSize = AFormatOptions.MinimumSize;
					Width = AFormatOptions.Width;
					Height = AFormatOptions.Height;
					FormEnabled = AFormatOptions.FormEnabled;
				}
			}
			else
				base.Assign(source);
		}

		#endregion
	}
}
