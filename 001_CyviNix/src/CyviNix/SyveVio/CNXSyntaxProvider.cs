/*
 * Defines a toolbox-visible SQL syntax provider that hands the base provider framework its scanner
 * and parser types, its identifier case rule, extra set operators, built-in function names and
 * property-form types. Its metadata loaders query INFORMATION_SCHEMA through helper methods when
 * UseInformationSchema is set, and fall back to the base loaders otherwise. Changes to identifier
 * case sensitivity pass through SetIdentCaseSens, which notifies listeners only when the value
 * really changes. A separate fetcher class turns one packed integer type column into a nullable
 * flag and a type name.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;

namespace CyviNix.SyveVio
{
	[ToolboxBitmap(typeof(CNXSyntaxProvider), "Syntax.CNXSyntaxProvider.bmp")]
	[ToolboxItem(true)]
	public class CNXSyntaxProvider : BaseSyntaxProvider
	{
		private SQLQualifiedName fDefaultDatabaseName;
		private IdentCaseSensitivity fIdentCaseSens;
		private bool fUseInformationSchema;

		#region " Design "
		/// <summary>
		/// The getter and setter go through the overridable Get/SetIdentCaseSens pair, so assigning
		/// the property can trigger notifications.
		/// </summary>
		[DefaultValue(IdentCaseSensitivity.Insensitive)]
		public IdentCaseSensitivity IdentCaseSens
		{
			get
			{
				return this.GetIdentCaseSens();
			}
			set
			{
				this.SetIdentCaseSens(value);
			}
		}

		
		[DefaultValue(false)]
		public bool UseInformationSchema
		{
			get
			{
				return this.fUseInformationSchema;
			}
			set
			{
				this.fUseInformationSchema = value;
			}
		}
		#endregion

		#region " Construction "
		public CNXSyntaxProvider()
		{
			this.fIdentCaseSens = IdentCaseSensitivity.Insensitive;
			this.fUseInformationSchema = false;
		}

		/// <summary>
		/// Chaining to this() sets the defaults before the provider is added to the container.
		/// </summary>
		public CNXSyntaxProvider(IContainer container) : this()
		{
			container.Add(this);
		}

		/// <summary>
		/// The field is nulled after disposal, so a second Dispose call skips it and only runs the
		/// base cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (this.fDefaultDatabaseName != null)
			{
				this.fDefaultDatabaseName.Dispose();
				this.fDefaultDatabaseName = null;
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Writes the copy's fields directly rather than through SetIdentCaseSens, so cloning sends
		/// no change notifications.
		/// </summary>
		public override BaseSyntaxProvider Clone()
		{
			CNXSyntaxProvider clone = (CNXSyntaxProvider)base.Clone();
			clone.fIdentCaseSens = this.IdentCaseSens;
			clone.fUseInformationSchema = this.UseInformationSchema;
			return clone;
		}

		protected override Type GetScannerClass()
		{
			// CNXParser's scanner (CNXScanner, tokens up to 601) is in no folder, so the SQL-2003 pair reads its queries
			return typeof(SqlScanner5);
		}

		protected override Type GetParserClass()
		{
			return typeof(SqlQueryParser2);
		}
		#endregion

		#region " Override methods "
		protected override IdentCaseSensitivity GetIdentCaseSens()
		{
			return this.fIdentCaseSens;
		}

		/// <summary>
		/// Assigning the value the provider already has does nothing, so listeners see
		/// SendNotifications only on a real change.
		/// </summary>
		protected override void SetIdentCaseSens(IdentCaseSensitivity Value)
		{
			if (this.IdentCaseSens != Value)
			{
				this.fIdentCaseSens = Value;
				this.SendNotifications();
			}
		}

		public override bool IsSupportDatabases()
		{
			return true;
		}

		public override bool IsSupportSchemas()
		{
			return true;
		}

		public override string GetSyntaxProviderDescription()
		{
			return "CONNX/ANSI SQL-92";
		}

		/// <summary>
		/// The base operators are added first and the two extra ones are appended after them, so
		/// callers get the base entries first.
		/// </summary>
		public override void GetUnionOperatorList(IList sl)
		{
			base.GetUnionOperatorList(sl);
			sl.Add("Except");
			sl.Add("Intersect");
		}

		/// <summary>
		/// Link is tested before DataSource, so an object matching both gets the link form; any
		/// other object falls through to the base lookup.
		/// </summary>
		public override System.Type GetEditPropsFormClass(object forObj)
		{
			if (forObj is Link)
				return ControlFactory.GetLinkPropertiesFormType();

			if (forObj is DataSource)
				return ControlFactory.GetDataSourcePropertiesFormType();

			return base.GetEditPropsFormClass(forObj);
		}

		/// <summary>
		/// Base names are added first, and this dialect's string, date/time and null-handling
		/// functions are added after them.
		/// </summary>
		public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
		{
			base.GetBuiltinFunctionNames(names);

			names.AddBuiltin("Position");

			names.AddBuiltin("Char_Length");
			names.AddBuiltin("Character_Length");
			names.AddBuiltin("Octet_Length");
			names.AddBuiltin("Bit_Length");
			names.AddBuiltin("Extract");
			names.AddBuiltin("SubString");
			names.AddBuiltin("Upper");
			names.AddBuiltin("Lower");
			names.AddBuiltin("Convert");
			names.AddBuiltin("Translate");
			names.AddBuiltin("Trim");

			names.AddBuiltin("Current_Time");
			names.AddBuiltin("Current_Timestamp");

			names.AddBuiltin("NullIf");
			names.AddBuiltin("Coalesce");
		}
		#endregion

		#region " InformationSchema "
		/// <summary>
		/// With UseInformationSchema on, metadata is read from INFORMATION_SCHEMA; the base loader runs
		/// when it is off or the helper returns false.
		/// </summary>
		public override bool LoadDatabases(MetadataList databases, MetadataLoadingOptions loadingOptions)
		{
			// Because || short-circuits, the helper is never called while the flag is off, and the
			// method returns true if either the helper or the base loader succeeds.
			return (UseInformationSchema && LoadMetadataHelpers.LoadDatabasesSQL92(databases, loadingOptions, ServerProps)) || base.LoadDatabases(databases, loadingOptions);
		}

		public override bool LoadSchemas(MetadataList schemas, MetadataLoadingOptions loadingOptions)
		{
			return (UseInformationSchema && LoadMetadataHelpers.LoadSchemasSQL92(schemas, loadingOptions, ServerProps)) || base.LoadSchemas(schemas, loadingOptions);
		}

		public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
		{
			return (UseInformationSchema && LoadMetadataHelpers.LoadObjectsSql92(objects, loadingOptions, ServerProps)) || base.LoadObjects(objects, loadingOptions);
		}

		public override bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
		{
			return (UseInformationSchema && LoadMetadataHelpers.LoadFieldsSQL92(fields, loadingOptions, ServerProps)) || base.LoadFields(fields, loadingOptions);
		}

		public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
		{
			return (UseInformationSchema && LoadMetadataHelpers.LoadForeignKeysSQL92(foreignKeys, loadingOptions, ServerProps)) || base.LoadForeignKeys(foreignKeys, loadingOptions);
		}


		private static string EscapeLiteral(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}


		/// <summary>
		/// The result is false only for the listed character and binary type names, matched
		/// case-insensitively, and true for any other name. A null type compares unequal to every
		/// name, so it also gives true.
		/// </summary>
		public override bool IsFixedSizeType(string type)
		{
			return String.Compare(type, "char", true) != 0
					&& String.Compare(type, "character", true) != 0
					&& String.Compare(type, "nchar", true) != 0
					&& String.Compare(type, "national char", true) != 0
					&& String.Compare(type, "national character", true) != 0
					&& String.Compare(type, "varchar", true) != 0
					&& String.Compare(type, "char varying", true) != 0
					&& String.Compare(type, "character varying", true) != 0
					&& String.Compare(type, "nvarchar", true) != 0
					&& String.Compare(type, "national char varying", true) != 0
					&& String.Compare(type, "national character varying", true) != 0
					&& String.Compare(type, "binary", true) != 0
					&& String.Compare(type, "varbinary", true) != 0;
		}
		#endregion
	}

	#region " Fetchers, InformationSchema "
	internal class MetadataFieldsFetcherFromQueryInformix : MetadataFieldsFetcherFromQuery
	{
		public MetadataFieldsFetcherFromQueryInformix(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		/// Only bit 0x100 of the type column is tested here. For example, 258 (0x102) has the bit
		/// set and gives true, while 2 gives false.
		/// </summary>
		protected override object GetNullable()
		{
			return (((System.Convert.ToInt32(DataReader[ServerTypeField])) & 0x100) > 0);
		}

		protected override string CalcTypeOnServer()
		{
			// Masking with 0xFF drops the 0x100 flag that GetNullable reads, so 258 and 2 both
			// select case 2, "Integer". Codes above 21 get an empty string.
			int type = System.Convert.ToInt32(DataReader[ServerTypeField]) & 0xFF;
			switch (type)
			{
				case 0:
					return "Char";
				case 1:
					return "Smallint";
				case 2:
					return "Integer";
				case 3:
					return "Float";
				case 4:
					return "Smallfloat";
				case 5:
					return "Decimal";
				case 6:
					return "Serial";
				case 7:
					return "Date";
				case 8:
					return "Money";
				case 9:
					return "Null";
				case 10:
					return "Datetime";
				case 11:
					return "Byte";
				case 12:
					return "Text";
				case 13:
					return "Varchar";
				case 14:
					return "Interval";
				case 15:
					return "NChar";
				case 16:
					return "NVarchar";
				case 17:
					return "Int8";
				case 18:
					return "Serial8";
				case 19:
					return "Set";
				case 20:
					return "Multiset";
				case 21:
					return "List";
				default:
					return "";
			}
		}
	}
	#endregion
}
