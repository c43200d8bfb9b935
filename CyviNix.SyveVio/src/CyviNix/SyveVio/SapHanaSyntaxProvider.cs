/*
 * Sets up a syntax provider by overriding base-class hooks. The constructor registers two extender
 * types. Other overrides fix the scanner and parser types, capability flags, extra union
 * operators, the fixed-size type check and the empty schema name, and a static string list is
 * appended to the built-in function names. Each metadata Load override first calls the matching
 * Hana method on LoadMetadataHelpers with ServerProps, and calls the base loader only when that
 * method returns false. Connected-server detection also asks the helper first and uses the base
 * answer only when the helper returns Unknown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// SQL syntax specific intellisense for SapHanaSyntaxProvider SQL server.
	/// </summary>
	[ToolboxBitmap(typeof(SapHanaSyntaxProvider), "Syntax.SapHanaSyntaxProvider.bmp")]
	[ToolboxItem(true)]
	public class SapHanaSyntaxProvider : BaseSyntaxProvider
	{
		/// <summary>
		/// Both constructors go through this one, because the IContainer overload chains to it with
		/// this(). That means the two extender registrations are always made before anything else
		/// runs on a new instance.
		/// </summary>
		public SapHanaSyntaxProvider()
		{
			// Maps the SQLSubQuerySelectExpression node type to its SapHana extender type; only
			// the types are passed, no instances are created here.
			RegisterExtender(typeof(SQLSubQuerySelectExpression), typeof(SapHanaSubQuerySelectExpressionExtender));
			RegisterExtender(typeof(SQLFromObject), typeof(SapHanaFromObjectExtender));
		}
		
		#region Artificial Built-In Types
		/// <summary>
		/// Static, so the list is built once at type initialization and shared by every instance.
		/// Its entries are resource strings looked up by numeric key, and the only reader in this
		/// class is GetBuiltinFunctionNames. The List itself is mutable, so a change made at
		/// runtime would be seen by all providers.
		/// </summary>
		private static List<string> artificialBuiltinTypes = new List<string>
		{
			ResourceStrings.GetInternedString("", 57968),
			ResourceStrings.GetInternedString("", 63729),
			ResourceStrings.GetInternedString("", 57632),
			ResourceStrings.GetInternedString("", 59454),
			ResourceStrings.GetInternedString("", 58153),
			ResourceStrings.GetInternedString("", 57969),
			ResourceStrings.GetInternedString("", 62871),
			ResourceStrings.GetInternedString("", 59788),
			ResourceStrings.GetInternedString("", 62688),
			ResourceStrings.GetInternedString("", 59394),
			ResourceStrings.GetInternedString("", 59079),
			ResourceStrings.GetInternedString("", 59902),
			ResourceStrings.GetInternedString("", 61910),
			ResourceStrings.GetInternedString("", 62231),
			ResourceStrings.GetInternedString("", 58615),
			ResourceStrings.GetInternedString("", 57665),
			ResourceStrings.GetInternedString("", 59726),
			ResourceStrings.GetInternedString("", 59324),
			ResourceStrings.GetInternedString("", 59953),
			ResourceStrings.GetInternedString("", 57737),
			ResourceStrings.GetInternedString("", 57909),
			ResourceStrings.GetInternedString("", 58157),
			ResourceStrings.GetInternedString("", 60255),
			ResourceStrings.GetInternedString("", 59600),
			ResourceStrings.GetInternedString("", 60562),
			ResourceStrings.GetInternedString("", 60503),
			ResourceStrings.GetInternedString("", 60018),
			ResourceStrings.GetInternedString("", 62896),
			ResourceStrings.GetInternedString("", 57798),
			ResourceStrings.GetInternedString("", 61870),
			ResourceStrings.GetInternedString("", 57419),
			ResourceStrings.GetInternedString("", 59472),
			ResourceStrings.GetInternedString("", 59548),
			ResourceStrings.GetInternedString("", 60905),
			ResourceStrings.GetInternedString("", 60012),
			ResourceStrings.GetInternedString("", 59648),
			ResourceStrings.GetInternedString("", 57694),
			ResourceStrings.GetInternedString("", 63700),
			ResourceStrings.GetInternedString("", 62636),
			ResourceStrings.GetInternedString("", 57659),
			ResourceStrings.GetInternedString("", 61464),
			ResourceStrings.GetInternedString("", 60694),
			ResourceStrings.GetInternedString("", 62801),
			ResourceStrings.GetInternedString("", 60348),
			ResourceStrings.GetInternedString("", 61746),
			ResourceStrings.GetInternedString("", 60363),
			ResourceStrings.GetInternedString("", 61957),
			ResourceStrings.GetInternedString("", 59629),
			ResourceStrings.GetInternedString("", 59389),
			ResourceStrings.GetInternedString("", 61651),
			ResourceStrings.GetInternedString("", 60657),
			ResourceStrings.GetInternedString("", 62594),
			ResourceStrings.GetInternedString("", 60540),
			ResourceStrings.GetInternedString("", 61717),
			ResourceStrings.GetInternedString("", 62670),
			ResourceStrings.GetInternedString("", 59218),
			ResourceStrings.GetInternedString("", 61969),
			ResourceStrings.GetInternedString("", 58214),
			ResourceStrings.GetInternedString("", 63515),
			ResourceStrings.GetInternedString("", 61507),
			ResourceStrings.GetInternedString("", 59539),
			ResourceStrings.GetInternedString("", 61231),
			ResourceStrings.GetInternedString("", 62360),
			ResourceStrings.GetInternedString("", 63191),
			ResourceStrings.GetInternedString("", 58119),
			ResourceStrings.GetInternedString("", 61756),
			ResourceStrings.GetInternedString("", 63670),
			ResourceStrings.GetInternedString("", 61229),
			ResourceStrings.GetInternedString("", 57941),
			ResourceStrings.GetInternedString("", 61808),
			ResourceStrings.GetInternedString("", 59178),
			ResourceStrings.GetInternedString("", 59635),
			ResourceStrings.GetInternedString("", 62024),
			ResourceStrings.GetInternedString("", 60079),
			ResourceStrings.GetInternedString("", 59709),
			ResourceStrings.GetInternedString("", 57764),
			ResourceStrings.GetInternedString("", 59087),
			ResourceStrings.GetInternedString("", 59617),
			ResourceStrings.GetInternedString("", 63327),
			ResourceStrings.GetInternedString("", 61022),
			ResourceStrings.GetInternedString("", 58343),
			ResourceStrings.GetInternedString("", 61377),
			ResourceStrings.GetInternedString("", 59276),
			ResourceStrings.GetInternedString("", 60510),
			ResourceStrings.GetInternedString("", 60871),
			ResourceStrings.GetInternedString("", 63179),
			ResourceStrings.GetInternedString("", 58815),
			ResourceStrings.GetInternedString("", 57735),
			ResourceStrings.GetInternedString("", 62417),
			ResourceStrings.GetInternedString("", 59296),
			ResourceStrings.GetInternedString("", 58002),
			ResourceStrings.GetInternedString("", 59713),
			ResourceStrings.GetInternedString("", 60560),
			ResourceStrings.GetInternedString("", 63608),
			ResourceStrings.GetInternedString("", 63589),
			ResourceStrings.GetInternedString("", 62740),
			ResourceStrings.GetInternedString("", 59242),
			ResourceStrings.GetInternedString("", 60598),
			ResourceStrings.GetInternedString("", 61881),
			ResourceStrings.GetInternedString("", 63623),
			ResourceStrings.GetInternedString("", 62520),
			ResourceStrings.GetInternedString("", 61664),
			ResourceStrings.GetInternedString("", 61045),
			ResourceStrings.GetInternedString("", 57681),
			ResourceStrings.GetInternedString("", 61654),
			ResourceStrings.GetInternedString("", 63369),
			ResourceStrings.GetInternedString("", 62409),
			ResourceStrings.GetInternedString("", 58078),
			ResourceStrings.GetInternedString("", 58549),
			ResourceStrings.GetInternedString("", 61940),
			ResourceStrings.GetInternedString("", 60421),
			ResourceStrings.GetInternedString("", 57382),
			ResourceStrings.GetInternedString("", 60328),
			ResourceStrings.GetInternedString("", 62113),
			ResourceStrings.GetInternedString("", 57401),
			ResourceStrings.GetInternedString("", 59964),
			ResourceStrings.GetInternedString("", 59303),
			ResourceStrings.GetInternedString("", 62438),
			ResourceStrings.GetInternedString("", 57726),
			ResourceStrings.GetInternedString("", 61151),
			ResourceStrings.GetInternedString("", 63642),
			ResourceStrings.GetInternedString("", 58216),
			ResourceStrings.GetInternedString("", 61831),
			ResourceStrings.GetInternedString("", 63397),
			ResourceStrings.GetInternedString("", 57729),
			ResourceStrings.GetInternedString("", 63673),
			ResourceStrings.GetInternedString("", 61321),
			ResourceStrings.GetInternedString("", 62732),
			ResourceStrings.GetInternedString("", 63093),
			ResourceStrings.GetInternedString("", 63059),
			ResourceStrings.GetInternedString("", 58430),
			ResourceStrings.GetInternedString("", 63668),
			ResourceStrings.GetInternedString("", 58338),
			ResourceStrings.GetInternedString("", 62621),
			ResourceStrings.GetInternedString("", 62001),
			ResourceStrings.GetInternedString("", 60682),
			ResourceStrings.GetInternedString("", 59668),
			ResourceStrings.GetInternedString("", 61789),
			ResourceStrings.GetInternedString("", 62048),
			ResourceStrings.GetInternedString("", 62115),
			ResourceStrings.GetInternedString("", 63529),
			ResourceStrings.GetInternedString("", 57948),
			ResourceStrings.GetInternedString("", 63031),
			ResourceStrings.GetInternedString("", 59782),
			ResourceStrings.GetInternedString("", 63689),
			ResourceStrings.GetInternedString("", 57678),
			ResourceStrings.GetInternedString("", 60460),
			ResourceStrings.GetInternedString("", 58068),
			ResourceStrings.GetInternedString("", 57517),
			ResourceStrings.GetInternedString("", 62435),
			ResourceStrings.GetInternedString("", 62557),
			ResourceStrings.GetInternedString("", 62148),
			ResourceStrings.GetInternedString("", 60454),
			ResourceStrings.GetInternedString("", 61383),
			ResourceStrings.GetInternedString("", 58944),
			ResourceStrings.GetInternedString("", 59910),
			ResourceStrings.GetInternedString("", 61496),
			ResourceStrings.GetInternedString("", 57704),
			ResourceStrings.GetInternedString("", 62407),
			ResourceStrings.GetInternedString("", 57427),
			ResourceStrings.GetInternedString("", 60420),
			ResourceStrings.GetInternedString("", 63612),
			ResourceStrings.GetInternedString("", 58883),
			ResourceStrings.GetInternedString("", 58730),
			ResourceStrings.GetInternedString("", 57945),
			ResourceStrings.GetInternedString("", 59671),
			ResourceStrings.GetInternedString("", 57733),
			ResourceStrings.GetInternedString("", 58305),
			ResourceStrings.GetInternedString("", 58393),
			ResourceStrings.GetInternedString("", 60906),
			ResourceStrings.GetInternedString("", 57890),
			ResourceStrings.GetInternedString("", 62176),
			ResourceStrings.GetInternedString("", 60194),
			ResourceStrings.GetInternedString("", 58676),
			ResourceStrings.GetInternedString("", 62571),
			ResourceStrings.GetInternedString("", 62796),
			ResourceStrings.GetInternedString("", 57565),
			ResourceStrings.GetInternedString("", 57942),
			ResourceStrings.GetInternedString("", 57929),
			ResourceStrings.GetInternedString("", 60058),
			ResourceStrings.GetInternedString("", 63057),
			ResourceStrings.GetInternedString("", 58511),
			ResourceStrings.GetInternedString("", 57829),
			ResourceStrings.GetInternedString("", 60047),
			ResourceStrings.GetInternedString("", 60503),
			ResourceStrings.GetInternedString("", 60174),
			ResourceStrings.GetInternedString("", 63658),
			ResourceStrings.GetInternedString("", 58762),
			ResourceStrings.GetInternedString("", 60252),
			ResourceStrings.GetInternedString("", 62530),
			ResourceStrings.GetInternedString("", 62347),
			ResourceStrings.GetInternedString("", 61237),
			ResourceStrings.GetInternedString("", 59958),
			ResourceStrings.GetInternedString("", 61634),
			ResourceStrings.GetInternedString("", 58802),
			ResourceStrings.GetInternedString("", 58963),
			ResourceStrings.GetInternedString("", 58634),
			ResourceStrings.GetInternedString("", 62623),
			ResourceStrings.GetInternedString("", 62039),
			ResourceStrings.GetInternedString("", 61216),
			ResourceStrings.GetInternedString("", 61607),
			ResourceStrings.GetInternedString("", 58976),
			ResourceStrings.GetInternedString("", 63616),
			ResourceStrings.GetInternedString("", 58073),
		};

		/// <summary>
		/// Builds the result in two steps: the base class adds its built-ins first, then every
		/// entry of artificialBuiltinTypes is appended in list order. The final content of names is
		/// therefore the base set followed by the static entries.
		/// </summary>
		public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
		{
			// Calling the base method first keeps the common built-ins. Without this call names
			// would receive only the entries from the static list.
			base.GetBuiltinFunctionNames(names);

			foreach (string s in artificialBuiltinTypes)
				names.AddBuiltin(s);
		}
		#endregion

        /// <summary>
        /// SQL syntax specific intellisense for SapHanaSyntaxProvider SQL server.
        /// </summary>
        public SapHanaSyntaxProvider(IContainer container)
            : this()
        {
            // Runs after the parameterless constructor, so the extenders are already registered
            // when the provider joins the container. The method is called on container, so passing
            // null throws NullReferenceException.
            container.Add(this);
        }

        /// <summary>
        /// Clone current syntax provider to the new one.
        /// </summary>
        public override BaseSyntaxProvider Clone()
        {
            // The cast requires base.Clone to produce a SapHanaSyntaxProvider instance. If it
            // produced any other type, InvalidCastException would be thrown. The copy is still
            // returned as BaseSyntaxProvider to match the override signature.
            return (SapHanaSyntaxProvider)base.Clone();
        }

        #region Overrides

        /// <summary>
        /// Returns the scanner type rather than an instance, so no scanner is created in this
        /// method.
        /// </summary>
        protected override Type GetScannerClass()
        {
            return typeof (QueryScanner);
        }

        protected override Type GetParserClass()
        {
            // Like the scanner override, this gives only the parser type.
            return typeof (SqlQueryParser);
        }

        public override string GetSyntaxProviderDescription()
        {
            // The description is a resource string looked up by key and does not depend on the
            // connected server or on instance state.
            return ResourceStrings.GetInternedString("", 59156);
        }

        // hana not support databases
        public override bool IsSupportDatabases()
        {
            // Together with IsSupportSchemas returning true below, this reports schemas but not
            // databases as a level of name qualification.
            return false;
        }

        public override bool IsSupportSchemas()
        {
            return true;
        }

        public override void GetUnionOperatorList(IList sl)
        {
            // The base operators are added first and the two extra operators follow, so the base
            // entries keep their order at the front of sl.
            base.GetUnionOperatorList(sl);
            // sl is a non-generic IList, so each Add takes a string as object. A read-only or
            // fixed-size list would throw NotSupportedException here.
            sl.Add(ResourceStrings.GetInternedString("", 60971));
            sl.Add(ResourceStrings.GetInternedString("", 57786));
        }

        public override bool IsSupportNullOrdering()
        {
            // Returns true unconditionally, without checking the connected server or its version.
            return true;
        }

        /// <summary>
        /// Checks whether the connected database server is supported by the current syntax provider.
        /// </summary>
        public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
        {
            // The helper decides first. Its answer is passed on unchanged unless it is Unknown, so
            // a definite result from the helper is never replaced by the base implementation.
            var result = LoadMetadataHelpers.IsConnectedServerIsHana(metadataProvider);
            if (result == SyntaxSupportsConectedServer.Unknown)
                result = base.IsSupportConectedServer(metadataProvider);

            return result;
        }

        /// <summary>
        /// Returns false for thirteen type names and true for every other name. The first condition
        /// lists twelve names; a match on any of them returns false. The else branch returns false
        /// only for one more name and true otherwise. For example, a string equal, ignoring case,
        /// to one of the twelve names gives false, and a name in neither group gives true. The
        /// comparisons are ordinal and case-insensitive, so casing never changes the result. A null
        /// type compares unequal to every name and so yields true.
        /// </summary>
        public override bool IsFixedSizeType(string type)
        {
            if (String.Compare(type, ResourceStrings.GetInternedString("", 62909), StringComparison.OrdinalIgnoreCase) == 0
             || String.Compare(type, ResourceStrings.GetInternedString("", 62207), StringComparison.OrdinalIgnoreCase) == 0
             || String.Compare(type, ResourceStrings.GetInternedString("", 61216), StringComparison.OrdinalIgnoreCase) == 0
             || String.Compare(type, ResourceStrings.GetInternedString("", 58233), StringComparison.OrdinalIgnoreCase) == 0
             || String.Compare(type, ResourceStrings.GetInternedString("", 57467), StringComparison.OrdinalIgnoreCase) == 0
             || String.Compare(type, ResourceStrings.GetInternedString("", 63124), StringComparison.OrdinalIgnoreCase) == 0
             || String.Compare(type, ResourceStrings.GetInternedString("", 59363), StringComparison.OrdinalIgnoreCase) == 0
             || String.Compare(type, ResourceStrings.GetInternedString("", 62454), StringComparison.OrdinalIgnoreCase) == 0
             || String.Compare(type, ResourceStrings.GetInternedString("", 61715), StringComparison.OrdinalIgnoreCase) == 0
             || String.Compare(type, ResourceStrings.GetInternedString("", 57890), StringComparison.OrdinalIgnoreCase) == 0
             || String.Compare(type, ResourceStrings.GetInternedString("", 61533), StringComparison.OrdinalIgnoreCase) == 0
             || String.Compare(type, ResourceStrings.GetInternedString("", 61813), StringComparison.OrdinalIgnoreCase) == 0)
                return false;
            else
                return String.Compare(type, ResourceStrings.GetInternedString("", 61590), StringComparison.OrdinalIgnoreCase) != 0;
        }

        public override string GetEmptySchemaName()
        {
            // The value is a fixed resource string looked up by key; it is not read from the
            // server or from ServerProps.
            return ResourceStrings.GetInternedString("", 60699);
        }

        #region LoadMetadata

        public override bool LoadSchemas(MetadataList schemas, MetadataLoadingOptions loadingOptions)
        {
            // A true result from the Hana loader ends the call. Only a false result lets the base
            // loader run, with the same schemas list and options.
            if (LoadMetadataHelpers.LoadSchemasHana(schemas, loadingOptions, ServerProps))
                return true;
            return base.LoadSchemas(schemas, loadingOptions);
        }

        public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
        {
            // Same pattern as LoadSchemas: the Hana loader receives ServerProps, and the base
            // loader is reached only when it returns false.
            if (LoadMetadataHelpers.LoadObjectsHana(objects, loadingOptions, ServerProps))
                return true;
            return base.LoadObjects(objects, loadingOptions);
        }

        public override bool LoadParams(MetadataList @params, MetadataLoadingOptions loadingOptions)
        {
            // The parameter is named @params because params is a C# keyword. The fallback order is
            // the same as for the other loaders.
            if (LoadMetadataHelpers.LoadParamsHana(@params, loadingOptions, ServerProps))
                return true;
            return base.LoadParams(@params, loadingOptions);
        }

        public override bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
        {
            // Fields follow the same two-step order, and the base loader runs only when the Hana
            // loader reports false.
            if (LoadMetadataHelpers.LoadFieldsHana(fields, loadingOptions, ServerProps))
                return true;
            return base.LoadFields(fields, loadingOptions);
        }

        public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
        {
            // Foreign keys also try the Hana loader first. Because both loaders get the same
            // MetadataList, anything the Hana loader adds before returning false is still in the
            // list when the base loader runs.
            if (LoadMetadataHelpers.LoadForeignKeysHana(foreignKeys, loadingOptions, ServerProps))
                return true;
            return base.LoadForeignKeys(foreignKeys, loadingOptions);
        }

        public override bool GetReferencingObjectNames(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions)
        {
            // Unlike the Load overrides, this method has no base fallback. The helper's result is
            // returned as is, so a false from it is the final answer.
            return LoadMetadataHelpers.LoadReferencingObjectNamesHana(list, forObject, loadingOptions, ServerProps);
        }

        #endregion LoadMetadata

        /// <summary>
        /// The type checks run in order: an object that is a Link gets the link form type before
        /// the DataSource test is reached. Any object that is neither, including null, is handed to
        /// the base implementation.
        /// </summary>
        public override Type GetEditPropsFormClass(object forObj)
        {
            // Link objects get their form type from ControlFactory, not from the base class.
            if (forObj is Link)
                return ControlFactory.GetLinkPropertiesFormType();
            if (forObj is DataSource)
                return ControlFactory.GetDataSourcePropertiesFormType();
            return base.GetEditPropsFormClass(forObj);
        }

        #endregion
    }
}
