/*
 * Adapts the shared SQL handling of its base class to two Sybase server variants, chosen through
 * the ServerVersion property. The constructor attaches a Sybase-specific extender to every select
 * expression, and the query-limit methods read and rewrite a TOP clause stored on that extender.
 * Several answers branch on the variant: CTE support, the extra union operators and which metadata
 * loader runs. Each metadata load tries the variant-specific helper first and falls back to the
 * base implementation when that helper returns false. DoDetectServerVersion sets the variant from
 * a connected server through the property, so a real change sends notifications like a manual one.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace CyviNix.SyveVio
{
    ///<summary>
    ///Syntax provider for Sybase ASE/ASA
    ///</summary>
    [ToolboxBitmap(typeof(SybaseSyntaxProvider), "Syntax.SybaseSyntaxProvider.bmp"), ToolboxItem(true)]
    public class SybaseSyntaxProvider : BaseSyntaxProvider
    {
        /// <summary>
        /// Backing field for ServerVersion, set to ASA by the constructor to match the DefaultValue
        /// attribute, so the designer treats ASA as the unchanged value and does not serialize it.
        /// </summary>
        private SybaseServerVersion fServerVersion;
        ///<summary>
        ///Server version of Sybase
        ///</summary>
        [DefaultValue(SybaseServerVersion.SybaseASA)]
        public SybaseServerVersion ServerVersion
        {
            // Returns the field directly, so reading the version has no side effects.
            get
            {
                return fServerVersion;
            }
            // Routed through SetServerVersion so assigning the current value does nothing and only
            // a real change notifies listeners.
            set
            {
                SetServerVersion(value);
            }
        }

        /// <summary>
        /// Registering the extender here means every SQLSubQuerySelectExpression handled by this
        /// provider carries a SybaseSubQuerySelectExpressionExtender, which GetQueryLimits and
        /// TransformQueryLimits cast Extender to when they read or replace the TOP part.
        /// </summary>
        public SybaseSyntaxProvider()
        {
            fServerVersion = SybaseServerVersion.SybaseASA;

            RegisterExtender(typeof(SQLSubQuerySelectExpression), typeof(SybaseSubQuerySelectExpressionExtender));
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the default version and the extender
        /// registration are in place before the component joins the container.
        /// </summary>
        public SybaseSyntaxProvider(IContainer container)
            : this()
        {
            // Required for Windows.Forms Class Composition Designer support
            container.Add(this);
        }

        /// <summary>
        /// Released in Dispose before the base class disposes.
        /// </summary>
        private SQLQualifiedName fDefaultDatabaseName;
        /// <summary>
        /// Disposes the default database name and sets the field to null, so a second Dispose call
        /// skips it and goes straight to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            while (fDefaultDatabaseName != null)
            {
                fDefaultDatabaseName.Dispose();
                fDefaultDatabaseName = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The base clone is cast to this type, so it must be created as a SybaseSyntaxProvider;
        /// the version is then copied into the field directly, bypassing SetServerVersion, so the
        /// new copy sends no change notification.
        /// </summary>
        public override BaseSyntaxProvider Clone()
        {
            SybaseSyntaxProvider res = (SybaseSyntaxProvider)base.Clone();
            
            res.fServerVersion = this.ServerVersion;

            return res;
        }

        /// <summary>
        /// Returns the scanner type rather than an instance; the same type is used for both server
        /// variants.
        /// </summary>
        protected override Type GetScannerClass()
        {
            return typeof(SybaseScanner);
        }

        /// <summary>
        /// Returns the parser type, like GetScannerClass, independent of ServerVersion.
        /// </summary>
        protected override Type GetParserClass()
        {
            return typeof(SybaseParser);
        }

        public override string GetSyntaxProviderDescription()
        {
            return ResourceStrings.Decode("Parses SQL using Sybase parser", 61385);
        }

        /// <summary>
        /// The equality check makes repeated assignments cheap: setting ASA while the field already
        /// holds ASA returns before SendNotifications, so listeners are called only on an actual
        /// switch between variants.
        /// </summary>
        private void SetServerVersion(SybaseServerVersion value)
        {
            if (fServerVersion == value)
                return;

            fServerVersion = value;

            SendNotifications();
        }

        /// <summary>
        /// Identifier case sensitivity is fixed as insensitive for both ASA and ASE.
        /// </summary>
        protected override IdentCaseSensitivity GetIdentCaseSens()
        {
            return IdentCaseSensitivity.Insensitive;
        }

        /// <summary>
        /// Clears the caller's list first, so on return it holds only the names added here,
        /// whatever it held before; each is added with the flag false.
        /// </summary>
        public override void GetStarAggregateNames(SQLQualifiedNameList names)
        {
            names.Clear();
            names.AddIdentifier(ResourceStrings.Decode("count", 61984), false);
            names.AddIdentifier(ResourceStrings.Decode("count_big", 59814), false);
        }

        /// <summary>
        /// Same pattern as GetStarAggregateNames: the caller's list is emptied and refilled, never
        /// appended to.
        /// </summary>
        public override void Get1ParamAggregateNames(SQLQualifiedNameList names)
        {
            names.Clear();
            names.AddIdentifier(ResourceStrings.Decode("grouping_id", 58600), false);
            names.AddIdentifier(ResourceStrings.Decode("grouping", 61398), false);
            names.AddIdentifier(ResourceStrings.Decode("stdev", 60171), false);
            names.AddIdentifier(ResourceStrings.Decode("stdevp", 60138), false);
            names.AddIdentifier(ResourceStrings.Decode("var", 60313), false);
            names.AddIdentifier(ResourceStrings.Decode("varp", 62076), false);
        }

        /// <summary>
        /// Replaces the caller's list; the two count names also appear in the star-aggregate list,
        /// so the same function can be recognized in both forms.
        /// </summary>
        public override void GetPrefixed1ParamAggregateNames(SQLQualifiedNameList names)
        {
            names.Clear();
            names.AddIdentifier(ResourceStrings.Decode("binary_checksum", 62021), false);
            names.AddIdentifier(ResourceStrings.Decode("count", 61984), false);
            names.AddIdentifier(ResourceStrings.Decode("count_big", 59814), false);
            names.AddIdentifier(ResourceStrings.Decode("sum", 58941), false);
            names.AddIdentifier(ResourceStrings.Decode("min", 62162), false);
            names.AddIdentifier(ResourceStrings.Decode("max", 61266), false);
        }

        /// <summary>
        /// Clears and refills the caller's list, so its contents depend only on this method and not
        /// on anything the base class would provide.
        /// </summary>
        public override void GetComparisonOperators(System.Collections.Generic.IList<string> sl)
        {
            sl.Clear();
            sl.Add(ResourceStrings.Decode("BETWEEN", 59121));
            sl.Add(ResourceStrings.Decode("LIKE", 61838));
            sl.Add(ResourceStrings.Decode("NOT LIKE", 61150));
            sl.Add(ResourceStrings.Decode("NOT BETWEEN", 59424));
            sl.Add(ResourceStrings.Decode("IS NULL", 60433));
            sl.Add(ResourceStrings.Decode("IN", 61306));
            sl.Add(ResourceStrings.Decode("", 57562));
            sl.Add(ResourceStrings.Decode("", 59661));
            sl.Add(ResourceStrings.Decode("", 63688));
        }

        /// <summary>
        /// Paired with GetQuoteEnd to produce the opening and closing identifier delimiters;
        /// neither depends on ServerVersion.
        /// </summary>
        public override string GetQuoteBegin()
        {
            return ResourceStrings.Decode("[", 63255);
        }

        public override string GetQuoteEnd()
        {
            return ResourceStrings.Decode("]", 61104);
        }

        public override bool IsSupportProcedures()
        {
            return true;
        }

        /// <summary>
        /// Starts from the base operator list, then adds two operators only for ASA; an ASE
        /// provider returns exactly the base list.
        /// </summary>
        public override void GetUnionOperatorList(IList sl)
        {
            base.GetUnionOperatorList(sl);

            if (ServerVersion == SybaseServerVersion.SybaseASA)
            {
                sl.Add(ResourceStrings.Decode("UNION JOIN", 63016));

                sl.Add(ResourceStrings.Decode("EXCEPT ALL", 59318));
            }
        }

        public override bool IsSupportSchemas()
        {
            return true;
        }
        
        /// <summary>
        /// Declares support for Transact-SQL style joins regardless of server variant.
        /// </summary>
        public override bool IsSupportTransactSQLJoins()
        {
            return true;
        }

        /// <summary>
        /// CTE support follows the variant: true for ASA, false for ASE.
        /// </summary>
        public override bool IsSupportCTE()
        {
            return (ServerVersion == SybaseServerVersion.SybaseASA);
        }

        public override bool IsSupportLimitCount()
        {
            return true;
        }

        /// <summary>
        /// Checks the object's runtime type in order: Link, DataSource, then UnionSubQuery, which
        /// gets the Sybase-specific query properties form; any other object, including null, falls
        /// through to the base class.
        /// </summary>
        public override Type GetEditPropsFormClass(object forObj)
        {
            if (forObj is Link)
                return ControlFactory.GetLinkPropertiesFormType();

            if (forObj is DataSource)
                return ControlFactory.GetDataSourcePropertiesFormType();

            if (forObj is UnionSubQuery)
                return ControlFactory.GetQueryPropertiesSybaseFormType();

            return base.GetEditPropsFormClass(forObj);
        }

        /// <summary>
        /// Unlike the aggregate methods, this does not clear the list: it keeps the base class's
        /// built-in names and appends the Sybase ones after them.
        /// </summary>
        public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
        {
            base.GetBuiltinFunctionNames(names);

            names.AddBuiltin(ResourceStrings.Decode("DB_ID", 63470));
            names.AddBuiltin(ResourceStrings.Decode("DB_NAME", 62375));
            names.AddBuiltin(ResourceStrings.Decode("INDEX_COL", 59217));
            names.AddBuiltin(ResourceStrings.Decode("INDEX_COLORDER", 62505));
            names.AddBuiltin(ResourceStrings.Decode("INDEX_DESCOL", 59179));
            names.AddBuiltin(ResourceStrings.Decode("OBJECT_ID", 58507));
            names.AddBuiltin(ResourceStrings.Decode("OBJECT_NAME", 58390));
            names.AddBuiltin(ResourceStrings.Decode("SUSER_ID", 63582));
            names.AddBuiltin(ResourceStrings.Decode("SUSER_NAME", 62424));
            names.AddBuiltin(ResourceStrings.Decode("DATALENGTH", 63508));
            names.AddBuiltin(ResourceStrings.Decode("COL_LENGTH", 61052));
            names.AddBuiltin(ResourceStrings.Decode("COL_NAME", 60637));
            names.AddBuiltin(ResourceStrings.Decode("LOWER", 57953));
            names.AddBuiltin(ResourceStrings.Decode("UPPER", 61577));
            names.AddBuiltin(ResourceStrings.Decode("RAND", 59328));
            names.AddBuiltin(ResourceStrings.Decode("DATEADD", 63680));
            names.AddBuiltin(ResourceStrings.Decode("DATEDIFF", 57928));
            names.AddBuiltin(ResourceStrings.Decode("DATENAME", 61730));
            names.AddBuiltin(ResourceStrings.Decode("DATEPART", 63002));
            names.AddBuiltin(ResourceStrings.Decode("DAY", 60527));
            names.AddBuiltin(ResourceStrings.Decode("GETDATE", 63523));
            names.AddBuiltin(ResourceStrings.Decode("MONTH", 62299));
            names.AddBuiltin(ResourceStrings.Decode("YEAR", 59328));
            names.AddBuiltin(ResourceStrings.Decode("SOUNDEX", 62012));
            names.AddBuiltin(ResourceStrings.Decode("DIFFERENCE", 62051));
            names.AddBuiltin(ResourceStrings.Decode("CONVERT", 59936));
            names.AddBuiltin(ResourceStrings.Decode("TRAN_ID", 63220));
            names.AddBuiltin(ResourceStrings.Decode("INSERT", 62680));
            names.AddBuiltin(ResourceStrings.Decode("DELETE", 57421));
            names.AddBuiltin(ResourceStrings.Decode("UPDATE", 59727));
            names.AddBuiltin(ResourceStrings.Decode("EXISTS", 59529));
            names.AddBuiltin(ResourceStrings.Decode("GRAPHICAL_PLAN", 61161));
            names.AddBuiltin(ResourceStrings.Decode("GROUPING", 59074));
            names.AddBuiltin(ResourceStrings.Decode("I_SCALE", 60357));
            names.AddBuiltin(ResourceStrings.Decode("PLAN", 60979));
            names.AddBuiltin(ResourceStrings.Decode("REVERSE", 63516));
            names.AddBuiltin(ResourceStrings.Decode("STATS_DATE", 62444));
            names.AddBuiltin(ResourceStrings.Decode("STDEV", 61541));
            names.AddBuiltin(ResourceStrings.Decode("STDEVP", 57673));
            names.AddBuiltin(ResourceStrings.Decode("STR", 57612));
            names.AddBuiltin(ResourceStrings.Decode("STUFF", 59882));
            names.AddBuiltin(ResourceStrings.Decode("SUBSTRING", 61179));
            names.AddBuiltin(ResourceStrings.Decode("SUM", 61633));
            names.AddBuiltin(ResourceStrings.Decode("SUSER_SID", 59979));
            names.AddBuiltin(ResourceStrings.Decode("SUSER_SNAME", 62779));
            names.AddBuiltin(ResourceStrings.Decode("TAN", 63124));
            names.AddBuiltin(ResourceStrings.Decode("TANH", 61295));
            names.AddBuiltin(ResourceStrings.Decode("TEXTPTR", 60300));
            names.AddBuiltin(ResourceStrings.Decode("TEXTVALID", 63678));
            names.AddBuiltin(ResourceStrings.Decode("STR_REPLACE", 61382));
            names.AddBuiltin(ResourceStrings.Decode("STRING", 60625));
            names.AddBuiltin(ResourceStrings.Decode("STRING_REPLACE", 62466));
            names.AddBuiltin(ResourceStrings.Decode("STRING_START", 57798));
            names.AddBuiltin(ResourceStrings.Decode("STRING_AGG", 63246));
            names.AddBuiltin(ResourceStrings.Decode("STRING_SPLIT", 57955));
            names.AddBuiltin(ResourceStrings.Decode("STR_PROPER", 59492));
            names.AddBuiltin(ResourceStrings.Decode("STR_SENTENCE", 57435));
            names.AddBuiltin(ResourceStrings.Decode("STRING_TO_ARRAY", 62538));
            names.AddBuiltin(ResourceStrings.Decode("STR_TOKEN", 61554));
            names.AddBuiltin(ResourceStrings.Decode("STR_WORD", 58524));
            names.AddBuiltin(ResourceStrings.Decode("STR_TRANSLATE", 57797));
            names.AddBuiltin(ResourceStrings.Decode("STR_STRIP", 58982));
            names.AddBuiltin(ResourceStrings.Decode("STR_REVERSE", 60437));
            names.AddBuiltin(ResourceStrings.Decode("STR_NTH", 59401));
            names.AddBuiltin(ResourceStrings.Decode("STR_LTRIM", 57471));
            names.AddBuiltin(ResourceStrings.Decode("STR_LEPAD", 61808));
            names.AddBuiltin(ResourceStrings.Decode("STR_MATCH", 57686));
            names.AddBuiltin(ResourceStrings.Decode("STR_RIGHT", 57381));
            names.AddBuiltin(ResourceStrings.Decode("STR_REPLICATE", 62698));
            names.AddBuiltin(ResourceStrings.Decode("STR_QUOTENAME", 60745));
            names.AddBuiltin(ResourceStrings.Decode("STR_IREPLACE", 57965));
            names.AddBuiltin(ResourceStrings.Decode("STR_LCPAD", 60742));
            names.AddBuiltin(ResourceStrings.Decode("STR_LEFT", 57482));
            names.AddBuiltin(ResourceStrings.Decode("STR_RIGHT", 59537));
            names.AddBuiltin(ResourceStrings.Decode("STR_RTRIM", 59388));
            names.AddBuiltin(ResourceStrings.Decode("STR_RPAD", 59556));
            names.AddBuiltin(ResourceStrings.Decode("STR_COUNT", 58148));
            names.AddBuiltin(ResourceStrings.Decode("STR_FIND", 60019));
            names.AddBuiltin(ResourceStrings.Decode("AVG", 59279));
            names.AddBuiltin(ResourceStrings.Decode("GROUP_ID", 60012));
            names.AddBuiltin(ResourceStrings.Decode("CHECKSUM_AGG", 59911));
            names.AddBuiltin(ResourceStrings.Decode("LTRIM", 62011));
            names.AddBuiltin(ResourceStrings.Decode("LCASE", 59036));
            names.AddBuiltin(ResourceStrings.Decode("VAR", 59534));
            names.AddBuiltin(ResourceStrings.Decode("VARP", 62700));
            names.AddBuiltin(ResourceStrings.Decode("BINARY_CHECKSUM", 58675));
            names.AddBuiltin(ResourceStrings.Decode("CHECKSUM", 58808));
            names.AddBuiltin(ResourceStrings.Decode("CHAR", 58317));
            names.AddBuiltin(ResourceStrings.Decode("COUNT", 62064));
            names.AddBuiltin(ResourceStrings.Decode("COUNT_BIG", 62887));
            names.AddBuiltin(ResourceStrings.Decode("CURRENT_CONNECTION", 63187));
            names.AddBuiltin(ResourceStrings.Decode("CURRENT_DATE", 62604));
            names.AddBuiltin(ResourceStrings.Decode("CURRENT_GMT_TIME", 62853));
            names.AddBuiltin(ResourceStrings.Decode("CURRENT_TIME", 58957));
            names.AddBuiltin(ResourceStrings.Decode("CURRENT_TIMESTAMP", 59238));
            names.AddBuiltin(ResourceStrings.Decode("CURRENT_USER", 59132));
            names.AddBuiltin(ResourceStrings.Decode("MIN", 60491));
            names.AddBuiltin(ResourceStrings.Decode("MAX", 58050));
            names.AddBuiltin(ResourceStrings.Decode("RTRIM", 61585));
            names.AddBuiltin(ResourceStrings.Decode("STDDEV", 60198));
            names.AddBuiltin(ResourceStrings.Decode("STDDEV_POP", 62428));
            names.AddBuiltin(ResourceStrings.Decode("STDDEV_SAMP", 62926));
            names.AddBuiltin(ResourceStrings.Decode("UCASE", 63450));
            names.AddBuiltin(ResourceStrings.Decode("TRIM", 62625));
            names.AddBuiltin(ResourceStrings.Decode("ABS", 59864));
            names.AddBuiltin(ResourceStrings.Decode("ACOS", 59264));
            names.AddBuiltin(ResourceStrings.Decode("ASIN", 63130));
            names.AddBuiltin(ResourceStrings.Decode("ATAN", 60780));
            names.AddBuiltin(ResourceStrings.Decode("ATN2", 63161));
            names.AddBuiltin(ResourceStrings.Decode("CEILING", 60326));
            names.AddBuiltin(ResourceStrings.Decode("CEIL", 61589));
            names.AddBuiltin(ResourceStrings.Decode("COS", 62444));
            names.AddBuiltin(ResourceStrings.Decode("COSH", 58933));
            names.AddBuiltin(ResourceStrings.Decode("DEGREES", 57673));
            names.AddBuiltin(ResourceStrings.Decode("FLOOR", 57612));
            names.AddBuiltin(ResourceStrings.Decode("EXP", 63197));
            names.AddBuiltin(ResourceStrings.Decode("LOG", 59882));
            names.AddBuiltin(ResourceStrings.Decode("LOG10", 62466));
            names.AddBuiltin(ResourceStrings.Decode("PI", 62426));
            names.AddBuiltin(ResourceStrings.Decode("POWER", 59746));
            names.AddBuiltin(ResourceStrings.Decode("RADIANS", 62578));
            names.AddBuiltin(ResourceStrings.Decode("SIGN", 59178));
            names.AddBuiltin(ResourceStrings.Decode("SIN", 61917));
            names.AddBuiltin(ResourceStrings.Decode("SINH", 60592));
            names.AddBuiltin(ResourceStrings.Decode("SQUARE", 62199));
            names.AddBuiltin(ResourceStrings.Decode("ROUND", 61613));
            names.AddBuiltin(ResourceStrings.Decode("SQRT", 59029));
            names.AddBuiltin(ResourceStrings.Decode("CAST", 57582));
            names.AddBuiltin(ResourceStrings.Decode("GROUPING_ID", 57648));
            names.AddBuiltin(ResourceStrings.Decode("NCHAR", 62271));
            names.AddBuiltin(ResourceStrings.Decode("NULLIF", 57398));
            names.AddBuiltin(ResourceStrings.Decode("NVARCHAR", 59179));
            names.AddBuiltin(ResourceStrings.Decode("ROWCOUNT", 62199));
            names.AddBuiltin(ResourceStrings.Decode("SPACE", 61677));
            names.AddBuiltin(ResourceStrings.Decode("SUSER", 58528));
            names.AddBuiltin(ResourceStrings.Decode("SYSTEM_USER", 61930));
            names.AddBuiltin(ResourceStrings.Decode("TRANSACTIONS", 58462));
            names.AddBuiltin(ResourceStrings.Decode("TRANSLATE", 59930));
            names.AddBuiltin(ResourceStrings.Decode("ADDSTR", 63530));
            names.AddBuiltin(ResourceStrings.Decode("LOCATE", 63168));
            names.AddBuiltin(ResourceStrings.Decode("CONCAT", 62661));
            names.AddBuiltin(ResourceStrings.Decode("FIND", 62910));
            names.AddBuiltin(ResourceStrings.Decode("ARRAY_CONTAINS", 62787));
            names.AddBuiltin(ResourceStrings.Decode("COALESCE", 59847));
            names.AddBuiltin(ResourceStrings.Decode("ARRAY_LIKE", 61624));
            names.AddBuiltin(ResourceStrings.Decode("DATALENGTH", 57970));
            names.AddBuiltin(ResourceStrings.Decode("ISNULL", 59459));
            names.AddBuiltin(ResourceStrings.Decode("", 61382));
            names.AddBuiltin(ResourceStrings.Decode("", 63149));
            names.AddBuiltin(ResourceStrings.Decode("", 60422));
            names.AddBuiltin(ResourceStrings.Decode("", 59412));
            names.AddBuiltin(ResourceStrings.Decode("", 62998));
            names.AddBuiltin(ResourceStrings.Decode("", 58160));
            names.AddBuiltin(ResourceStrings.Decode("", 63732));
            names.AddBuiltin(ResourceStrings.Decode("", 61451));
            names.AddBuiltin(ResourceStrings.Decode("", 59402));
            names.AddBuiltin(ResourceStrings.Decode("", 62291));
            names.AddBuiltin(ResourceStrings.Decode("", 60637));
            names.AddBuiltin(ResourceStrings.Decode("", 61503));
            names.AddBuiltin(ResourceStrings.Decode("", 58718));
            names.AddBuiltin(ResourceStrings.Decode("", 63038));
            names.AddBuiltin(ResourceStrings.Decode("", 59565));
            names.AddBuiltin(ResourceStrings.Decode("", 59738));
            names.AddBuiltin(ResourceStrings.Decode("", 58190));
            names.AddBuiltin(ResourceStrings.Decode("", 59632));
            names.AddBuiltin(ResourceStrings.Decode("", 62732));
            names.AddBuiltin(ResourceStrings.Decode("", 62537));
            names.AddBuiltin(ResourceStrings.Decode("", 62417));
            names.AddBuiltin(ResourceStrings.Decode("", 63453));
            names.AddBuiltin(ResourceStrings.Decode("", 62998));
            names.AddBuiltin(ResourceStrings.Decode("", 58160));
            names.AddBuiltin(ResourceStrings.Decode("", 63732));
            names.AddBuiltin(ResourceStrings.Decode("", 59983));
            names.AddBuiltin(ResourceStrings.Decode("", 60912));
            names.AddBuiltin(ResourceStrings.Decode("", 59101));
            names.AddBuiltin(ResourceStrings.Decode("", 57445));
            names.AddBuiltin(ResourceStrings.Decode("", 58793));
            names.AddBuiltin(ResourceStrings.Decode("", 59232));
            names.AddBuiltin(ResourceStrings.Decode("", 58594));
            names.AddBuiltin(ResourceStrings.Decode("", 62199));
            names.AddBuiltin(ResourceStrings.Decode("", 61742));
            names.AddBuiltin(ResourceStrings.Decode("", 61834));
            names.AddBuiltin(ResourceStrings.Decode("", 61093));
            names.AddBuiltin(ResourceStrings.Decode("", 62935));
            names.AddBuiltin(ResourceStrings.Decode("", 61913));
            names.AddBuiltin(ResourceStrings.Decode("", 63150));
            names.AddBuiltin(ResourceStrings.Decode("", 62085));
            names.AddBuiltin(ResourceStrings.Decode("", 60388));
            names.AddBuiltin(ResourceStrings.Decode("", 62591));
            names.AddBuiltin(ResourceStrings.Decode("", 57811));
            names.AddBuiltin(ResourceStrings.Decode("", 63420));
        }

        /// <summary>
        /// Shared pattern of the loaders below: the conditional picks the ASE helper when
        /// ServerVersion is ASE and the ASA helper otherwise, and the || short-circuits, so the
        /// base loader runs only when the chosen helper returns false. For example, an ASA provider
        /// whose helper returns false ends up calling base.LoadDatabases.
        /// </summary>
        public override bool LoadDatabases(MetadataList databases, MetadataLoadingOptions loadingOptions)
        {
            return (ServerVersion == SybaseServerVersion.SybaseASE ? LoadMetadataHelpers.LoadDatabasesSybaseASE(databases, loadingOptions, ServerProps) : LoadMetadataHelpers.LoadDatabasesSybaseASA(databases, loadingOptions, ServerProps)) || base.LoadDatabases(databases, loadingOptions);
        }

        /// <summary>
        /// Same pattern as LoadDatabases: the version-specific schema helper runs first, and the
        /// base loader runs only if it returns false.
        /// </summary>
        public override bool LoadSchemas(MetadataList schemas, MetadataLoadingOptions loadingOptions)
        {
            return (ServerVersion == SybaseServerVersion.SybaseASE ? LoadMetadataHelpers.LoadSchemasSybaseASE(schemas, loadingOptions, ServerProps) : LoadMetadataHelpers.LoadSchemasSybaseASA(schemas, loadingOptions, ServerProps)) || base.LoadSchemas(schemas, loadingOptions);
        }

        /// <summary>
        /// Same pattern for database objects, passing ServerProps through to the selected helper.
        /// </summary>
        public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
        {
            return (ServerVersion == SybaseServerVersion.SybaseASE ? LoadMetadataHelpers.LoadObjectsSybaseASE(objects, loadingOptions, ServerProps) : LoadMetadataHelpers.LoadObjectsSybaseASA(objects, loadingOptions, ServerProps)) || base.LoadObjects(objects, loadingOptions);
        }

        /// <summary>
        /// Same pattern for fields; the base loader is the fallback when the helper reports
        /// failure.
        /// </summary>
        public override bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
        {
            return (ServerVersion == SybaseServerVersion.SybaseASE ? LoadMetadataHelpers.LoadFieldsSybaseASE(fields, loadingOptions, ServerProps) : LoadMetadataHelpers.LoadFieldsSybaseASA(fields, loadingOptions, ServerProps)) || base.LoadFields(fields, loadingOptions);
        }

        /// <summary>
        /// Same pattern for foreign keys.
        /// </summary>
        public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
        {
            return (ServerVersion == SybaseServerVersion.SybaseASE ? LoadMetadataHelpers.LoadForeignKeysSybaseASE(foreignKeys, loadingOptions, ServerProps) : LoadMetadataHelpers.LoadForeignKeysSybaseASA(foreignKeys, loadingOptions, ServerProps)) || base.LoadForeignKeys(foreignKeys, loadingOptions);
        }

        /// <summary>
        /// Same pattern, with the object whose referencing names are wanted also passed to the
        /// helper and to the base fallback.
        /// </summary>
        public override bool GetReferencingObjectNames(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions)
        {
            return (ServerVersion == SybaseServerVersion.SybaseASE ? LoadMetadataHelpers.LoadReferencingObjectNamesSybaseASE(list, forObject, loadingOptions, ServerProps) : LoadMetadataHelpers.LoadReferencingObjectNamesSybaseASA(list, forObject, loadingOptions, ServerProps)) || base.GetReferencingObjectNames(list, forObject, loadingOptions);
        }


        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, turning it's
        /// into it''s; a null value is returned as null instead of throwing.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }





        /// <summary>
        /// A null or empty fieldName falls back to a fixed column name. The query is built by
        /// concatenating, in order, a select prefix, that column, a from part, the caller's object
        /// expression and a where condition; objectExpression is inserted as given, without
        /// quoting.
        /// </summary>
        public override string GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
        {
            string curField = string.IsNullOrEmpty(fieldName) ? ResourceStrings.Decode("SYSTEM_TABLE_NAME", 59121) : fieldName;
            return ResourceStrings.Decode("SELECT TOP 1 ", 61084) + curField + ResourceStrings.Decode(" FROM ", 59357) + objectExpression + ResourceStrings.Decode(" WHERE (1 = 2)", 58024);
        }

        /// <summary>
        /// The ASA check runs first. Only if it is not Yes does the ASE check replace the result,
        /// so an ASA match never consults ASE. Any result other than Unknown is returned as is, and
        /// only an Unknown from the ASE check defers to the base class. For example, if ASA answers
        /// No and ASE answers Unknown, the base class decides.
        /// </summary>
        public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
        {
            var res = LoadMetadataHelpers.IsConnectedServerIsSybaseASA(metadataProvider);
            if (res != SyntaxSupportsConectedServer.Yes)
                res = LoadMetadataHelpers.IsConnectedServerIsSybaseASE(metadataProvider);
            if (res != SyntaxSupportsConectedServer.Unknown)
                return res;

            return base.IsSupportConectedServer(metadataProvider);
        }

        /// <summary>
        /// Each comparison ignores case, so type names such as TEXT and text are treated alike; the
        /// listed names return false and every other type name is reported as fixed-size.
        /// </summary>
        public override bool IsFixedSizeType(string type)
        {
            if (string.Compare(type, ResourceStrings.Decode("binary", 61210), StringComparison.OrdinalIgnoreCase) == 0)
                return false;

            if (string.Compare(type, ResourceStrings.Decode("item_desc", 62414), StringComparison.OrdinalIgnoreCase) == 0)
                return false;

            if (string.Compare(type, ResourceStrings.Decode("nvarchar", 60001), StringComparison.OrdinalIgnoreCase) == 0)
                return false;

            if (string.Compare(type, ResourceStrings.Decode("text", 59783), StringComparison.OrdinalIgnoreCase) == 0)
                return false;

            if (string.Compare(type, ResourceStrings.Decode("ntext", 57678), StringComparison.OrdinalIgnoreCase) == 0)
                return false;

            if (string.Compare(type, ResourceStrings.Decode("varbinary", 62670), StringComparison.OrdinalIgnoreCase) == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Both outputs start empty and limitOffset is never set afterwards, so the offset is
        /// always reported as empty. The method returns true only for a query made of exactly one
        /// select expression whose extender holds a TOP part; null queries, unions and queries
        /// without TOP return false.
        /// </summary>
        public override bool GetQueryLimits(SQLSubSelectStatement query, out string limitOffset, out string limitCount)
        {
            limitOffset = "";
            limitCount = "";

            if (query != null)
            {
                // A query with more than one member, such as a union, is treated as having no
                // limits even if a member has a TOP clause.
                if ((query.Count == 1)
                    && (query[0] is SQLSubQuerySelectExpression))
                {
                    SQLSubQuerySelectExpression expr = (SQLSubQuerySelectExpression)query[0];

                    // The cast relies on the constructor's extender registration for
                    // SQLSubQuerySelectExpression.
                    SybaseSubQuerySelectExpressionExtender extender = (SybaseSubQuerySelectExpressionExtender)expr.Extender;

                    SQLSubQueryTopPart top = extender.Top;
                    if (top != null)
                    {
                        // For a row-count TOP the count expression is rendered as SQL for the
                        // server; a TOP without a count leaves limitCount empty, yet the method
                        // still returns true.
                        if (top is SQLSubQueryTopRows)
                        {
                            SQLSubQueryTopRows rows = (SQLSubQueryTopRows)top;
                            if (rows.Count != null)
                                limitCount = rows.Count.SimpleSQL(query.SQLContext.SQLBuilderExpressionForServer);
                        }
                        else if (top is SQLSubQueryFirstSkipClause)
                        {
                            limitCount = ResourceStrings.Decode("1", 57752);
                        }

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Works on a clone so the caller's query is left unchanged, and returns null for a null
        /// query. limitOffset is not used: only the row count is applied, as a TOP clause. The
        /// result is the clone, or a wrapper around it, after the fix-up pass.
        /// </summary>
        public override SQLSubSelectStatement TransformQueryLimits(SQLSubSelectStatement query, string limitOffset, string limitCount)
        {
            SQLSubSelectStatement res = null;

            if (query != null)
            {
                res = (SQLSubSelectStatement)query.Clone(query.SQLContext);

                // Column prefixes are restored before wrapping or editing, so references in the
                // copy stay qualified as before.
                res.RestoreColumnPrefixRecursive(true);

                BaseSQLContext sqlContext = res.SQLContext;

                // A union, or a first member that is not a plain select, is wrapped so that a
                // single select expression exists to carry the TOP clause.
                if (res.Count > 1 || !(res[0] is SQLSubQuerySelectExpression))
                    res = sqlContext.SyntaxProvider.WrapQuery(res);

                if ((res.Count == 1)
                    && (res[0] is SQLSubQuerySelectExpression))
                {
                    SQLSubQuerySelectExpression expr = (SQLSubQuerySelectExpression)res[0];

                    SybaseSubQuerySelectExpressionExtender extender = (SybaseSubQuerySelectExpressionExtender)expr.Extender;

                    // The old TOP part is always freed, so an empty limitCount, or one that fails
                    // to parse, leaves the query with no TOP at all instead of keeping the
                    // previous limit.
                    Helpers.Free(ref extender.Top);

                    if (!string.IsNullOrEmpty(limitCount))
                    {
                        // The count text is parsed as an expression in the clone's context; a null
                        // result skips creating the TOP part.
                        SQLExpressionItem helpExpr = sqlContext.ParseExpression(limitCount);
                        if (helpExpr != null)
                        {
                            SQLSubQueryTopRows top = new SQLSubQueryTopRows(sqlContext);
                            top.Count = helpExpr;

                            extender.Top = top;
                        }
                    }
                }

                // Fresh scratch lists for the recursive fix-up; the finally block empties them
                // whether or not PrepareAndFixupRecursive throws.
                ArrayList helperContexts = new ArrayList();
                ArrayList currentReferences = new ArrayList();

                try
                {
                    res.PrepareAndFixupRecursive(currentReferences, helperContexts);
                }
                finally
                {
                    helperContexts.Clear();
                    currentReferences.Clear();
                }
            }

            return res;
        }


        /// <summary>
        /// Runs the base detection first, then sets the variant through the property. Only a Yes
        /// from the ASA check selects ASA; a No and an Unknown both select ASE, so an unreachable
        /// or unrecognized server ends up as ASE.
        /// </summary>
        public override void DoDetectServerVersion(BaseMetadataProvider metadataProvider)
        {
            base.DoDetectServerVersion(metadataProvider);

            if (LoadMetadataHelpers.IsConnectedServerIsSybaseASA(metadataProvider) == SyntaxSupportsConectedServer.Yes)
                ServerVersion = SybaseServerVersion.SybaseASA;
            else
                ServerVersion = SybaseServerVersion.SybaseASE;
        }
    }
}
