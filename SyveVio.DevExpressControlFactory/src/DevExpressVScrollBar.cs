/*
 * Adapts the DevExpress vertical scroll bar to IVScrollBar by explicitly implementing each
 * interface member as a direct pass-through to the inherited property or event, so callers that
 * see only IVScrollBar drive the real control.
 */
namespace CyviNix.SyveVio
{
	using DevExpress.XtraEditors;
	using System;
	using System.Drawing;

	public class DevExpressVScrollBar : VScrollBar, IVScrollBar, IDisposable
	{
		public DevExpressVScrollBar()
		{
		}

		/// <summary>
		/// Subscribers are added to the control's own ValueChanged event, so they receive the
		/// scroll bar as sender.
		/// </summary>
		event EventHandler IVScrollBar.ValueChanged
		{
			add
			{
				this.ValueChanged += value;
			}

			remove
			{
				this.ValueChanged -= value;
			}
		}

		int IVScrollBar.Value
		{
			get
			{
				return this.Value;
			}

			set
			{
				this.Value = value;
			}
		}

		int IVScrollBar.SmallChange
		{
			get
			{
				return this.SmallChange;
			}

			set
			{
				this.SmallChange = value;
			}
		}

		int IVScrollBar.LargeChange
		{
			get
			{
				return this.LargeChange;
			}

			set
			{
				this.LargeChange = value;
			}
		}

		int IVScrollBar.Minimum
		{
			get
			{
				return this.Minimum;
			}

			set
			{
				this.Minimum = value;
			}
		}

		int IVScrollBar.Maximum
		{
			get
			{
				return this.Maximum;
			}

			set
			{
				this.Maximum = value;
			}
		}

		bool IVScrollBar.Visible
		{
			get
			{
				return this.Visible;
			}

			set
			{
				this.Visible = value;
			}
		}

		bool IVScrollBar.Enabled
		{
			get
			{
				return this.Enabled;
			}

			set
			{
				this.Enabled = value;
			}
		}

		/// <summary>
		/// Bounds is write-only through the interface; reading it needs the class type.
		/// </summary>
		Rectangle IVScrollBar.Bounds
		{
			set
			{
				this.Bounds = value;
			}
		}
	}
}
