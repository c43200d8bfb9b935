using System.ComponentModel;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Specifies options that affect a particular column in <see cref="TableFieldList"/>.
	/// </summary>
	public class FieldListBaseColumnOptions : UpdatablePersistent
	{
		public FieldListBaseColumnOptions(UpdatablePersistent parent)
			: base(parent)
		{
		}

		#region Properties

		bool FVisible = true;

		/// <summary>
		/// Gets or sets the value whether the column is visible.
		/// </summary>
		[DefaultValue(true)]
		public virtual bool Visible
		{
			get { return FVisible; }
			set
			{
				if (FVisible == value)
					return;

				FVisible = value;

				NotifyUpdated();
			}
		}

		int FDrawOrder;

		/// <summary>
		/// Gets or sets the order of drawing the column.
		/// </summary>
		[DefaultValue(0)]
		[Localizable(true)]
		public virtual int DrawOrder
		{
			get { return FDrawOrder; }
			set
			{
				if (FDrawOrder == value)
					return;

				FDrawOrder = value;

				NotifyUpdated();
			}
		}

		int FMargin = 3;

		/// <summary>
		/// Gets or sets the left and right column offset.
		/// </summary>
		[DefaultValue(3)]
		[Localizable(true)]
		public virtual int Margin
		{
			get { return FMargin; }
			set
			{
				if (FMargin == value)
					return;

				FMargin = value;

				NotifyUpdated();
			}
		}

		int FWidth;

		/// <summary>
		/// Gets or sets the column width.
		/// </summary>
		[Localizable(true)]
		[DefaultValue(0)]
		public virtual int Width
		{
			get { return FWidth; }
			set
			{
				if (FWidth == value)
					return;

				FWidth = value;

				NotifyUpdated();
			}
		}

		string FPrefix = "";

		/// <summary>
		/// Gets or sets the column prefix.
		/// </summary>
		[DefaultValue("")]
		[Localizable(true)]
		public string Prefix
		{
			get { return FPrefix; }
			set
			{
				if (FPrefix == value)
					return;

				FPrefix = value;

				NotifyUpdated();
			}
		}

		string FPostfix = "";

		/// <summary>
		/// Gets or sets the column postfix.
		/// </summary>
		[DefaultValue("")]
		[Localizable(true)]
		public string Postfix
		{
			get { return FPostfix; }
			set
			{
				if (FPostfix == value)
					return;

				FPostfix = value;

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
			FieldListBaseColumnOptions otherColumnOptions = source as FieldListBaseColumnOptions;

			if (otherColumnOptions != null)
			{
				using (new UpdateRegion(this))
				{
					Visible = otherColumnOptions.Visible;
					DrawOrder = otherColumnOptions.DrawOrder;
					Width = otherColumnOptions.Width;
					Margin = otherColumnOptions.Margin;
					Prefix = otherColumnOptions.Prefix;
					Postfix = otherColumnOptions.Postfix;
				}

				return;
			}

			base.Assign(source);
		}

		#endregion
	}
}
