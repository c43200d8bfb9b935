/*
 * Exposes a WinForms DateTimePicker through ICustomDateTimePicker, returning itself as the hosted
 * control.
 */
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class DateTimePickerWrapper : DateTimePicker, ICustomDateTimePicker
{
    public Control GetControl()
    {
        return this;
    }
}
}
