/*
 * Supplies the Teradata dialect to the query builder. It registers the scanner and parser types
 * and the extenders for string, identifier and subquery-select nodes. It fills caller-supplied
 * lists with aggregates, built-in functions, comparison operators and union operators. Each
 * metadata-loading override first tries a Teradata-specific helper and falls back to the base
 * implementation only when that helper returns false.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace CyviNix.SyveVio
{
	
	/// <summary>
	/// Marks the class as a toolbox component whose icon is loaded from an embedded bitmap resource
	/// by that name.
	/// </summary>
	[ToolboxBitmap(typeof(TeradataSyntaxProvider), "Syntax.TeradataSyntaxProvider.bmp"), ToolboxItem(true)]
	public class TeradataSyntaxProvider : BaseSyntaxProvider
	{
		/// <summary>
		/// Hidden from the property grid and never serialized by the designer, because the value is
		/// fixed by GetIdentCaseSens and cannot be set.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override IdentCaseSensitivity IdentCaseSens
		{
			get
			{
				return GetIdentCaseSens();
			}
		}

		/// <summary>
		/// Extenders are registered here so that every instance, whether built directly or through
		/// the container constructor, maps these node types to its Teradata extender types before
		/// any parsing happens.
		/// </summary>
		public TeradataSyntaxProvider()
		{
			RegisterExtender(typeof(AstTokenString), typeof(TeradataStringLiteralExtender));
			RegisterExtender(typeof(AstTokenIdentifier), typeof(TeradataIdentifierExtender));
			RegisterExtender(typeof(SQLSubQuerySelectExpression), typeof(TeradataSubQuerySelectExpressionExtender));
		}

		/// <summary>
		/// Chains to the parameterless constructor so the extenders exist before the component
		/// joins the container; a null container throws when Add is called.
		/// </summary>
		public TeradataSyntaxProvider(IContainer container) : this()
		{
			container.Add(this);
		}

		/// <summary>
		/// Returns a type rather than an instance, leaving construction of the scanner to the base
		/// class.
		/// </summary>
		protected override Type GetScannerClass()
		{
			return typeof(TeradataScanner);
		}

		protected override Type GetParserClass()
		{
			return typeof(ActiveQueryParser);
		}

		public override string GetSyntaxProviderDescription()
		{
			return "Write SQL queries for Teradata database using Visual Query Builder or Visual Database Tools";
		}

		/// <summary>
		/// Reports identifiers as case-insensitive; the IdentCaseSens property above reads its
		/// value from here.
		/// </summary>
		protected override IdentCaseSensitivity GetIdentCaseSens()
		{
			return IdentCaseSensitivity.Insensitive;
		}

		/// <summary>
		/// The || short-circuits, so when the Teradata helper returns true the base loader never
		/// runs; when it returns false the generic base loading is tried instead.
		/// </summary>
		public override bool LoadSchemas(MetadataList schemas, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadSchemasTeradata(schemas, loadingOptions, ServerProps) || base.LoadSchemas(schemas, loadingOptions);
		}

		/// <summary>
		/// Uses the same helper-then-base fallback as LoadSchemas, passing ServerProps to the
		/// helper.
		/// </summary>
		public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadObjectsTeradata(objects, loadingOptions, ServerProps) || base.LoadObjects(objects, loadingOptions);
		}

		public override bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadFieldsTeradata(fields, loadingOptions, ServerProps) || base.LoadFields(fields, loadingOptions);
		}

		public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadForeignKeysTeradata(foreignKeys, loadingOptions, ServerProps) || base.LoadForeignKeys(foreignKeys, loadingOptions);
		}

		/// <summary>
		/// Uses the same fallback for objects that reference forObject; the base version is reached
		/// only when the helper reports failure.
		/// </summary>
		public override bool GetReferencingObjectNames(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadReferencingObjectNamesTeradata(list, forObject, loadingOptions, ServerProps) || base.GetReferencingObjectNames(list, forObject, loadingOptions);
		}


		/// <summary>
		/// Clearing first means the list ends up holding only COUNT, whatever the caller passed in.
		/// </summary>
		public override void GetStarAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("COUNT", false);
		}

		/// <summary>
		/// Replaces the contents with exactly three names: AVG, MIN and MAX.
		/// </summary>
		public override void Get1ParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("AVG", false);
			names.AddIdentifier("MIN", false);
			names.AddIdentifier("MAX", false);
		}

		/// <summary>
		/// Also clears first, so COUNT appears here again even though it is already the star
		/// aggregate.
		/// </summary>
		public override void GetPrefixed1ParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("VAR_SAMP", false);
			names.AddIdentifier("STDDEV_SAMP", false);
			names.AddIdentifier("STDDEV_POP", false);
			names.AddIdentifier("SKEW", false);
			names.AddIdentifier("KURTOSIS", false);
			names.AddIdentifier("SAMP_SKEW", false);
			names.AddIdentifier("SAMP_KURTOSIS", false);
			names.AddIdentifier("JARRO_WINKLER", false);
			names.AddIdentifier("APPROXIMATE_COUNT", false);
			names.AddIdentifier("COUNT", false);
			names.AddIdentifier("MEDIAN", false);
			names.AddIdentifier("TDFE_BENJAMINI_SIMES", false);
			names.AddIdentifier("TDFE_HOLM", false);
		}

		/// <summary>
		/// Clears and then fills eleven entries in this order, including the two-word NOT IN and
		/// NOT LIKE and the range token "..".
		/// </summary>
		public override void GetComparisonOperators(System.Collections.Generic.IList<string> list)
		{
			list.Clear();
			list.Add("=");
			list.Add("<>");
			list.Add(">");
			list.Add(">=");
			list.Add("IN");
			list.Add("<");
			list.Add("<=");
			list.Add("LIKE");
			list.Add("NOT IN");
			list.Add("NOT LIKE");
			list.Add("..");
		}

		public override bool IsSupportProcedures()
		{
			return true;
		}

		public override bool IsSupportDatabases()
		{
			return false;
		}

		public override bool IsSupportCTE()
		{
			return true;
		}

		public override bool IsCteColumnNamesMandatory()
		{
			return true;
		}

		/// <summary>
		/// Unlike the aggregate lists, this keeps whatever the base adds and appends three more
		/// entries after it.
		/// </summary>
		public override void GetUnionOperatorList(IList sl)
		{
			base.GetUnionOperatorList(sl);
			sl.Add("UNION ALL");
			sl.Add("MINUS");
			sl.Add("MINUS ALL");
		}

		/// <summary>
		/// Types are tested in order (Link, then DataSource, then UnionSubQuery). An object
		/// matching none of them, including null, is passed to the base class.
		/// </summary>
		public override Type GetEditPropsFormClass(object forObj)
		{
			Link lnk = forObj as Link;
			if (lnk != null)
				return ControlFactory.GetLinkPropertiesFormType();
			else if (forObj is DataSource)
				return ControlFactory.GetDataSourcePropertiesFormType();
			else if (forObj is UnionSubQuery)
				return ControlFactory.GetQueryPropertiesTeradataFormType();
			else
				return base.GetEditPropsFormClass(forObj);
		}

		/// <summary>
		/// Appends to the base list without clearing it, so these dialect functions extend the base
		/// class's functions rather than replace them.
		/// </summary>
		public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
		{
			base.GetBuiltinFunctionNames(names);
			names.AddBuiltin("YEAR");
			names.AddBuiltin("WEEK");
			names.AddBuiltin("ADD_MONTHS");
			names.AddBuiltin("BITAND");
			names.AddBuiltin("BITNOT");
			names.AddBuiltin("BITOR");
			names.AddBuiltin("BITXOR");
			names.AddBuiltin("BIT_COUNT");
			names.AddBuiltin("CLASSIFY");
			names.AddBuiltin("DAYOFMONTH");
			names.AddBuiltin("DAYOFWEEK");
			names.AddBuiltin("QUARTERDAY");
			names.AddBuiltin("DAYOFYEAR");
			names.AddBuiltin("ZEROIFNULL");
			names.AddBuiltin("HASHLOAD");
			names.AddBuiltin("LOAD_MLP");
			names.AddBuiltin("HASHLOAD_LP");
			names.AddBuiltin("INDEXLOC");
			names.AddBuiltin("FIRST");
			names.AddBuiltin("LAST");
			names.AddBuiltin("FIRSTIN");
			names.AddBuiltin("LASTIN");
			names.AddBuiltin("FIRSTNOTIN");
			names.AddBuiltin("LASTNOTIN");
			names.AddBuiltin("INTERSECTMBRS");
			names.AddBuiltin("PRODUCTNORM");
			names.AddBuiltin("UNIONMBRS");
			names.AddBuiltin("IRR");
			names.AddBuiltin("IRRX");
			names.AddBuiltin("IRR_OFFSET");
			names.AddBuiltin("IRRX_OFFSET");
			names.AddBuiltin("IRR_ADJ");
			names.AddBuiltin("IRRX_ADJ");
			names.AddBuiltin("PACKOCTETS");
			names.AddBuiltin("UNPACKBITS");
			names.AddBuiltin("UNPACKNIBBLES");
			names.AddBuiltin("UNPACKOCTETS");
			names.AddBuiltin("MAVG");
			names.AddBuiltin("MSUM");
			names.AddBuiltin("FIRST_VALUE");
			names.AddBuiltin("LAST_VALUE");
			names.AddBuiltin("LN");
			names.AddBuiltin("MOD");
			names.AddBuiltin("MW");
			names.AddBuiltin("MWX");
			names.AddBuiltin("MWX_OFFSET");
			names.AddBuiltin("MWX_ADJ");
			names.AddBuiltin("MVD");
			names.AddBuiltin("MVDX");
			names.AddBuiltin("MVDX_ADJ");
			names.AddBuiltin("MVDX_OFFSET");
			names.AddBuiltin("NVP");
			names.AddBuiltin("NVPX");
			names.AddBuiltin("NVPX_OFFSET");
			names.AddBuiltin("NVPX_ADJ");
			names.AddBuiltin("NPV");
			names.AddBuiltin("NPVX_OFFSET");
			names.AddBuiltin("NPVX_ADJ");
			names.AddBuiltin("SOUNDEX");
			names.AddBuiltin("VARNORM");
			names.AddBuiltin("TD_VOLATILE");
			names.AddBuiltin("TD_VOLUME");
			names.AddBuiltin("Q1");
			names.AddBuiltin("Q3");
			names.AddBuiltin("QV");
			names.AddBuiltin("NMSMAX");
			names.AddBuiltin("NMSMIN");
			names.AddBuiltin("NMS_MAX");
			names.AddBuiltin("NMS_MIN");
			names.AddBuiltin("RANDOM");
			names.AddBuiltin("RAND");
			names.AddBuiltin("GREATEST");
			names.AddBuiltin("LEAST");
			names.AddBuiltin("RANK");
			names.AddBuiltin("RANK2NUM");
			names.AddBuiltin("RELATIVERANK");
			names.AddBuiltin("RELATIVERANK2NUM");
			names.AddBuiltin("CONSTANT_VALUE");
			names.AddBuiltin("NDV");
			names.AddBuiltin("DISTINCT_COUNT");
			names.AddBuiltin("POSITION");
			names.AddBuiltin("RESCALE");
			names.AddBuiltin("ROUNDBTWN");
			names.AddBuiltin("SIGN");
			names.AddBuiltin("STANDARDIZE");
			names.AddBuiltin("BETACDF");
			names.AddBuiltin("BETAI");
			names.AddBuiltin("BINC");
			names.AddBuiltin("CHI");
			names.AddBuiltin("COT");
			names.AddBuiltin("FOURWAYAVGU");
			names.AddBuiltin("HPAVGU");
			names.AddBuiltin("WIENERLNCDF");
			names.AddBuiltin("CMOD_INT");
			names.AddBuiltin("CMOD_BIGINT");
			names.AddBuiltin("CMOD_FLOAT");
			names.AddBuiltin("CMOD_DEC");
			names.AddBuiltin("CMOD_CHAR");
			names.AddBuiltin("CMOD_VARCHAR");
			names.AddBuiltin("CMOD_DATE");
			names.AddBuiltin("CMOD_TIME");
			names.AddBuiltin("CMOD_TIMESTAMP");
			names.AddBuiltin("CMOD_TIMESTAMP_TZ");
			names.AddBuiltin("COVARIANCE");
			names.AddBuiltin("SPECIFICTYPE");
			names.AddBuiltin("CURRENT_PROFILE");
			names.AddBuiltin("CURRENT_USER");
			names.AddBuiltin("DBConsoleUtility");
			names.AddBuiltin("ERROR_SENSITIVE");
			names.AddBuiltin("H2COVMARTINI");
			names.AddBuiltin("HASHAMP_CKSUM");
			names.AddBuiltin("HASHBAKAMP");
			names.AddBuiltin("HASHBUCKET");
			names.AddBuiltin("HASHDATE");
			names.AddBuiltin("HASHTIME");
			names.AddBuiltin("HASHTIMESTAMP");
			names.AddBuiltin("HASHTIMESTAMP_TZ");
			names.AddBuiltin("HASHMY");
			names.AddBuiltin("HBCOVMARTINI");
			names.AddBuiltin("IRREGULARTD_CUSCORE");
			names.AddBuiltin("IRREGULARTD_KANDELMAX");
			names.AddBuiltin("IRREGULARTD_KANDELMIN");
			names.AddBuiltin("IRREGULARTD_KANDELMOD");
			names.AddBuiltin("IRREGULARTD_MEB");
			names.AddBuiltin("IRREGULARTD_MODIFIEDBARTLETT");
			names.AddBuiltin("IRREGULARTD_PARZENLAG");
			names.AddBuiltin("IRREGULARTD_PARZENWIN");
			names.AddBuiltin("IRREGULARTD_RECTANGULAR");
			names.AddBuiltin("IRREGULARTD_TUKEYHANNING");
			names.AddBuiltin("LONGEST_COMMON_SUBSTRING");
			names.AddBuiltin("MACOVMARTINI");
			names.AddBuiltin("MULTINOMIALLOGIT");
			names.AddBuiltin("OPCOVARIANCE");
			names.AddBuiltin("PARSEQUAL");
			names.AddBuiltin("PARSNOCLOSEEQUAL");
			names.AddBuiltin("PDATOP1");
		}

		/// <summary>
		/// A null or empty fieldName becomes "*". For example, fieldName "" and objectExpression
		/// "db.t" produce "SELECT * FROM db.t sample 0". SAMPLE 0 requests zero rows, so the
		/// statement yields the column layout without any data. Both arguments are concatenated
		/// unchanged.
		/// </summary>
		public override string GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
		{
			string accessName;
			if (String.IsNullOrEmpty(fieldName))
				accessName = "*";
			else
				accessName = fieldName;

			return
				"SELECT " + accessName + " FROM " + objectExpression + " sample 0";
		}





		/// <summary>
		/// Any result other than Unknown from the helper is returned directly; only an undecided
		/// result defers to the base check.
		/// </summary>
		public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
		{
			var loadMetadataResult = LoadMetadataHelpers.IsConnectedServerIsTeradata(metadataProvider);
			if (loadMetadataResult != SyntaxSupportsConectedServer.Unknown)
				return loadMetadataResult;

			return base.IsSupportConectedServer(metadataProvider);
		}

		/// <summary>
		/// Compares case-insensitively against four variable-size type names. "CLOB" or "Blob"
		/// gives false, while "integer" gives true. A null type matches none of the names and so
		/// gives true.
		/// </summary>
		public override bool IsFixedSizeType(string type)
		{
			return !((String.Compare(type, "clob", true) == 0) || (String.Compare(type, "bytes", true) == 0) ||
				   (String.Compare(type, "blob", true) == 0) || (String.Compare(type, "long", true) == 0));
		}

		/// <summary>
		/// Tells callers that the INNER keyword is optional when writing joins for this dialect.
		/// </summary>
		public override bool IsInnerKeywordInLinksMandatory()
		{
			return false;
		}

	}
}
