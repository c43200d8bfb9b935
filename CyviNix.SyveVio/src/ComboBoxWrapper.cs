/*
 * Adapts a WinForms ComboBox to ICustomComboBox, passing item count, add and clear straight to its
 * own Items collection.
 */
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class ComboBoxWrapper : ComboBox, ICustomComboBox
{
    public Control GetControl()
    {
        return this;
    }

    public int ItemCount
    {
        get { return Items.Count; }
    }

    public void AddItem(object item)
    {
        Items.Add(item);
    }

    public void ClearItems()
    {
        Items.Clear();
    }
}
}
