/*
 * The plus button on the union navigation bar. A click appends a new subquery to the group of the
 * currently active subquery, makes the new one active, and then asks the root query to realign the
 * navigation bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio;
using CyviNix.SyveVio.Properties;
namespace CyviNix.SyveVio
{

internal sealed class UnionPlusButton : Button, ISimpleButton
{
	private readonly UnionNavBar _navBar;

    public UnionPlusButton(UnionNavBar navBar)
    {
        _navBar = navBar;

        Size = MinimumSize = new Size(17, 17);
        Margin = new Padding(1, 4, 1, 4);
        Padding = new Padding(0);
        AllowDrop = false;
        UseVisualStyleBackColor = true;
        TabStop = false;
        Image = Resources.plus2;
        ImageAlign = ContentAlignment.MiddleCenter;
        SetStyle(ControlStyles.Selectable, false);
        SetStyle(ControlStyles.FixedWidth | ControlStyles.FixedHeight, true);
    }

	protected override void OnClick(EventArgs e)
	{
		UnionSubQuery cur = _navBar.QueryTabPage.Query.ActiveUnionSubquery;
		// Add runs inside an UpdateRegion on the parent group, and the realign request is made
		// only after that region is closed.
		using (new UpdateRegion(cur.ParentQuery))
		{
			cur.RootQuery.ActiveUnionSubquery = cur.ParentQuery.Add();
		}
		cur.RootQuery.RequestAlignUnionNavbar();

		base.OnClick(e);
	}

    public Control GetControl()
    {
        return this;
    }

    /// <summary>
    /// Exposes the button's Click event through ISimpleButton.
    /// </summary>
    event EventHandler ISimpleButton.Click
    {
        add { Click += value; }
        remove { Click -= value; }
    }
}
}
