/*
 * Draws and edits the comparison operator of its parent OperatorCriterion as one clickable cell of
 * a criteria builder. MeasureBounds sizes the cell to the operator's text from
 * Builder.CriteriaOperatorText and stores Bounds, which HitTest and Draw then rely on, so
 * measuring must come first. A mouse down inside Bounds opens a menu of four operators; choosing
 * one writes it back to the parent, rebuilds the criteria and raises the builder's change
 * notification.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CyviNix.SyveVio;
using CyviNix.SyveVio.CriteriaBuilder;
namespace CyviNix.SyveVio
{

internal class OperatorItem : CriteriaNode
{
	/// <summary>
	/// Holds no state of its own: it reads and writes the parent's Operator, so Parent must be an
	/// OperatorCriterion or the cast throws InvalidCastException.
	/// </summary>
	private OperatorKind Value
	{
		get
		{
			return ((OperatorCriterion)Parent).Operator;
		}
		set
		{
			((OperatorCriterion)Parent).Operator = value;
		}
	}

	public OperatorItem(CyviNix.SyveVio.CriteriaBuilder.CriteriaBuilder AOwner, OperatorCriterion AParent)
		: base(AOwner, AParent)
	{
	}

	public override Rectangle MeasureBounds(Point ALocation)
	{
		// An unbounded proposed size measures the text on a single line, and NoPrefix shows '&'
		// literally rather than as an access-key marker.
		Size proposedSize = TextRenderer.MeasureText(Builder.CriteriaOperatorText[Value], CellFont, new Size(int.MaxValue, int.MaxValue), TextFormatFlags.NoPrefix);
		Bounds = new Rectangle(ALocation, proposedSize);
		return Bounds;
	}

	public override HitTestResult HitTest(Point ALocation)
	{
		if (Bounds.Contains(ALocation))
		{
			return HitTestResult.OnPart;
		}
		return HitTestResult.OutOfPart;
	}

	public override CriteriaNode FindHitCell(Point ALocation)
	{
		if (HitTest(ALocation) == HitTestResult.OnPart)
		{
			return this;
		}
		return null;
	}

	public override void Draw(Graphics g)
	{
		TextRenderer.DrawText(g, Builder.CriteriaOperatorText[Value], CellFont, Bounds, Builder.OperatorColor, TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter);
		float height = CellFont.GetHeight();
		// Places the underline just below the vertically centered text; with Top 10, Height 20 and
		// a font height of 14 it lands at 10 + 10 + 7 + 1 = 28.
		int num = (int)System.Math.Round((double)(Bounds.Top + Bounds.Height / 2 + height / 2f + 1f));
		using Pen pen = new Pen(Builder.OperatorColor, 1f);
		// Screen mouse position is converted to builder coordinates, so the underline is solid
		// while the pointer hovers the cell and dotted otherwise.
		pen.DashStyle = ((!Bounds.Contains(Builder.PointToClient(Control.MousePosition))) ? DashStyle.Dot : DashStyle.Solid);
		g.DrawLine(pen, Bounds.Left + 3, num, Bounds.Right - 3, num);
	}

	public override bool HandleMouseDown(MouseEventArgs e)
	{
		if (HitTest(e.Location) == HitTestResult.OnPart)
		{
			OnMouseDown(e.Location);
			// Returning true tells the caller this cell consumed the click.
			return true;
		}
		return false;
	}

	private void OnMouseDown(Point APoint)
	{
		ICustomContextMenu customContextMenu = ControlFactory.GetCustomContextMenu();
		// The third argument checks the entry matching the current operator, and the last argument
		// is the Tag that MenuItemClick reads back.
		customContextMenu.AddItem(Builder.CriteriaOperatorText[OperatorKind.Less], MenuItemClick, Value == OperatorKind.Less, Enabled: true, null, OperatorKind.Less);
		customContextMenu.AddItem(Builder.CriteriaOperatorText[OperatorKind.LessOrEqual], MenuItemClick, Value == OperatorKind.LessOrEqual, Enabled: true, null, OperatorKind.LessOrEqual);
		customContextMenu.AddItem(Builder.CriteriaOperatorText[OperatorKind.Equal], MenuItemClick, Value == OperatorKind.Equal, Enabled: true, null, OperatorKind.Equal);
		customContextMenu.AddItem(Builder.CriteriaOperatorText[OperatorKind.More], MenuItemClick, Value == OperatorKind.More, Enabled: true, null, OperatorKind.More);
		// The menu goes through the query builder when one is attached; otherwise it is shown
		// directly, one pixel below the cell's bottom edge.
		if (Builder.QueryTransformer != null && Builder.QueryTransformer.QueryBuilder != null)
		{
			Builder.QueryTransformer.QueryBuilder.ShowContextMenu(customContextMenu, Builder, null, new Point(Bounds.Left, Bounds.Bottom + 1));
		}
		else
		{
			customContextMenu.Show(Builder, new Point(Bounds.Left, Bounds.Bottom + 1));
		}
	}

	private void MenuItemClick(object Sender, EventArgs e)
	{
		OperatorKind operatorKind = (OperatorKind)((ICustomMenuItem)Sender).Tag;
		Value = operatorKind;
		// The operator is stored before the rebuild so the recreated criteria use the new choice.
		Builder.RecreateCriteria();
		Builder.OnChange(this);
	}
}
}
