using System.ComponentModel;
using System.Drawing;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents application specific design pane options.
	/// </summary>
	public class DesignPaneOptions : UpdatablePersistent
	{
		public DesignPaneOptions(UpdatablePersistent parent)
			: base(parent)
		{
		}

		#region Properties

		bool FSnapToGrid = true;

		/// <summary>
		/// Gets or sets the value indicating whether to snap blocks coordinates to the grid.
		/// </summary>
		[DefaultValue(true)]
		public bool SnapToGrid
		{
			get { return FSnapToGrid; }
			set
			{
				if (FSnapToGrid == value)
					return;

				FSnapToGrid = value;

				NotifyUpdated();
			}
		}

		int FGridSize = 5;

		/// <summary>
		/// Gets or sets the grid size.
		/// </summary>
		[DefaultValue(5)]
		public int GridSize
		{
			get { return FGridSize; }
			set
			{
				if (value < 0)
					value = 0;
				else
				if (value > 20)
					value = 20;

				if (FGridSize == value)
					return;

				FGridSize = value;

				NotifyUpdated();
			}
		}

		Color FBackColor = SystemColors.Window;

		/// <summary>
		/// Gets or sets diagram background color.
		/// </summary>
		public Color BackColor
		{
			get { return FBackColor; }
			set
			{
				bool result = FBackColor != value;

				if (result)
				{
					FBackColor = value;
					NotifyUpdated();
				}
			}
		}

		void ResetBackColor()
		{
			BackColor = SystemColors.Window;
		}

		bool ShouldSerializeBackColor()
		{
			return BackColor != SystemColors.Window;
		}

		LinkPainter FLinkStyle = new LinkPainterAccess(null);

		/// <summary>
		/// Gets or sets link painter.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public LinkPainter LinkStyle
		{
			get { return FLinkStyle; }
			set
			{
				FLinkStyle = value;
				NotifyUpdated();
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
			DesignPaneOptions otherPaneOptions = source as DesignPaneOptions;

			if (otherPaneOptions != null)
			{
				using (new UpdateRegion(this))
				{
					SnapToGrid = otherPaneOptions.SnapToGrid;
					GridSize = otherPaneOptions.GridSize;
					BackColor = otherPaneOptions.BackColor;
					LinkStyle = otherPaneOptions.LinkStyle;
				}
			}
			else
				base.Assign(source);
		}

		#endregion
	}
}
