/*
 * Shows a string criteria value as a clickable cell and edits it in place with a text box. A null
 * or empty value is displayed as Builder.CriteriaLiteralDefaultText in InvalidValueColor. A mouse
 * down on the cell puts a text box over it; Return, or a builder click that lands on no part,
 * saves the text into Value, calls UpdateValue on the parent QueryNode and rebuilds the criteria,
 * while Escape drops the box without saving. The builder MouseDown handler added by the
 * three-argument constructor is removed in Dispose.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CyviNix.SyveVio;
using CyviNix.SyveVio.CriteriaBuilder;
namespace CyviNix.SyveVio
{

internal class ValueEditorItem : CriteriaNode
{
	private Wrapper<string> Value;

	/// <summary>
	/// Null except while an edit is open.
	/// </summary>
	private ICustomTextBox edInplaceLiteralBox;

	public ValueEditorItem(CyviNix.SyveVio.CriteriaBuilder.CriteriaBuilder AOwner, CriteriaNode AParent)
		: base(AOwner, AParent)
	{
	}

	public ValueEditorItem(CyviNix.SyveVio.CriteriaBuilder.CriteriaBuilder AOwner, CriteriaNode AParent, Wrapper<string> AValue)
		: this(AOwner, AParent)
	{
		Value = AValue;
		// Lets a click elsewhere on the builder commit a pending edit.
		AOwner.MouseDown += AOwner_MouseDown;
	}

	public override void Dispose()
	{
		// Unhooks the builder event before freeing the edit box, so the builder stops calling into
		// this item.
		Builder.MouseDown -= AOwner_MouseDown;
		Helpers.Free(ref edInplaceLiteralBox);
		base.Dispose();
	}

	public override Rectangle MeasureBounds(Point ALocation)
	{
		// An empty value falls back to the default text, so the cell still has visible text to
		// measure and click.
		string text = (string.IsNullOrEmpty(Value.value) ? Builder.CriteriaLiteralDefaultText : Value.value);
		Size proposedSize = TextRenderer.MeasureText(text, CellFont, new Size(int.MaxValue, int.MaxValue), TextFormatFlags.NoPrefix);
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
		string text = (string.IsNullOrEmpty(Value.value) ? Builder.CriteriaLiteralDefaultText : Value.value);
		// A non-empty value draws in ValueColor; an empty one draws the default text in
		// InvalidValueColor.
		Color color = ((!string.IsNullOrEmpty(Value.value)) ? Builder.ValueColor : Builder.InvalidValueColor);
		TextRenderer.DrawText(g, text, CellFont, Bounds, color, TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter);
		float height = CellFont.GetHeight();
		int num = (int)System.Math.Round((double)(Bounds.Top + Bounds.Height / 2 + height / 2f + 1f));
		using Pen pen = new Pen(color);
		pen.DashStyle = ((!Bounds.Contains(Builder.PointToClient(Control.MousePosition))) ? DashStyle.Dot : DashStyle.Solid);
		g.DrawLine(pen, Bounds.Left + 3, num, Bounds.Right - 3, num);
	}

	public override bool HandleMouseDown(MouseEventArgs e)
	{
		if (HitTest(e.Location) == HitTestResult.OnPart)
		{
			OnMouseDown(e.Location);
			return true;
		}
		return false;
	}

	private void OnMouseDown(Point APoint)
	{
		edInplaceLiteralBox = ControlFactory.GetCustomTextBox();
		edInplaceLiteralBox.BackColor = Builder.BackColor;
		edInplaceLiteralBox.FlatBorder = true;
		edInplaceLiteralBox.Font = CellFont;
		edInplaceLiteralBox.Visible = true;
		edInplaceLiteralBox.Text = Value.value;
		int width = TextRenderer.MeasureText(Value.value, CellFont).Width;
		// The box is at least 100 pixels wide: text 40 wide gives max(65, 100) = 100, while text
		// 120 wide gives 145.
		edInplaceLiteralBox.Bounds = new Rectangle(Bounds.Left, Bounds.Top, System.Math.Max(width + 25, 100), Bounds.Height);
		edInplaceLiteralBox.KeyDown += InplaceLiteralBoxKeyDown;
		// The box becomes a child of the builder so it sits over the cell, and taking focus sends
		// typing to it.
		Builder.Controls.Add(edInplaceLiteralBox.GetControl());
		edInplaceLiteralBox.Focus();
	}

	private void InplaceLiteralBoxKeyDown(object Sender, KeyEventArgs e)
	{
		switch (e.KeyCode)
		{
		case Keys.Return:
			InplaceLiteralBoxCommit();
			break;
		case Keys.Escape:
			// Escape frees the box without writing its text, so Value keeps its old content.
			edInplaceLiteralBox.Hide();
			Helpers.Free(ref edInplaceLiteralBox);
			Builder.RecreateCriteria();
			break;
		}
	}

	private void AOwner_MouseDown(object Sender, MouseEventArgs e)
	{
		// A null part means the click hit no cell, which counts as leaving the editor.
		if (Builder.CheckPartAtPoint(e.Location) == null)
		{
			InplaceLiteralBoxCommit();
		}
	}

	private void InplaceLiteralBoxCommit()
	{
		QueryNode queryNode = (QueryNode)Parent;
		// When no edit is open, only the change notification below runs.
		if (edInplaceLiteralBox != null)
		{
			edInplaceLiteralBox.Hide();
			Value.value = edInplaceLiteralBox.Text;
			// The handler is detached before the box is freed so no keystroke reaches a released
			// box.
			edInplaceLiteralBox.KeyDown -= InplaceLiteralBoxKeyDown;
			Helpers.Free(ref edInplaceLiteralBox);
			queryNode.UpdateValue();
			Builder.RecreateCriteria();
		}
		Builder.OnChange(this);
	}
}
}
