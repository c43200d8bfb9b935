/*
 * Typed collection of MetadataField entries, with AddField overloads that build a field from a
 * qualified name, a string, a schema DataRow or a parsed token. It also has lookups that compare
 * names through the SQL context. Every AddField overload ends in Add, which sets Loaded, and fills
 * the new field inside nested list and field update brackets. Assign copies Loaded and rebuilds
 * the list, adding and assigning one field per source item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	public class MetadataFieldList: MetadataCollectionBase, IEnumerable
	{
		private bool FLoaded = false;

		public bool Loaded { get { return FLoaded; } set { FLoaded = value; } }
		
		public new MetadataField this[int index]
		{
			get { return GetItem(index); }
			set { SetItem(index, value); }
		}
        public MetadataFieldList(MetadataBase parent, BaseSQLContext sqlContext): base(parent, sqlContext, typeof(MetadataField))
		{
		}

		protected MetadataField GetItem(int index)
		{
			return (MetadataField)Items[index];
		}

		private void SetItem(int index, MetadataField value)
		{
			Items[index] = value;
		}

        protected override string GetXMLItemName()
		{
			return Helpers.StrMetadataField;
		}
		
		public override void Assign(object source)
		{
			base.Assign(source);
			if (source is MetadataFieldList)
			{
				// Loaded is copied before the refill, but each Add below sets it back to true. So
				// a non-empty source with Loaded false still yields true, and only an empty source
				// keeps its copied value.
				FLoaded = ((MetadataFieldList)source).Loaded;
				
				BeginUpdate();
				try
				{
					Clear();
					
					for (int i = 0; i < ((MetadataFieldList)source).Count; i++)
						Add().Assign(((MetadataFieldList)source)[i]);

					NotifyUpdated();
				}
				finally
				{
					EndUpdate();
				}
			}
		}

		public new MetadataField Add()
		{
			FLoaded = true;
			return (MetadataField)base.Add();
		}

        public int IndexOf(MetadataField item)
        {
            return base.IndexOf(item);
        }

        /// <summary>
        /// Unlike Add, the caller supplies the item, which goes straight into Items with no update
        /// bracket and raises a single NotifyUpdated.
        /// </summary>
        public MetadataField Insert(int index, MetadataField item)
        {
            FLoaded = true;
            Items.Insert(index, item);
            NotifyUpdated();
            return item;
        }

        public int Remove(MetadataField item)
        {
            return base.Remove(item);
        }

        public MetadataField AddField(SQLQualifiedName fieldName, DbType fieldType, int size,
			bool nullable, bool readOnly, string shortDescription, string longDescription, string altName)
		{
			MetadataField R;
			BeginUpdate();
			try
			{
				R = Add();
				
				// The finally blocks close both brackets even if a property setter throws.
				R.BeginUpdate();
				try
				{
					R.Name = fieldName;
					R.FieldType = fieldType;
					R.Size = size;
					R.Nullable = nullable;
					R.ReadOnly = readOnly;
					R.ShortDescription = shortDescription;
					R.LongDescription = longDescription;
					R.AltName = altName;
				}
				finally
				{
					R.EndUpdate();
				}
			}
			finally
			{
				EndUpdate();
			}
			return R;
		}

		public MetadataField AddField(SQLQualifiedName fieldName)
		{
            // Defaults are DbType.Object, size 0, nullable, writable, and empty descriptions and
            // alternate name.
            return AddField(fieldName, DbType.Object, 0, true, false, "", "", "");
		}

		public MetadataField AddField(string fieldName)
		{
            SQLQualifiedName parsedName = SQLContext.ParseQualifiedNameQuoteIfNeed(fieldName);
			// A string that cannot be parsed comes back as null and is turned into an AstException
			// with a localized message.
			if (parsedName != null)
			{
				MetadataField R = AddField(parsedName);
				return R;
			}
			else
				throw new AstException(Helpers.Localizer.GetString("S_143", Helpers.strBadObjectName));
		}

		public MetadataField AddField(DataRow fieldDef)
		{
			MetadataField R;
			SQLQualifiedName fieldName = new SQLQualifiedName(SQLContext);
			fieldName.AddName(Convert.ToString(fieldDef["COLUMN_NAME"]), SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive());
			BeginUpdate();
			try
			{
				R = Add();
				R.BeginUpdate();
				try
				{
					R.Name = fieldName;
					fieldName.Dispose();

					// DATA_TYPE is read as a .NET type name, resolved with Type.GetType, then
					// mapped to a DbType.
					R.FieldType = Helpers.TypeToDbType(Type.GetType(Convert.ToString(fieldDef["DATA_TYPE"])));
					
					R.Size = Convert.ToInt32(fieldDef["COLUMN_SIZE"]);

					// Each optional column is read only if the schema table has it and the value
					// is not DBNull; otherwise the field keeps its default. NULLABLE and
					// IS_READONLY count as true for any value above zero, so 1 gives true and 0
					// gives false.
					if (fieldDef.Table.Columns.IndexOf("NUMERIC_PRECISION") != -1 && fieldDef["NUMERIC_PRECISION"] != DBNull.Value)
						R.Precision = Convert.ToInt32(fieldDef["NUMERIC_PRECISION"]);

					if (fieldDef.Table.Columns.IndexOf("NULLABLE") != -1 && fieldDef["NULLABLE"] != DBNull.Value)
						R.Nullable = Convert.ToInt32(fieldDef["NULLABLE"]) > 0;

					if (fieldDef.Table.Columns.IndexOf("IS_READONLY") != -1 && fieldDef["IS_READONLY"] != DBNull.Value)
						R.ReadOnly = Convert.ToInt32(fieldDef["IS_READONLY"]) > 0;
						
					if (fieldDef.Table.Columns.IndexOf("PRIMARY_KEY") != -1 && fieldDef["PRIMARY_KEY"] != DBNull.Value)
						R.PrimaryKey = Convert.ToBoolean(fieldDef["PRIMARY_KEY"]);
				}
				finally
				{
					R.EndUpdate();
				}
			}
			finally
			{
				EndUpdate();
			}
			return R;
		}

		public MetadataField AddField(AstToken fieldName)
		{
			if (fieldName is AstTokenIdentifier)
			{
				SQLQualifiedName qFieldName = new SQLQualifiedName(SQLContext);
				// The token is cloned into this list's SQL context, and the temporary qualified
				// name is disposed once the field exists.
				qFieldName.Add((AstTokenIdentifier)fieldName.Clone(SQLContext));
				MetadataField R = AddField(qFieldName);
				qFieldName.Dispose();
				return R;
			}
			else
				return AddField(fieldName.Token);
		}

		public int FindFieldByName(string fieldName)
		{
            // With a syntax provider, the string is parsed and compared with each name by
            // IsQualifiedNamesEqual. Without one, only single-part names match, case-insensitively
            // via ToUpper: "id" matches ID but not dbo.ID.
            if (SQLContext.SyntaxProvider != null)
            {
                SQLQualifiedName lookingName = SQLContext.ParseQualifiedNameQuoteIfNeed(fieldName);

                try
                {
                    for (int i = 0; i < Count; i++)
                        if (SQLContext.IsQualifiedNamesEqual(lookingName, this[i].Name))
                            return i;
                }
                finally
                {
                    // The parsed name may be null. The finally also runs when a match returns
                    // early.
                    if (lookingName != null)
                        lookingName.Dispose();
                }
            }
            else
            {
                string lookingName = fieldName.ToUpper();

                for (int i = 0; i < Count; i++)
                    if (this[i].Name[0] != null && this[i].Name.Count == 1 && lookingName == this[i].Name[0].Token.ToUpper())
                        return i;
            }
			return -1;
		}

		public int FindFieldByName(SQLQualifiedName fieldName)
		{
			for (int i = 0; i < Count; i++)
				if (SQLContext.IsQualifiedNamesEqual(this[i].Name, fieldName))
					return i;
			return -1;
		}

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return Items.GetEnumerator();
		}

		#endregion
	}
}
