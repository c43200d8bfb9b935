/*
 * Adapts the WinForms vertical and horizontal scroll bars to the IVScrollBar and IHScrollBar
 * interfaces. Each interface member is implemented explicitly and forwards to the inherited
 * control member of the same name. The adapters add no state, and these members can be reached
 * only through the interface types.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using CyviNix.SyveVio;

internal class VerticalScrollBarAdapter : VScrollBar, IVScrollBar
{
	public VerticalScrollBarAdapter()
	{
	}

	event EventHandler IVScrollBar.ValueChanged
	{
		// Handlers go straight onto the control's own ValueChanged event, so removing the same
		// delegate through the interface detaches it.
		add { this.ValueChanged += value; }
		remove { this.ValueChanged -= value; }
	}

	int IVScrollBar.Value
	{
		get
		{
			return Value;
		}
		set
		{
			// The scroll bar rejects values outside Minimum to Maximum with an
			// ArgumentOutOfRangeException, so set the range first.
			Value = value;
		}
	}

	int IVScrollBar.SmallChange
	{
		get
		{
			return SmallChange;
		}
		set
		{
			SmallChange = value;
		}
	}

	int IVScrollBar.LargeChange
	{
		get
		{
			return LargeChange;
		}
		set
		{
			LargeChange = value;
		}
	}

	int IVScrollBar.Minimum
	{
		get
		{
			return Minimum;
		}
		set
		{
			Minimum = value;
		}
	}

	int IVScrollBar.Maximum
	{
		get
		{
			return Maximum;
		}
		set
		{
			Maximum = value;
		}
	}

	bool IVScrollBar.Visible
	{
		get
		{
			return Visible;
		}
		set
		{
			Visible = value;
		}
	}

	bool IVScrollBar.Enabled
	{
		get
		{
			return Enabled;
		}
		set
		{
			Enabled = value;
		}
	}

	Rectangle IVScrollBar.Bounds
	{
		// Write-only through the interface, so callers can place the bar but never read its
		// placement back.
		set	{ Bounds = value; }
	}
}

/// <summary>
/// Mirrors the vertical adapter member for member.
/// </summary>
internal class HorizontalScrollBarAdapter : HScrollBar, IHScrollBar
{
	public HorizontalScrollBarAdapter()
	{

	}
	event EventHandler IHScrollBar.ValueChanged
	{
		add { this.ValueChanged += value; }
		remove { this.ValueChanged -= value; }
	}

	int IHScrollBar.Value
	{
		get
		{
			return Value;
		}
		set
		{
			Value = value;
		}
	}

	int IHScrollBar.SmallChange
	{
		get
		{
			return SmallChange;
		}
		set
		{
			SmallChange = value;
		}
	}

	int IHScrollBar.LargeChange
	{
		get
		{
			return LargeChange;
		}
		set
		{
			LargeChange = value;
		}
	}

	int IHScrollBar.Minimum
	{
		get
		{
			return Minimum;
		}
		set
		{
			Minimum = value;
		}
	}

	int IHScrollBar.Maximum
	{
		get
		{
			return Maximum;
		}
		set
		{
			Maximum = value;
		}
	}

	bool IHScrollBar.Visible
	{
		get
		{
			return Visible;
		}
		set
		{
			Visible = value;
		}
	}

	bool IHScrollBar.Enabled
	{
		get
		{
			return Enabled;
		}
		set
		{
			Enabled = value;
		}
	}

	Rectangle IHScrollBar.Bounds
	{
		set { Bounds = value; }
	}
}
