using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{

/// <summary>
/// A sub-menu of the default popup menu (ContextMenu): a menu item with drop-down items.
/// </summary>
[ToolboxItem(false)]
internal class DefaultSubMenu : ToolStripMenuItem, ICustomSubMenu
{
	public ICustomSubMenu AddSubMenu(string itemText)
	{
		// Inserting at Count appends at the end.
		return InsertSubMenu(DropDownItems.Count, itemText);
	}

	public ICustomSubMenu InsertSubMenu(int position, string itemText)
	{
		// The factory must return a ToolStripItem, or the cast below throws InvalidCastException.
		ICustomSubMenu subMenu = ControlFactory.GetCustomSubMenu();
		subMenu.Text = itemText;

		DropDownItems.Insert(position, (ToolStripItem)subMenu);

		return subMenu;
	}

	public ICustomMenuItem AddItem(string itemText, EventHandler eventHandler, bool isChecked, bool isEnabled, Image image, object tag)
	{
		return InsertItem(DropDownItems.Count, itemText, eventHandler, isChecked, isEnabled, image, tag);
	}

	public ICustomMenuItem AddItem(string itemText, EventHandler eventHandler)
	{
		return AddItem(itemText, eventHandler, false, true, null, null);
	}

	/// <summary>
	/// ToolStripItemCollection.Insert throws ArgumentOutOfRangeException for a position outside 0
	/// to Count.
	/// </summary>
	public ICustomMenuItem InsertItem(int position, string itemText, EventHandler eventHandler, bool isChecked, bool isEnabled, Image image, object tag)
	{
		ICustomMenuItem item = ControlFactory.GetCustomMenuItem();
		item.Text = itemText;
		item.Image = image;
		item.Checked = isChecked;
		item.Enabled = isEnabled;
		item.Tag = tag;

		item.Click += eventHandler;

		DropDownItems.Insert(position, (ToolStripItem)item);

		return item;
	}

	public ICustomMenuItem InsertItem(int position, string itemText, EventHandler eventHandler)
	{
		return InsertItem(position, itemText, eventHandler, false, true, null, null);
	}

	public void AddSeparator()
	{
		DropDownItems.Add(new ToolStripSeparator());
	}

	public void InsertSeparator(int position)
	{
		DropDownItems.Insert(position, new ToolStripSeparator());
	}

	public void ClearItems()
	{
		DropDownItems.Clear();
	}

	/// <summary>
	/// Always throws; this sub-menu is filled through the Add and Insert methods instead.
	/// </summary>
	public void Populate()
	{
		throw new NotSupportedException();
	}
}
}
