using System.Windows.Forms;
using CyviNix.SyveVio;

internal class DateTimePickerWrapper : DateTimePicker, ICustomDateTimePicker
{
    public Control GetControl()
    {
        return this;
    }
}
