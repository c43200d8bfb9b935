/*
 * Holds one static helper that returns its integer argument unchanged.
 */
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.OracleClient;

namespace Philadelphia.Metadata.Oracle
{
	internal class Module
	{
		public static int Identity(int value)
		{
			return value;
		}
	}
}
