/*
 * Adds QuickBooks-specific metadata loading to the shared LoadMetadataHelpers partial class. A set
 * of small fetcher subclasses changes how each reader row is read: which column is the name,
 * whether an object is a system object, which object type a type string means, and how a packed
 * column type code becomes a type name and nullability. LoadContext.TryLoadObjects picks an object
 * query by server major version and turns any load failure into false. The three public loaders
 * return false when the target is qualified by a server, database or schema. Otherwise they fill
 * the given list from catalog queries and return true. Object names are escaped before they are
 * formatted into SQL.
 */
using System;
using System.Text;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;

using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	public static partial class LoadMetadataHelpers
	{
		private static readonly string MSSQLServerVersionKey = "{SystemTableSynonymMacro}";

		/// <summary>
		/// Doubles each single quote so the value can sit inside an N'...' literal, so O'Brien
		/// becomes O''Brien; null is returned as null.
		/// </summary>
		private static string EscapeQuickBooksLiteral(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		internal class ObjectFetcherWithoutNameField : MetadataObjectFetcherFromQuery
		{
			public ObjectFetcherWithoutNameField(MetadataList list, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
				: base(list, loadingOptions)
			{
			}

			public override void Init()
			{
				// Base initialisation runs first, so the name ordinal set next is not overwritten.
				base.Init();
				// Forces the first result column to be the name, whatever NameFieldName resolved
				// to.
				NameField = 0;
			}
		}


		internal class MetadataObjectsFetcherFromQuery : MetadataObjectFetcherFromQuery
		{
			public MetadataObjectsFetcherFromQuery(MetadataList list, MetadataLoadingOptions loadingOptions)
				: base(list, loadingOptions)
			{
			}

			protected override bool CalcSystemFlag()
			{
                try
                {
                    // An object is a system object only when its name starts with "MSP", so
                    // "MSPub" gives true; a name shorter than three characters, such as "AB",
                    // makes Substring throw, and the catch below treats it as not system.
                    if (this.NameField != -1)
                        return Convert.ToString(this.DataReader.GetValue(this.NameField)).Substring(0,3) == "MSP";
                    return false;
                }
                catch(ArgumentOutOfRangeException)
                {
                    return false;
                }
			}
		}


		private class ObjectTypeFetcher : MetadataObjectFetcherFromQuery
		{
			public ObjectTypeFetcher(MetadataList list, MetadataLoadingOptions loadingOptions, 
				IDictionary<string, object> serverProps)
				: base(list, loadingOptions)
			{
			}

			protected override MetadataType CalcMetadataObjectType()
			{
				// "BASE TABLE" maps to Table, and "VIEW" or "S" map to View; any other text falls
				// back to the base mapping.
				String stype = Convert.ToString(this.DataReader[this.TypeField]);
				switch (stype)
				{
					case "BASE TABLE":
						return MetadataType.Table;
					case "VIEW":
					case "S":
						return MetadataType.View;
				}
				return base.CalcMetadataObjectType();
			}

		}

		private class FieldsFetcherFromQuery : MetadataFieldsFetcherFromQuery
		{
			public FieldsFetcherFromQuery(BaseSQLContext sqlContext)
				: base(sqlContext)
			{
			}

			protected override object GetNullable()
			{
				// Nullability is bit 0x100 of the packed type code, so 0x10C gives true and 0x00C
				// gives false.
				return (Convert.ToInt32(DataReader[ServerTypeField]) & 0x100) > 0;
			}

			protected override string CalcTypeOnServer()
			{
				// Only the low byte selects the type name, so 0x106 and 0x006 both give "int";
				// codes 7 and 8 both give "money", and codes above 21 give an empty string.
				int tpid = Convert.ToInt32(DataReader[ServerTypeField]);

				switch (tpid & 0xFF)
				{
					case 0: 
						return "bit";
					case 1: 
						return "char";
					case 2: 
						return "datetime";
					case 3: 
						return "decimal";
					case 4: 
						return "float";
					case 5: 
						return "image";
					case 6: 
						return "int";
					case 7: 
						return "money";
					case 8: 
						return "money";
					case 9: 
						return "nchar";
					case 10: 
						return "ntext";
					case 11: 
						return "numeric";
					case 12: 
						return "nvarchar";
					case 13: 
						return "real";
					case 14: 
						return "smalldatetime";
					case 15: 
						return "smallint";
					case 16: 
						return "text";
					case 17: 
						return "tinyint";
					case 18: 
						return "uniqueidentifier";
					case 19: 
						return "varbinary";
					case 20: 
						return "varchar";
					case 21: 
						return "timestamp";
				}

				return "";
			}


		}

		private sealed partial class LoadContext
		{
			public MetadataList Metadata;
			public MetadataLoadingOptions LoadingOptions;

			/// <summary>
			/// Versions below 9 use the legacy query and legacy type markers, with no procedure,
			/// synonym or description columns. Version 9 and above use the newer query, which also
			/// appends the objects filter macro. In both paths true means LoadMetadata completed,
			/// and any exception is swallowed and reported as false.
			/// </summary>
			internal bool TryLoadObjects(string objectsName, string ownerName, int majorVersion)
			{
				if (majorVersion < 9)
				{
					MetadataObjectFetcherFromQuery legacyFetcher = new MetadataObjectFetcherFromQuery(Metadata, LoadingOptions);
					legacyFetcher.Query = "LegacyObjectsQueryStart " + ownerName + " LegacyObjectsQueryMiddle " + objectsName + " LegacyObjectsQueryEnd";
					legacyFetcher.NameFieldName = "ObjectName";
					legacyFetcher.TypeFieldName = "ObjectType";
					legacyFetcher.TableType = "LegacyTableType";
					legacyFetcher.SystemTableType = "LegacySystemTableType";
					legacyFetcher.ViewType = "LegacyViewType";
					legacyFetcher.SystemViewType = "LegacySystemViewType";

					try
					{
						legacyFetcher.LoadMetadata();
						return true;
					}
					catch
					{
						return false;
					}
				}

				MetadataObjectFetcherFromQuery fetcher = new MetadataObjectFetcherFromQuery(Metadata, LoadingOptions);
				fetcher.Query = String.Format("ObjectsQuery {0} {1} {2}", ownerName, objectsName, Constants.strObjectsFilterMacro);
				fetcher.NameFieldName = "ObjectName";
				fetcher.TypeFieldName = "ObjectType";
				fetcher.TableType = "TableType";
				fetcher.SystemTableType = "S";
				fetcher.ViewType = "VIEW";
				fetcher.ProcedureType = new string[] { "ProcedureType1", "ProcedureType2", "ProcedureType3" };
				fetcher.SynonymType = "SynonymType";
				fetcher.DescriptionFieldName = "Description";

				try
				{
					fetcher.LoadMetadata();
					return true;
				}
				catch
				{
					return false;
				}
			}
		}

		public static bool LoadFieldsQuickBooks(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			// Only unqualified parents are handled here; any server, database or schema part
			// leaves the fields untouched and returns false.
			if (fields.Parent.Server != null)
				return false;

			if (fields.Parent.Database != null)
				return false;

			if (fields.Parent.Schema != null)
				return false;

			// The first pass loads column definitions in colorder. The sm.colid and sm2.colid
			// filters keep only the first syscomments text row for defaults and computed text, so
			// a column is not repeated once per text row.
			new MetadataFieldsFetcherFromQuery(fields.SQLContext)
			{
				Query = String.Format(@"
Select sc.name, st.name, sc.Length, sc.prec, sc.scale,
 sc.Length,
 props.value, sc.xtype AS XType, sm.text, sm2.text AS computed_text
from syscolumns sc LEFT OUTER JOIN systypes st ON sc.xtype = st.xtype AND sc.usertype = st.usertype
left outer join sysproperties props ON sc.id = props.id AND sc.colid = props.smallid
left outer join syscomments sm ON sc.cdefault = sm.id
left outer join syscomments sm2 ON sc.id = sm2.id
where sc.id = OBJECT_ID(N'{0}') and (props.name is null or props.name = 'MS_Description') and (sm.text IS NULL or sm.text IS NOT NULL AND sm.colid = 1) and (sm2.text IS NULL or sm2.text IS NOT NULL AND sm2.colid = 1)
order by sc.colorder", EscapeQuickBooksLiteral(fields.Parent.Name)), 
				NameFieldName = "name",
				ServerTypeFieldName = "XType",
				SizeFieldName = "length",
				PrecisionFieldName = "prec",
				ScaleFieldName = "scale",
				DefaultValueFieldName = "text",
				NullableFieldName = "props.value",
				NonNullableValue = "MS_Description",
				DescriptionFieldName = "computed_text",
			}.LoadFields(fields);

			// The second pass runs over the same fields list. It reads index keys whose index
			// status has bit 2048 set, and a DBNull name counts as non-primary.
			new MetadataFieldsFetcherFromQuery(fields.SQLContext)
			{ 
				Query = String.Format(@"select sik.name, sik.indid from sysindexkeys sik
inner join sysindexes si ON sik.indid = si.indid and sik.id = si.id
WHERE (si.status & 2048) = 2048 AND sik.id = OBJECT_ID(N'{0}')", EscapeQuickBooksLiteral(fields.Parent.Name)),
				NameFieldName = "name",
				PrimaryFieldName = "name",
				NonPrimaryValue = DBNull.Value
			}.LoadFields(fields);

			return true;
		}

		public static bool LoadForeignKeysQuickBooks(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			// The same qualifier rule as the field loader applies before the foreign key fetcher
			// runs.
			if (foreignKeys.Parent.Server != null)
				return false;

			if (foreignKeys.Parent.Database != null)
				return false;

			if (foreignKeys.Parent.Schema != null)
				return false;

			new MetadataForeignKeysFetcherFromQuery(foreignKeys, loadingOptions)
			{
				Query = String.Format("", foreignKeys.Parent.Name),
				PkNameFieldName = "",
				PkFieldName = "",
				FkFieldName = "name",
				OrdinalFieldName = ""
			}.LoadMetadata();

			return true;
		}

		public static bool LoadReferencingObjectNamesQuickBooks(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions, IDictionary<string, object> serverProps)
		{
			if (forObject.Server != null)
				return false;

			if (forObject.Database != null)
				return false;

			if (forObject.Schema != null)
				return false;

			// Matches objects whose definition text holds the name in brackets or followed by a
			// space. For Orders, "[Orders]" and "Orders where" match, but "OrdersArchive" does
			// not.
			String sql = String.Format("select so1.name AS name from syscomments sc " +
				"inner join sysobjects so1 ON sc.id = so1.id " +
				"WHERE ((CHARINDEX(N'[{0}]', sc.text) > 0)) or ((CHARINDEX(N'{0} ', sc.text) > 0))", EscapeQuickBooksLiteral(forObject.Name));
				
			using (IDataReader dr = forObject.SQLContext.MetadataProvider.ExecSQL(sql, false))
			{
				// The ordinal is looked up once before the loop instead of once per row.
				int nameOrdinal = dr.GetOrdinal("name");
				while (dr.Read())
				{
					string name = dr.GetString(nameOrdinal);

					// Each match becomes a one-part name typed as Objects. One entry is added per
					// matching text row, so the same object name can appear more than once.
					MetadataQualifiedName qn = new MetadataQualifiedName
						{
							{ name, MetadataType.Objects }
						};

					list.Add(qn);
				}
			}

			return true;
		}

	}
}
