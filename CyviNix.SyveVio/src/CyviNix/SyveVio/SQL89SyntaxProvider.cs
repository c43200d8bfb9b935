using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.Design;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// WITHOUT ANSI JOINS (TABULAR) - SQL-89 syntax with no ANSI JOINS specific operators and clauses.
	/// <para>Example:</para>
	/// <code>
	/// SELECT T1.LAST_NAME, T2.DEPARTMENT FROM JOB T2, EMP T1 WHERE (T1.JOB_CODE = T2.JOB_CODE AND T1.JOB_GRADE = T2.JOB_GRADE);
	/// </code>
	/// </summary>
	[
		ToolboxBitmap(typeof(SQL89SyntaxProvider), "Syntax.SQL89SyntaxProvider.bmp"), 
		ToolboxItem(true)
	]
	public class SQL89SyntaxProvider : BaseSyntaxProvider
	{
		/// <summary>
		/// Identificators case sensitivity type.
		/// </summary>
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

		private bool supportDatabases = true;
		/// <summary>
		/// Indicates whether the syntax provider supports databases. The default value is true.
		/// </summary>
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
	
		private bool supportSchemas = true;
		/// <summary>
		/// Indicates whether the syntax provider supports schemas. The default value is true.
		/// </summary>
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

		public SQL89SyntaxProvider()
			: base()
		{
		}

		public SQL89SyntaxProvider(IContainer container)
			: this()
		{
			container.Add(this);
		}

		/// <summary>
		/// Clones all the owned scanners, parsers, metadata objects.
		/// Returns a clone of the current syntax provider.
		/// </summary>
		/// <returns><see cref="BaseSyntaxProvider"/></returns>
		public override BaseSyntaxProvider Clone()
		{
			SQL89SyntaxProvider res = (SQL89SyntaxProvider)base.Clone();
			res.IdentCaseSens = IdentCaseSens;
			return res;
		}

		/// <summary>
		/// Returns the SQL scanner definition class.
		/// </summary>
		/// <returns>A type of the SQL scanner definition class.</returns>
		protected override System.Type GetScannerClass()
		{
			return typeof(SqlScanner6);
		}

		/// <summary>
		/// Returns the SQL parser definition class.
		/// </summary>
		/// <returns>A type of the SQL parser definition class.</returns>
		protected override System.Type GetParserClass()
		{
			return typeof(SqlGrammarParser);
		}

		/// <summary>
		/// Returns a short description of the SQL syntax dialect for display to the user.
		/// </summary>
		/// <returns>
		/// A short description of the SQL syntax dialect for display to the user.
		/// </returns>
		public override string GetSyntaxProviderDescription()
		{
			return "SQL 89-99";
		}

		public override bool IsSupportANSIJoins()
		{
			return false;
		}

		public override bool IsSupportCrossJoin()
		{
			return false;
		}

		/// <summary>
		/// Checks whether a database can be used as objects namespace.
		/// <p>Needs for some SQL syntax dialects that support schemas
		/// and allow to specify object name prefix as DATABASE.SCHEMA.OBJECT</p>
		/// </summary>
		/// <returns>
		/// True if the syntax dialect allows to use a database 
		/// as objects namespace.
		/// </returns>
		public override bool IsSupportDatabases()
		{
			return SupportDatabases;
		}

		/// <summary>
		/// Checks whether schemas are supported.
		/// <p>Needs for some SQL syntax dialects that support multiple 
		/// object namespaces (like SCHEMA.OBJECT).</p>
		/// </summary>
		/// <returns>
		/// True if the syntax dialect allows to use a schemas.
		/// </returns>
		public override bool IsSupportSchemas()
		{
			return SupportSchemas;
		}

		#region СОЗДАНИЕ ФОРМ РЕДАКТИРОВАНИЯ СВОЙСТВ СВЯЗЕЙ
		/// <summary>
		/// CREATE EDIT PROPERTY FORMS IMPLEMENTATION.
		/// <p>Returns a type of the edit property form of a SQL data object.</p>
		/// </summary>
		/// <param name="forObj">An instance of a SQL data object.</param>
		/// <returns>A edit property form of a SQL data object.</returns>
		public override System.Type GetEditPropsFormClass(object forObj)
		{
			if (forObj as Link != null)
				return ControlFactory.GetLinkPropertiesFormType();

			if (forObj is DataSource)
				return ControlFactory.GetDataSourcePropertiesFormType();

			return base.GetEditPropsFormClass(forObj);
		}
		#endregion

		/// <summary>
		/// Checks the specified data type has a fixed size.
		/// </summary>
		/// <param name="type">The data type name.</param>
		/// <returns>True if the specified data type has a fixed size.</returns>
		public override bool IsFixedSizeType(string type)
		{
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

		public override void NotifyPartialMetadataLoaded(MetadataType loadedType, MetadataList loadedItems)
		{
			MetadataType PrevType = loadedItems.Parent.Type;

			if (loadedType == MetadataType.Database && PrevType == MetadataType.Root)
				SupportDatabases = loadedItems.GetItems<MetadataNamespace>(MetadataType.Database).Count > 0;

			if (loadedType == MetadataType.Schema && ((PrevType == MetadataType.Root && !SupportDatabases) || PrevType == MetadataType.Database))
				SupportSchemas = loadedItems.GetItems<MetadataNamespace>(MetadataType.Schema).Count > 0;
		}
	}
}
