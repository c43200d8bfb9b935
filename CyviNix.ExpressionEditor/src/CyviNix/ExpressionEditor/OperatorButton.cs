/*
 * Adapts a WinForms Button to ISimpleButton, auto-sizing it to its contents with zero margin and
 * padding.
 */
using System;
using System.Windows.Forms;
using CyviNix.SyveVio;

namespace CyviNix.ExpressionEditor
{
	sealed public class OperatorButton : Button, ISimpleButton
	{
		public OperatorButton() {
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Margin = new Padding(0, 0, 0, 0);
			Padding = new Padding(0, 0, 0, 0);
		}

		public Control GetControl() {
			return this;
		}

		/// <summary>
		/// Forwards interface subscriptions to the Button's own Click event, so handlers added
		/// through ISimpleButton fire on ordinary clicks.
		/// </summary>
		event EventHandler ISimpleButton.Click {
			add { Click += value; }
			remove { Click -= value; }
		}
	}
}
