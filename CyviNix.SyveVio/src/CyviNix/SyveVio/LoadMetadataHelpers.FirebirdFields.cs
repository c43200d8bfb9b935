/*
 * Loads metadata for objects that have no server, database or schema qualifier by running "SELECT
 * * FROM" the object's own name and reading fixed column names from the result into field lists,
 * foreign keys or referencing-object names. Each loader returns true when it handled the request
 * and false when any qualifier is set, leaving the list untouched. A DB2 check probes
 * SYSIBM.SYSDUMMY1 and reports Yes, No or Unknown, and a DB2 database loader reads names from a
 * one-row query against that same table.
 */
using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
	public static partial class LoadMetadataHelpers
	{
		public static bool LoadFieldsFirebird(MetadataList fields, MetadataLoadingOptions loadingOptions, IDictionary<String, Object> serverProps)
		{
			// The parent is queried by its bare name, so any server, database or schema qualifier
			// makes the method return false without running SQL.
			if (fields.Parent.Server == null && fields.Parent.Database == null && fields.Parent.Schema == null)
			{
				var f = new MetadataFieldsFetcherFromQuery(fields.SQLContext)
				{
					Query = "SELECT * FROM " + fields.Parent.Name,
					NameFieldName = "NAME",
					ServerTypeFieldName = "FIELDTYPE",
					SizeFieldName = "SIZE",
					PrecisionFieldName = "PRECISION",
					DefaultValueFieldName = "DEFAULTVALUE",
					NullableFieldName = "ISNULLABLE",
					NonNullableValue = null,
					PrimaryFieldName = "ISPRIMARY",
					NonPrimaryValue = null,
                    DescriptionFieldName = "DESCRIPTION",
					TrimSpaces = true
				};
				// Fills the fields list from the query rows, trimming spaces in the text values as
				// TrimSpaces requests.
				f.LoadFields(fields);
				return true;
			}
			return false;
		}

		public static bool LoadForeignKeysFirebird(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions, IDictionary<String, Object> serverProps)
		{
			if (foreignKeys.Parent.Server == null && foreignKeys.Parent.Database == null && foreignKeys.Parent.Schema == null)
			{
				var f = new MetadataForeignKeysFetcherFromQuery(foreignKeys, loadingOptions)
				{
					Query = "SELECT * FROM " + foreignKeys.Parent.Name,
                    PkNameFieldName = "CONSTRAINTNAME",
                    PkFieldName = "FIELDNAME",
                    FkFieldName = "REFERENCEDFIELDNAME",
					OrdinalFieldName = "ORDINALPOSITION",
					TrimSpaces = true
				};
				// The fetcher was given the list and options in its constructor, so LoadMetadata
				// writes straight into foreignKeys.
				f.LoadMetadata();
				return true;
			}
			return false;
		}

		public static bool LoadReferencingObjectNamesFirebird(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions, IDictionary<String, Object> serverProps)
		{
			if (forObject.Server == null && forObject.Database == null && forObject.Schema == null)
			{
				var sql = String.Format("SELECT * FROM {0}", forObject.Name);

				using (var reader = forObject.SQLContext.MetadataProvider.ExecSQL(sql, false))
				{
					// The ordinal is looked up once before the loop and reused for every row.
					var routineNameOrdinal = reader.GetOrdinal("REFERENCINGOBJECT");

					while (reader.Read())
					{
						var name = reader.GetString(routineNameOrdinal);
						// Each row becomes a one-part qualified name of type Objects.
						var qName = new MetadataQualifiedName();
						qName.Add(name, MetadataType.Objects);

						list.Add(qName);
					}
				}

				return true;
			}

			return false;
		}

		public static SyntaxSupportsConectedServer IsConnectedServerIsDB2(BaseMetadataProvider metadataProvider)
		{
			System.Data.IDataReader reader = null;

			// With no way to execute SQL the probe cannot run, so the result is Unknown rather
			// than No.
			if (!metadataProvider.CanExecSQL) return SyntaxSupportsConectedServer.Unknown;

			try
			{
				// Any exception or a null reader counts as No. The finally block closes the reader
				// before the method returns Yes.
				reader = metadataProvider.ExecSQL("SELECT 'X' AS XValue FROM SYSIBM.SYSDUMMY1", false);
				if (reader == null) return SyntaxSupportsConectedServer.No;
			}
			catch
			{ return SyntaxSupportsConectedServer.No; }
			finally
			{
				if (reader != null && !reader.IsClosed)
					reader.Close();
			}

			return SyntaxSupportsConectedServer.Yes;
		}

		public static bool LoadDatabasesDB2(MetadataList databases, MetadataLoadingOptions loadingOptions, IDictionary<String, Object> serverProps)
		{
			// Databases are only loaded when no server qualifier is set.
			if (databases.Parent.Server == null)
			{
				using (var nsFetcher = new MetadataNamespacesFetcherFromQuery(databases, MetadataType.Database, loadingOptions))
				{
					// The text is built from two literals joined by the syntax provider's object
					// name separator, selected from SYSIBM.SYSDUMMY1.
					nsFetcher.Query = String.Concat("SELECT ' ' " + databases.SQLContext.SyntaxProvider.GetObjectNameSeparator() + " 'n/a' AS DEFAULT FROM ", "SYSIBM.SYSDUMMY1");
					nsFetcher.NameFieldName = "NAME";
					nsFetcher.DefaultFieldName = "DEFAULT";
					nsFetcher.LoadMetadata();
				}

				return true;
			}

			return false;
		}
	}
}
