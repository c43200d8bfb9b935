/*
 * Internal contract for a control that exposes a Button and a ButtonClicked event.
 */
using System;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    internal interface IEditingControlWithAdditionalButton
    {
        Button Button { get; }
        event EventHandler ButtonClicked;
    }
}
