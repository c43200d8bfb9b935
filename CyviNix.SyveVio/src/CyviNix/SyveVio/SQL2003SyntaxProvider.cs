/*
 * Describes a SQL 2003 dialect as a designer component. It names the scanner and parser types,
 * adds built-in function names and union operators, and answers capability queries. When
 * UseInformationSchema is set, each metadata load first tries a LoadMetadataHelpers routine and
 * falls back to the base loader if that returns false. SupportDatabases and SupportSchemas start
 * true. NotifyPartialMetadataLoaded revises them from what loading finds, and IsSupportDatabases
 * and IsSupportSchemas report them. Identifiers are case-insensitive by default.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.Design;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Shows the class in the designer toolbox with the named embedded bitmap.
	/// </summary>
	[
		ToolboxBitmap(typeof(SQL2003SyntaxProvider), "Syntax.SQL2003SyntaxProvider.bmp"), 
		ToolboxItem(true)
	]
	public class SQL2003SyntaxProvider : BaseSyntaxProvider
	{
		/// <summary>
		/// The value is stored by the base through GetIdentCaseSens and SetIdentCaseSens, and the
		/// DefaultValue matches what the parameterless constructor sets.
		/// </summary>
		[DefaultValue(IdentCaseSensitivity.Insensitive)]
		public override IdentCaseSensitivity IdentCaseSens
		{
			get
			{
				return GetIdentCaseSens();
			}
			set
			{
				SetIdentCaseSens(value);
			}
		}

		/// <summary>
		/// When true, the Load overrides below try the LoadMetadataHelpers routines before the base
		/// loaders.
		/// </summary>
		private bool useInformationSchema;

		[DefaultValue(false)]
		public bool UseInformationSchema
		{
			get
			{
				return useInformationSchema;
			}
			set
			{
				useInformationSchema = value;
			}
		}

		/// <summary>
		/// Starts true and may be switched off by NotifyPartialMetadataLoaded once databases under
		/// the root have been loaded.
		/// </summary>
		private bool supportDatabases = true;

		[DefaultValue(true)]
		public bool SupportDatabases
		{
			get
			{
				return supportDatabases;
			}
			set
			{
				supportDatabases = value;
			}
		}

		/// <summary>
		/// Starts true and may be switched off by NotifyPartialMetadataLoaded once schemas have
		/// been loaded at the level where they count.
		/// </summary>
		private bool supportSchemas = true;

		[DefaultValue(true)]
		public bool SupportSchemas
		{
			get
			{
				return supportSchemas;
			}
			set
			{
				supportSchemas = value;
			}
		}

		public SQL2003SyntaxProvider()
			: base()
		{
			IdentCaseSens = IdentCaseSensitivity.Insensitive;
		}

		/// <summary>
		/// Registers with the designer container only after the parameterless constructor has run,
		/// so the container receives an instance already set to case-insensitive.
		/// </summary>
		public SQL2003SyntaxProvider(IContainer container)
			: this()
		{
			container.Add(this);
		}

		public override BaseSyntaxProvider Clone()
		{
			// Beyond what base.Clone copies, this sets the clone's IdentCaseSens and
			// UseInformationSchema from this instance.
			SQL2003SyntaxProvider res = (SQL2003SyntaxProvider)base.Clone();
			res.IdentCaseSens = IdentCaseSens;
			res.UseInformationSchema = UseInformationSchema;
			return res;
		}

		protected override System.Type GetScannerClass()
		{
			return typeof(SqlScanner5);
		}

		protected override System.Type GetParserClass()
		{
			return typeof(SqlQueryParser2);
		}

		public override string GetSyntaxProviderDescription()
		{
			return "SQL 2003";
		}

		public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
		{
			// Base names come first, then this dialect's additions; "EXTENDED DATE" is added as
			// one name containing a space.
			base.GetBuiltinFunctionNames(names);

			names.AddBuiltin("GETDATE");
			names.AddBuiltin("NVL");
			names.AddBuiltin("UPPER");
			names.AddBuiltin("LOWER");
			names.AddBuiltin("CURRENT_DATE");
			names.AddBuiltin("CURRENT_DATETIME");
			names.AddBuiltin("CURRENT_TIMESTAMP");
			names.AddBuiltin("EXTENDED DATE");
			names.AddBuiltin("CURRENT");
			names.AddBuiltin("EXTEND");
			names.AddBuiltin("SUBSTRING");
			names.AddBuiltin("GET_DATE");
			names.AddBuiltin("CONVERT");
			names.AddBuiltin("FORMAT");
			names.AddBuiltin("MONEY");
			names.AddBuiltin("DATE");
			names.AddBuiltin("DATETIME");
			names.AddBuiltin("INTERVAL");
			names.AddBuiltin("CURRENT_USER");
			names.AddBuiltin("REPLICATE");
			names.AddBuiltin("DATALENGTH");
			names.AddBuiltin("DAY");
			names.AddBuiltin("DAYOFWEEK");
			names.AddBuiltin("DAYOFYEAR");
			names.AddBuiltin("HOUR");
			names.AddBuiltin("MINUTE");
			names.AddBuiltin("MONTH");
			names.AddBuiltin("QUARTER");
			names.AddBuiltin("SECOND");
			names.AddBuiltin("WEEK");
			names.AddBuiltin("YEAR");
		}

		public override bool IsSupportDatabases()
		{
			return SupportDatabases;
		}

		public override bool IsSupportSchemas()
		{
			return SupportSchemas;
		}

		public override void GetUnionOperatorList(IList sl)
		{
			// Dialect operators are appended after whatever the base put in the list.
			base.GetUnionOperatorList(sl);
			sl.Add("UNION DISTINCT");
			sl.Add("UNION ALL");
		}

		public override bool IsSupportNullOrdering()
		{
			return true;
		}

		public override Type GetEditPropsFormClass(object forObj)
		{
			// Links and data sources get their forms from ControlFactory; any other object,
			// including null, goes to the base.
			if (forObj as Link != null)
				return ControlFactory.GetLinkPropertiesFormType();

			if (forObj is DataSource)
				return ControlFactory.GetDataSourcePropertiesFormType();

			return base.GetEditPropsFormClass(forObj);
		}

		public override bool IsFixedSizeType(string type)
		{
			// Returns false for any listed name, compared ordinally ignoring case, and true for
			// anything else: "int" gives false, "VARCHAR" gives true, and a null name, which
			// compares unequal to each, gives true.
			return !(String.Compare(type, "SERIAL", StringComparison.OrdinalIgnoreCase) == 0 ||
				String.Compare(type, "SMALLSERIAL", StringComparison.OrdinalIgnoreCase) == 0 ||
				String.Compare(type, "INTEGER", StringComparison.OrdinalIgnoreCase) == 0 ||
				String.Compare(type, "INT", StringComparison.OrdinalIgnoreCase) == 0 ||
				String.Compare(type, "SMALLINT", StringComparison.OrdinalIgnoreCase) == 0 ||
				String.Compare(type, "BIGINT", StringComparison.OrdinalIgnoreCase) == 0 ||
				String.Compare(type, "REAL", StringComparison.OrdinalIgnoreCase) == 0 ||
				String.Compare(type, "DOUBLE", StringComparison.OrdinalIgnoreCase) == 0 ||
				String.Compare(type, "PRECISION", StringComparison.OrdinalIgnoreCase) == 0 ||
				String.Compare(type, "SMALLFLOAT", StringComparison.OrdinalIgnoreCase) == 0 ||
				String.Compare(type, "FLOAT", StringComparison.OrdinalIgnoreCase) == 0 ||
				String.Compare(type, "DATE", StringComparison.OrdinalIgnoreCase) == 0);
		}

		public override bool LoadDatabases(MetadataList databases, MetadataLoadingOptions loadingOptions)
		{
			// With UseInformationSchema off, or when the helper returns false, loading falls to
			// the base implementation; the same pattern holds for the other loaders below.
			if (UseInformationSchema)
			{
				if (LoadMetadataHelpers.LoadDatabasesSQL92(databases, loadingOptions, ServerProps))
					return true;
			}

			return base.LoadDatabases(databases, loadingOptions);
		}

		public override bool LoadSchemas(MetadataList schemas, MetadataLoadingOptions loadingOptions)
		{
			if (UseInformationSchema)
			{
				if (LoadMetadataHelpers.LoadSchemasSQL92(schemas, loadingOptions, ServerProps))
					return true;
			}

			return base.LoadSchemas(schemas, loadingOptions);
		}

		public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
		{
			if (UseInformationSchema)
			{
				if (LoadMetadataHelpers.LoadObjectsSql92(objects, loadingOptions, ServerProps))
					return true;
			}

			return base.LoadObjects(objects, loadingOptions);
		}

		public override bool LoadParams(MetadataList @params, MetadataLoadingOptions loadingOptions)
		{
			if (UseInformationSchema)
			{
				// Parameters go through the SQL99 helper rather than an SQL92 one.
				if (LoadMetadataHelpers.LoadParamsSQL99(@params, loadingOptions, ServerProps))
					return true;
			}

			return base.LoadParams(@params, loadingOptions);
		}

		public override bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
		{
			if (UseInformationSchema)
			{
				if (LoadMetadataHelpers.LoadFieldsSQL92(fields, loadingOptions, ServerProps))
					return true;
			}

			return base.LoadFields(fields, loadingOptions);
		}

		public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
		{
			if (UseInformationSchema)
			{
				if (LoadMetadataHelpers.LoadForeignKeysSQL92(foreignKeys, loadingOptions, ServerProps))
					return true;
			}

			return base.LoadForeignKeys(foreignKeys, loadingOptions);
		}

		public override void NotifyPartialMetadataLoaded(MetadataType loadedType, MetadataList loadedItems)
		{
			// Requires loadedItems.Parent to be set; its type tells at which level the batch was
			// loaded.
			MetadataType PrevType = loadedItems.Parent.Type;

			// Only databases loaded directly under the root decide SupportDatabases, and zero
			// database items turn it off.
			if (loadedType == MetadataType.Database && PrevType == MetadataType.Root)
				SupportDatabases = loadedItems.GetItems<MetadataNamespace>(MetadataType.Database).Count > 0;

			// Schemas count when loaded under a database, or under the root once SupportDatabases
			// is false. For example, a root with no databases sets SupportDatabases false; a later
			// root-level load of three schemas then keeps SupportSchemas true, and one with none
			// turns it off.
			if (loadedType == MetadataType.Schema && ((PrevType == MetadataType.Root && !SupportDatabases) || PrevType == MetadataType.Database))
				SupportSchemas = loadedItems.GetItems<MetadataNamespace>(MetadataType.Schema).Count > 0;
		}
	}
}
