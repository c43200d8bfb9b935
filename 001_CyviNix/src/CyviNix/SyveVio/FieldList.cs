/*
 * Builds a list of field references, each a qualified name with one name part, and finds an entry
 * by name while ignoring case.
 */
using System;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	public class FieldList : SQLQualifiedNameList
	{
		public FieldList(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public int AddField(string fieldName, bool caseSensitive)
		{
			SQLQualifiedName item = new SQLQualifiedName(SQLContext);
			item.AddName(fieldName, caseSensitive);
			return Add(item);
		}

		public int AddField(string fieldName)
		{
			return AddField(fieldName, false);
		}

		public int AddFieldId(AstTokenIdentifier fieldName)
		{
			SQLQualifiedName item = new SQLQualifiedName(SQLContext);
			item.Add(fieldName.Clone(SQLContext));
			return Add(item);
		}

		public int FindFieldByName(string fieldName)
		{
			string upperName = fieldName.ToUpper();
			for (int i = 0; i < Count; i++)
			{
				// Only entries with exactly one identifier part can match, and both names are
				// upper-cased whatever case-sensitivity flag was used when adding.
				if (this[i] != null && this[i].Count == 1 && this[i][0] is AstTokenIdentifier && upperName == ((AstTokenIdentifier)this[i][0]).Token.ToUpper())
				{
					return i;
				}
			}
			return -1;
		}
	}
}
