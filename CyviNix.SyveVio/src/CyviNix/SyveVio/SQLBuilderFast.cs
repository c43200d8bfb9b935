/*
 * Emits SQL on one line: the newline string is a space, NewLine writes a space, and indent changes
 * are dropped.
 */
namespace CyviNix.SyveVio
{
	public class SQLBuilderFast : SQLBuilder
	{
		public SQLBuilderFast( UpdatablePersistent parent )
			: base( parent )
		{
			NewLineStr = " ";
		}

		protected override void DoAddIndent( double indent )
		{
		}
		protected override void DoEndIndent()
		{
		}
		public override void NewLine()
		{
			Space();
		}
	}
}
