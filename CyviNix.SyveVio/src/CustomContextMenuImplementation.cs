/*
 * Wraps a WinForms ContextMenuStrip behind ICustomContextMenu. Items and submenus come from
 * ControlFactory, get their text and state set, and are then cast to ToolStripItem and appended to
 * or inserted into the strip's item collection. The Opening event, Font, RightToLeft and ItemCount
 * pass straight through to the strip. CustomMenuItem is a ToolStripMenuItem whose explicit
 * ICustomMenuItem members map onto its inherited members. Populate always throws
 * NotSupportedException.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

#region ContextMenu implementation

[ToolboxItem(false)]
class ContextMenu : ICustomContextMenu, IDisposable
{
	#region Fields

	private ContextMenuStrip _menu;

	#endregion

	#region Constructors

	public ContextMenu()
	{
		_menu = new ContextMenuStrip();
	}

	#endregion

	#region Methods

	public void Dispose()
	{
		((IDisposable)_menu).Dispose();
	}

	public ICustomSubMenu AddSubMenu(string itemText)
	{
		ICustomSubMenu subMenu = ControlFactory.GetCustomSubMenu();
		subMenu.Text = itemText;

		// The cast throws InvalidCastException if the factory's object is not a ToolStripItem.
		_menu.Items.Add((ToolStripItem)subMenu);

		return subMenu;
	}

	public ICustomSubMenu InsertSubMenu(int position, string itemText)
	{
		ICustomSubMenu subMenu = ControlFactory.GetCustomSubMenu();
		subMenu.Text = itemText;

		// The position must lie between 0 and ItemCount inclusive, or the collection throws
		// ArgumentOutOfRangeException.
		_menu.Items.Insert(position, (ToolStripItem)subMenu);

		return subMenu;
	}

	public ICustomMenuItem AddItem(string itemText, EventHandler eventHandler, bool isChecked, bool isEnabled, Image image, object tag)
	{
		ICustomMenuItem item = ControlFactory.GetCustomMenuItem();
		item.Text = itemText;

		item.Image = image;

		item.Checked = isChecked;
		item.Enabled = isEnabled;
		item.Tag = tag;

		// The handler is attached before the item enters the menu, so it already works the first
		// time the menu is shown.
		item.Click += eventHandler;

		_menu.Items.Add((ToolStripItem)item);

		return item;
	}

	public ICustomMenuItem AddItem(string itemText, EventHandler eventHandler)
	{
		// Uses the defaults: unchecked, enabled, no image and no tag.
		return this.AddItem(itemText, eventHandler, false, true, null, null);
	}

	public ICustomMenuItem InsertItem(int position, string itemText, EventHandler eventHandler, bool isChecked, bool isEnabled, Image image, object tag)
	{
		ICustomMenuItem item = ControlFactory.GetCustomMenuItem();
		item.Text = itemText;

		item.Image = image;

		item.Checked = isChecked;
		item.Enabled = isEnabled;
		item.Tag = tag;

		item.Click += eventHandler;

		_menu.Items.Insert(position, (ToolStripItem)item);

		return item;
	}

	public ICustomMenuItem InsertItem(int position, string itemText, EventHandler eventHandler)
	{
		return this.InsertItem(position, itemText, eventHandler, false, true, null, null);
	}

	public void AddSeparator()
	{
		_menu.Items.Add(new ToolStripSeparator());
	}

	public void InsertSeparator(int position)
	{
		_menu.Items.Insert(position, new ToolStripSeparator());
	}

	public void ClearItems()
	{
		_menu.Items.Clear();
	}

	public void RemoveItemAt(int position)
	{
		_menu.Items.RemoveAt(position);
	}

	/// <summary>
	/// The location is in the client coordinates of the given control.
	/// </summary>
	public void Show(Control control, Point location)
	{
		_menu.Show(control, location);
	}

	public void Populate()
	{
		throw new NotSupportedException();
	}

	#endregion

	#region ICustomContextMenu Members

	/// <summary>
	/// Handlers are attached to the strip itself, so the strip is the sender. Setting Cancel in the
	/// event arguments keeps the menu from opening.
	/// </summary>
	public event System.ComponentModel.CancelEventHandler Opening
	{
		add { _menu.Opening += value; }
		remove { _menu.Opening -= value; }
	}

	public int ItemCount
	{
		get { return _menu.Items.Count; }
	}

	public Font Font
	{
		get
		{
			return _menu.Font;
		}
		set
		{
			_menu.Font = value;
		}
	}

	public System.Windows.Forms.RightToLeft RightToLeft
	{
		get
		{
			return _menu.RightToLeft;
		}
		set
		{
			_menu.RightToLeft = value;
		}
	}

	#endregion
}

[ToolboxItem(false)]
class CustomMenuItem : System.Windows.Forms.ToolStripMenuItem, ICustomMenuItem, IDisposable
{
	#region ICustomMenuItem Members

	/// <summary>
	/// Each explicit member forwards to the inherited ToolStripMenuItem member of the same name, so
	/// the interface and the class share one state.
	/// </summary>
	bool ICustomMenuItem.Checked
	{
		get
		{
			return this.Checked;
		}
		set
		{
			this.Checked = value;
		}
	}

	object ICustomMenuItem.Tag
	{
		get
		{
			return this.Tag;
		}
		set
		{
			this.Tag = value;
		}
	}

	System.Windows.Forms.Keys ICustomMenuItem.ShortcutKeys
	{
		get
		{
			return this.ShortcutKeys;
		}
		set
		{
			this.ShortcutKeys = value;
		}
	}

	string ICustomMenuItem.ShortcutKeyDisplayString
	{
		get
		{
			return this.ShortcutKeyDisplayString;
		}
		set
		{
			this.ShortcutKeyDisplayString = value;
		}
	}

	/// <summary>
	/// Handlers added through the interface land on the base Click event.
	/// </summary>
	event System.EventHandler ICustomMenuItem.Click
	{
		add { this.Click += value; }
		remove { this.Click -= value; }
	}

	#endregion
}
#endregion
}
