/*
 * Defines the abstract base for nodes painted inside a CriteriaBuilder. Each node keeps its
 * builder, an optional parent node, the bounds from its last measurement and a cell font.
 * Subclasses measure themselves at a given location, answer hit tests, find the cell under a
 * point, paint, and handle mouse presses. The constructor takes the builder's Font as the starting
 * cell font.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CyviNix.SyveVio.CriteriaBuilder;
namespace CyviNix.SyveVio
{

internal abstract class CriteriaNode : IDisposable
{
	private readonly CriteriaBuilder builder;

	private readonly CriteriaNode parent;

	private Rectangle bounds;

	private Font cellFont;

	protected const int HotState = 2;

	public CriteriaBuilder Builder
	{
		get
		{
			return this.builder;
		}
	}

	public CriteriaNode Parent
	{
		get
		{
			return this.parent;
		}
	}

	public Rectangle Bounds
	{
		get
		{
			return this.bounds;
		}
		set
		{
			this.bounds = value;
		}
	}

	public Font CellFont
	{
		get
		{
			return this.cellFont;
		}
		set
		{
			this.cellFont = value;
		}
	}

	protected CriteriaNode(CriteriaBuilder builder, CriteriaNode parent)
	{
		this.builder = builder;
		this.parent = parent;
		// The builder must not be null here because its Font is read at once. The Font reference
		// is shared with the builder, not duplicated.
		this.cellFont = this.builder.Font;
	}

	/// <summary>
	/// The base class releases nothing; subclasses override this to free their own controls and
	/// handlers.
	/// </summary>
	public virtual void Dispose()
	{
	}

	public abstract Rectangle MeasureBounds(Point location);

	public abstract HitTestResult HitTest(Point point);

	public abstract CriteriaNode FindHitCell(Point point);

	public abstract void Draw(Graphics graphics);

	public abstract bool HandleMouseDown(MouseEventArgs e);
}
}
