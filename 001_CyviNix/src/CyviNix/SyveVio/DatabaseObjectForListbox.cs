/*
 * Pairs a qualified database name with a default-database flag so list boxes show it as text.
 */
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	internal class DatabaseObjectForListbox
	{
		public SQLQualifiedName Database;
		public bool IsDefaultDatabase;
		public DatabaseObjectForListbox(SQLQualifiedName ADatabase, bool AIsDefaultDatabase)
		{
			Database = ADatabase;
			IsDefaultDatabase = AIsDefaultDatabase;
		}

		public override string ToString()
		{
			if (!IsDefaultDatabase)
				return Database.ToString();
			// The default database shows its qualified name, a space, then the localized "(current
			// database)" label.
			return Database.QualifiedName + " " + Helpers.Localizer.GetString("strMetadataTreeCurrentDatabase", "(current database)");
		}
	}

}
