/*
 * Adapts a WinForms TextBox to ICustomTextBox with a flat-border flag over BorderStyle.
 */
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class TextBoxWrapper : TextBox, ICustomTextBox
{
    #region BorderStyle

    public bool FlatBorder
    {
        // None also reads as false; setting false gives Fixed3D, not None.
        get { return BorderStyle == BorderStyle.FixedSingle; }
        set { BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.Fixed3D; }
    }

    #endregion

    public Control GetControl()
    {
        return this;
    }

}
}
