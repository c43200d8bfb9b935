/*
 * Adapts a WinForms Button to the IFocuslessButton interface, so callers can place and wire a
 * button that clicking or tabbing never gives focus to. Every interface member simply forwards to
 * the matching Button member.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class FocuslessButton : Button, IFocuslessButton, IDisposable
{
	public FocuslessButton()
	{
		// Turning off Selectable keeps clicks and Tab from moving focus onto this button, so focus
		// stays on the control that had it.
		SetStyle(ControlStyles.Selectable, false);
	}

	public Control GetControl()
	{
		return this;
	}

	Rectangle IFocuslessButton.Bounds
	{
		set
		{
			Bounds = value;
		}
	}

	bool IFocuslessButton.UseVisualStyleBackColor
	{
		get
		{
			return UseVisualStyleBackColor;
		}
		set
		{
			UseVisualStyleBackColor = value;
		}
	}

	Image IFocuslessButton.Image
	{
		get
		{
			return Image;
		}
		set
		{
			Image = value;
		}
	}

	int IFocuslessButton.Left
	{
		get
		{
			return Left;
		}
		set
		{
			Left = value;
		}
	}

	int IFocuslessButton.Bottom
	{
		get
		{
			return Bottom;
		}
	}

	event EventHandler IFocuslessButton.Click
	{
		add
		{
			Click += value;
		}
		remove
		{
			Click -= value;
		}
	}
}
}
