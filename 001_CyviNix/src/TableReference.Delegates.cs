/*
 * Holds one reference to a table source with an optional alias, a visibility flag and an optional
 * handler. Each of the four constructors takes a longer prefix of these, leaving the rest null or,
 * for visibility, true.
 */
namespace CyviNix.SyveVio
{
internal class TableReference
{
	public TableSource Target;
	public ReferenceAlias Alias;
	/// <summary>
	/// Every constructor leaves IsDefault false.
	/// </summary>
	public bool IsDefault;
	public bool IsVisible;
	public ReferenceHandler Handler;

	public TableReference(TableSource target)
	{
		this.Target = target;
		this.Alias = null;
		this.IsDefault = false;
		this.IsVisible = true;
		this.Handler = null;
	}

	public TableReference(TableSource target, ReferenceAlias alias)
	{
		this.Target = target;
		this.Alias = alias;
		this.IsDefault = false;
		this.IsVisible = true;
		this.Handler = null;
	}

	public TableReference(TableSource target, ReferenceAlias alias, bool isVisible)
	{
		this.Target = target;
		this.Alias = alias;
		this.IsDefault = false;
		this.IsVisible = isVisible;
		this.Handler = null;
	}

	public TableReference(TableSource target, ReferenceAlias alias, bool isVisible, ReferenceHandler handler)
	{
		this.Target = target;
		this.Alias = alias;
		this.IsDefault = false;
		this.IsVisible = isVisible;
		this.Handler = handler;
	}
}
}
