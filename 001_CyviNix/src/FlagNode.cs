/*
 * Keeps two boolean settings as bits of one flags integer, alongside input, output and owner
 * element links.
 */
namespace CyviNix.SyveVio
{
internal class FlagNode : NamedTypeBase
{
	public int flags;
	public Element[] Inputs;
	public Element[] Outputs;
	public Element Owner;
	public bool IsEnabled
	{
		get
		{
			return (this.flags & 1) == 1;
		}
		set
		{
			if (!value)
			{
				// -2 equals ~1, so this clears only bit value 1.
				this.flags &= -2;
			}
			else
			{
				this.flags |= 1;
			}
		}
	}
	public bool IsLocked
	{
		get
		{
			return (this.flags & 2) == 2;
		}
		set
		{
			if (!value)
			{
				this.flags &= -3;
			}
			else
			{
				this.flags |= 2;
			}
		}
	}
	public FlagNode(string text) : base(text)
	{
	}
}
}
