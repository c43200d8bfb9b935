namespace CyviNix.SyveVio
{
	using DevExpress.XtraEditors;
	using System;

	/// <summary>
	/// The horizontal scroll bar of the expression editor; the scroll bar's own members
	/// (Value, Minimum, Maximum, SmallChange, LargeChange, Visible, Enabled, Bounds, ValueChanged)
	/// implement IHScrollBar.
	/// </summary>
	public class DevExpressHScrollBar : HScrollBar, IHScrollBar, IDisposable
	{
	}
}
