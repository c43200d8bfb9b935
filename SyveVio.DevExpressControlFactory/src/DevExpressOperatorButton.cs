/*
 * Provides a WinForms button that sizes itself to its content with no margin or padding and is
 * exposed through ISimpleButton.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    [ToolboxItem(false)]
    public sealed class DevExpressOperatorButton : Button, ISimpleButton
    {
        public DevExpressOperatorButton()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Margin = new Padding(0, 0, 0, 0);
            Padding = new Padding(0, 0, 0, 0);
        }

        public Control GetControl() { return this; }

        /// <summary>
        /// The interface's Click event forwards subscriptions to the button's own Click event.
        /// </summary>
        event EventHandler ISimpleButton.Click
        {
            add { Click += value; }
            remove { Click -= value; }
        }
    }
}
