using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// A button that clicks without taking the keyboard focus (Get Data, OK, Apply, Cancel, Close,
	/// Help...). The button's own Click, Image, Bounds, Left, Bottom and UseVisualStyleBackColor
	/// implement IFocuslessButton.
	/// </summary>
	internal class DevExpressFocuslessButton : SimpleButton, IFocuslessButton, IDisposable
	{
		public DevExpressFocuslessButton()
		{
			// Clearing Selectable keeps a click from moving focus off whatever control held it.
			SetStyle(ControlStyles.Selectable, false);
			AllowFocus = false;
		}

		public Control GetControl()
		{
			return this;
		}
	}
}
