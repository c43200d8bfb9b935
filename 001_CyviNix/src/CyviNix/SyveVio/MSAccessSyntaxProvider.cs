/*
 * Describes the Microsoft Access SQL dialect to the rest of the builder: which lexer and parser
 * classes to use, how identifiers are quoted and compared, which aggregate and built-in function
 * names are known, and which join, derived-table, schema and alias features are allowed. The
 * constructor registers AccessSubQuerySelectExpressionExtender for SQLSubQuerySelectExpression
 * nodes, so subquery SELECTs carry TOP and INTO parts. ServerVersion is the setting that changes
 * behaviour: it is passed to the parser as 3 or 4 and decides whether derived tables are
 * supported, and every change to it goes through SetServerVersion, which sends notifications.
 */
using System;
using System.Collections;

namespace CyviNix.SyveVio
{
	/// <include file='Include/SQLBuilder.xml' path='doc/class[@name="MSAccessSyntaxProvider"]/*'/>
	[System.ComponentModel.ToolboxItem(true)]
	[System.Drawing.ToolboxBitmap(typeof(MSAccessSyntaxProvider), "Syntax.MSAccessSyntaxProvider.bmp")]
	public class MSAccessSyntaxProvider : BaseSyntaxProvider
	{
		/// <summary>
		/// Defaults to MSJET4, matching the DefaultValue attribute on ServerVersion; keep the two
		/// equal so the designer treats the same value as the default.
		/// </summary>
		private MSAccessServerVersion serverVersion = MSAccessServerVersion.MSJET4;

		/// <include file='Include/SQLBuilder.xml' path='doc/member[@name="MSAccessSyntaxProvider.ServerVersion"]/*'/>
		[System.ComponentModel.DefaultValue(MSAccessServerVersion.MSJET4)]
		public MSAccessServerVersion ServerVersion
		{
			get
			{
				return serverVersion;
			}
			set
			{
				// Routed through SetServerVersion rather than assigning the field, so that
				// listeners are notified of the change.
				SetServerVersion(value);
			}
		}

		private bool denyIntoClause = false;

		/// <include file='Include/SQLBuilder.xml' path='doc/member[@name="MSAccessSyntaxProvider.DenyIntoClause"]/*'/>
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
		[System.ComponentModel.Browsable(true)]
		public override bool DenyIntoClause
		{
			get
			{
				return denyIntoClause;
			}
			set
			{
				// Plain assignment: unlike ServerVersion, changing this flag sends no
				// notifications.
				denyIntoClause = value;
			}
		}

		/// <include file='Include/SQLBuilder.xml' path='doc/member[@name="MSAccessSyntaxProvider.#ctor"]/*'/>
		public MSAccessSyntaxProvider()
			: base()
		{
			// Every instance, including those made with the container constructor through this(),
			// gets the extender, so subquery SELECT nodes built with this provider get TOP and
			// INTO support.
			RegisterExtender(typeof (SQLSubQuerySelectExpression), typeof(AccessSubQuerySelectExpressionExtender));
		}

		/// <include file='Include/SQLBuilder.xml' path='doc/member[@name="MSAccessSyntaxProvider.#ctor(System.ComponentModel.IContainer)"]/*'/>
		public MSAccessSyntaxProvider(System.ComponentModel.IContainer container)
			: this()
		{
			// Runs after this() has registered the extender; a null container throws
			// NullReferenceException here.
			container.Add(this);
		}

		/// <include file='Include/SQLBuilder.xml' path='doc/member[@name="MSAccessSyntaxProvider.Clone"]/*'/>
		public override BaseSyntaxProvider Clone()
		{
			// base.Clone must return an MSAccessSyntaxProvider, otherwise this cast throws
			// InvalidCastException.
			MSAccessSyntaxProvider provider = (MSAccessSyntaxProvider)base.Clone();
			// Copies the server version onto the clone's field directly, so no notifications are
			// sent for the copy.
			provider.serverVersion = ServerVersion;
			return provider;
		}

		private void SetServerVersion(MSAccessServerVersion value)
		{
			serverVersion = value;
			// Called after the field is updated, so listeners reading ServerVersion see the new
			// value.
			SendNotifications();
		}
        #region Parser & Scanner override methods

		/// <summary>
		/// Returns scanner class that defines SQL syntax of MSAccess server
		/// </summary>
		/// <returns>Scanner class that defines SQL syntax of MSAccess server</returns>
		protected override Type GetScannerClass()
		{
			return typeof(SqlLexer);
		}

		/// <summary>
		/// Returns parser class that defines SQL syntax of MSAccess server
		/// </summary>
		/// <returns>Parser class that defines SQL syntax of MSAccess server</returns>
		protected override Type GetParserClass()
		{
			return typeof(WayPointParser);
		}
        #endregion
        /// <include file='Include/SQLBuilder.xml' path='doc/member[@name="MSAccessSyntaxProvider.GetSyntaxProviderDescription"]/*'/>
        public override string GetSyntaxProviderDescription()
		{
			return "Microsoft Access";
		}

        /// <summary>Sets provider specific parser paramters.</summary>
		/// <param name="parser">Parser which instance should be prepared to use by this Syntax Provider.</param>
		protected override void SetParserParams(BaseParser parser)
		{
			base.SetParserParams(parser);
			// Only MSJET3 and MSJET4 are mapped, to 3 and 4; any other enum value leaves whatever
			// base.SetParserParams set.
			switch (ServerVersion)
			{
				case MSAccessServerVersion.MSJET3:
					parser.ServerVersion = 3;
					break;
				case MSAccessServerVersion.MSJET4:
					parser.ServerVersion = 4;
					break;
			}
		}

		
		/// <include file='Include/SQLBuilder.xml' path='doc/member[@name="MSAccessSyntaxProvider.GetIdentCaseSens"]/*'/>
		protected override IdentCaseSensitivity GetIdentCaseSens()
		{
			// Identifiers are compared without regard to case, so Customers and CUSTOMERS name the
			// same object.
			return IdentCaseSensitivity.Insensitive;
		}
        #region Aggregates support

        /// <include file='Include/SQLBuilder.xml' path='doc/member[@name="MSAccessSyntaxProvider.GetStarAggregateNames"]/*'/>
        public override void GetStarAggregateNames(SQLQualifiedNameList names)
		{
            names.Clear();
			// After Clear, COUNT is the only name allowed with a star argument, as in COUNT(*).
			names.AddIdentifier("COUNT", false);
		}

        /// <include file='Include/SQLBuilder.xml' path='doc/member[@name="MSAccessSyntaxProvider.Get1ParamAggregateNames"]/*'/>
        public override void Get1ParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier("COUNT", false);
			names.AddIdentifier("SUM", false);
			names.AddIdentifier("AVG", false);
			names.AddIdentifier("MIN", false);
			names.AddIdentifier("MAX", false);
		}
		
        /// <include file='Include/SQLBuilder.xml' path='doc/member[@name="MSAccessSyntaxProvider.GetPrefixed1ParamAggregateNames"]/*'/>
        public override void GetPrefixed1ParamAggregateNames(SQLQualifiedNameList names)
		{
			// Leaves the list empty, so no prefixed one-parameter aggregates are recognized.
			names.Clear();
		}
		#endregion

        /// <include file='Include/SQLBuilder.xml' path='doc/member[@name="MSAccessSyntaxProvider.GetBuiltinFunctionNames"]/*'/>
        public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
		{
			// Starts from the base list and appends the Access functions, so the names from
			// base.GetBuiltinFunctionNames stay known too.
			base.GetBuiltinFunctionNames(names);

			names.AddBuiltin("ASCII");
			names.AddBuiltin("CDATE");
			names.AddBuiltin("CHR");
			names.AddBuiltin("CSTR");
			names.AddBuiltin("CVAR");
			names.AddBuiltin("CVDATE");
			names.AddBuiltin("Date");
			names.AddBuiltin("DateAdd");
			names.AddBuiltin("DateDiff");
			names.AddBuiltin("DatePart");
			names.AddBuiltin("DateSerial");
			names.AddBuiltin("DateValue");
			names.AddBuiltin("Day");
			names.AddBuiltin("DDB");
			names.AddBuiltin("DFirst");
			names.AddBuiltin("Dir");
			names.AddBuiltin("DLast");
			names.AddBuiltin("DLookup");
			names.AddBuiltin("DMax");
			names.AddBuiltin("DMin");
			names.AddBuiltin("DSum");
			names.AddBuiltin("FV");
			names.AddBuiltin("Hour");
			names.AddBuiltin("IIf");
			names.AddBuiltin("InputBox");
			names.AddBuiltin("InStr");
			names.AddBuiltin("InStrRev");
			names.AddBuiltin("IPmt");
			names.AddBuiltin("IRR");
			names.AddBuiltin("IsArray");
			names.AddBuiltin("IsDate");
			names.AddBuiltin("IsEmpty");
			names.AddBuiltin("IsError");
			names.AddBuiltin("IsMissing");
			names.AddBuiltin("IsNull");
			names.AddBuiltin("IsNumeric");
			names.AddBuiltin("IsObject");
			names.AddBuiltin("LCase");
			names.AddBuiltin("LBound");
			names.AddBuiltin("Left");
			names.AddBuiltin("Len");
			names.AddBuiltin("LTrim");
			names.AddBuiltin("Mid");
			names.AddBuiltin("MIRR");
			names.AddBuiltin("Minute");
			names.AddBuiltin("MonthName");
			names.AddBuiltin("Month");
			names.AddBuiltin("MsgBox");
			names.AddBuiltin("NPer");
			names.AddBuiltin("NPV");
			names.AddBuiltin("Now");
			names.AddBuiltin("Oct");
			names.AddBuiltin("PMT");
			names.AddBuiltin("PPmt");
			names.AddBuiltin("PV");
			names.AddBuiltin("QBColor");
			names.AddBuiltin("RGB");
			names.AddBuiltin("Right");
			names.AddBuiltin("Round");
			names.AddBuiltin("RTrim");
			names.AddBuiltin("Second");
			names.AddBuiltin("SLN");
			names.AddBuiltin("Space");
			names.AddBuiltin("SYD");
			names.AddBuiltin("Time");
			names.AddBuiltin("Timer");
			names.AddBuiltin("TimeSerial");
			names.AddBuiltin("TimeValue");
			names.AddBuiltin("TypeName");
			names.AddBuiltin("UBound");
			names.AddBuiltin("UCase");
			names.AddBuiltin("Weekday");
			names.AddBuiltin("WeekdayName");
			names.AddBuiltin("Year");
			names.AddBuiltin("Abs");
			names.AddBuiltin("Asc");
			names.AddBuiltin("Atn");
			names.AddBuiltin("CBool");
			names.AddBuiltin("CByte");
			names.AddBuiltin("CCur");
			names.AddBuiltin("CDbl");
			names.AddBuiltin("CDec");
			names.AddBuiltin("Choose");
			names.AddBuiltin("CInt");
			names.AddBuiltin("CLng");
			names.AddBuiltin("Cos");
			names.AddBuiltin("CSng");
			names.AddBuiltin("CurDir");
			names.AddBuiltin("DAvg");
			names.AddBuiltin("DCount");
			names.AddBuiltin("DStDev");
			names.AddBuiltin("DVar");
			names.AddBuiltin("Exp");
			names.AddBuiltin("Fix");
			names.AddBuiltin("Format");
			names.AddBuiltin("FormatCurrency");
			names.AddBuiltin("FormatDateTime");
			names.AddBuiltin("FormatNumber");
			names.AddBuiltin("FormatPercent");
			names.AddBuiltin("Hex");
			names.AddBuiltin("Int");
			names.AddBuiltin("Log");
			names.AddBuiltin("Nz");
			names.AddBuiltin("Rate");
			names.AddBuiltin("Replace");
			names.AddBuiltin("Rnd");
			names.AddBuiltin("Sgn");
			names.AddBuiltin("Sin");
			names.AddBuiltin("Sqr");
			names.AddBuiltin("Str");
			names.AddBuiltin("StrComp");
			names.AddBuiltin("StrConv");
			names.AddBuiltin("Val");

			names.AddBuiltin("Day");
			names.AddBuiltin("Month");
			names.AddBuiltin("MonthName");
			names.AddBuiltin("Year");
			names.AddBuiltin("DateAdd");
			names.AddBuiltin("DateDiff");
			names.AddBuiltin("DatePart");
		}

		/// <seealso cref="BaseSyntaxProvider.GetComparisonOperators(IList)"/>
		public override void GetComparisonOperators(IList sl)
		{
			// Replaces any base entries with this fixed set; the strings are added as written,
			// surrounding spaces included.
			sl.Clear();
			sl.Add(" Like ");
			sl.Add(" NOT ");
			sl.Add(" Between ");
			sl.Add("AND");
			sl.Add(" IN ");
			sl.Add(" NOT IN ");
		}

		/// <seealso cref="BaseSyntaxProvider.GetQuoteBegin()"/>
		public override string GetQuoteBegin()
		{
			// Together with GetQuoteEnd, identifiers are wrapped in square brackets, so a name
			// such as Order Details is written as [Order Details].
			return "[";
		}

		/// <seealso cref="BaseSyntaxProvider.GetQuoteEnd()"/>
		public override string GetQuoteEnd()
		{
			return "]";
		}

        /// <include file='Include/SQLBuilder.xml' path='doc/member[@name="MSAccessSyntaxProvider.IsUniversalExpressions"]/*'/>
        public override bool IsUniversalExpressions()
        {
            return true;
        }

        /// <include file='Include/SQLBuilder.xml' path='doc/member[@name="MSAccessSyntaxProvider.IsForceBinaryANSIJoins"]/*'/>
        public override bool IsForceBinaryANSIJoins()
        {
            // Joins are built as binary ANSI joins, while the next overrides report cross joins,
            // full ANSI joins and ORDER BY by alias as unsupported.
            return true;
        }

        /// <include file='Include/SQLBuilder.xml' path='doc/member[@name="MSAccessSyntaxProvider.IsSupportCrossJoin"]/*'/>
        public override bool IsSupportCrossJoin()
        {
            return false;
        }

		/// <seealso cref="BaseSyntaxProvider.IsSupportFullANSIJoin()"/>
        public override bool IsSupportFullANSIJoin()
        {
            return false;
        }

		/// <seealso cref="BaseSyntaxProvider.IsSupportOrderByAlias()"/>
		public override bool IsSupportOrderByAlias()
		{
			return false;
		}

		/// <include file='Include/SQLBuilder.xml' path='doc/member[@name="MSAccessSyntaxProvider.IsSupportConectedServer"]/*'/>
		public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
		{
			// The Access-specific check runs first; only an Unknown answer falls back to the base
			// check, so a definite answer from it is returned as is.
			SyntaxSupportsConectedServer result = LoadMetadataHelpers.IsConnectedServerIsMSAccess(metadataProvider);
			if (result == SyntaxSupportsConectedServer.Unknown)
				result = base.IsSupportConectedServer(metadataProvider);
			return result;
		}

		/// <include file='Include/SQLBuilder.xml' path='doc/member[@name="MSAccessSyntaxProvider.IsSupportDerivedTables"]/*'/>
		public override bool IsSupportDerivedTables()
		{
			// Relies on the enum order: MSJET4 and any value ordered at or above it return true,
			// while MSJET3 returns false.
			return ServerVersion >= MSAccessServerVersion.MSJET4;
		}
		
		/// <include file='Include/SQLBuilder.xml' path='doc/member[@name="MSAccessSyntaxProvider.IsSupportSchemas"]/*'/>
		public override bool IsSupportSchemas()
		{
			return false;
		}
		
		/// <include file='Include/SQLBuilder.xml' path='doc/member[@name="MSAccessSyntaxProvider.IsSupportDatabases"]/*'/>
		public override bool IsSupportDatabases()
		{
			return false;
		}

		/// <include file='Include/SQLBuilder.xml' path='doc/member[@name="MSAccessSyntaxProvider.IsAsKeywordInExpressionAliasMandatory"]/*'/>
		public override bool IsAsKeywordInExpressionAliasMandatory()
		{
			// Returning true makes the AS keyword required before an expression alias, as in Price
			// * Qty AS Total.
			return true;
		}

		/// <include file='Include/SQLBuilder.xml' path='doc/member[@name="MSAccessSyntaxProvider.GetUpperCaseFunctionName"]/*'/>
		public override string GetUpperCaseFunctionName()
		{
			return "UCASE";
		}

        /// <summary>
        /// Returns form class witch edits properties of selected object.
        /// </summary>
        /// <param name="forObj">Selected object to edit.</param>
        /// <returns>Class type of properties editor form</returns>
        public override Type GetEditPropsFormClass(object forObj)
        {
            // The checks run in this order and the first match wins; objects of none of these
            // types go to the base implementation.
            if (forObj is Link)
                return ControlFactory.GetLinkPropertiesFormType();
            if (forObj is DataSource)
                return ControlFactory.GetDataSourcePropertiesFormType();
            if (forObj is UnionSubQuery)
                return ControlFactory.GetQueryPropertiesAccessFormType();

            return base.GetEditPropsFormClass(forObj);
        }

		/// <seealso cref="BaseSyntaxProvider.GetQueryToLoadFieldsForObject(string,string)"/>
		public override string GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
		{
			// A null or empty fieldName selects every column.
			string selectExpression = string.IsNullOrEmpty(fieldName) ? "*" : fieldName;
			// For fieldName null and objectExpression Customers this gives select top 1 * from
			// Customers where 1=0; the always false condition returns no rows, so only the
			// result's columns carry information. objectExpression is inserted unchanged, so it
			// must already be quoted where needed.
			string query = "select top 1 " + selectExpression + " from " + objectExpression + " where 1=0";
			return query;
		}

		/// <seealso cref="BaseSyntaxProvider.LoadMetadataObjects(BaseSQLContext,MetadataContainer,MetadataFilter,SQLQualifiedName)"/>
		public override void LoadMetadataObjects(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			// Only delegates to the base loader; Access adds nothing of its own here.
			base.LoadMetadataObjects(sqlContext, metadataContainer, metadataFilter, database);
		}
		
		/// <seealso cref="MSAccessSyntaxProvider.LoadMetadataRelations(BaseSQLContext,MetadataContainer,MetadataFilter,SQLQualifiedName)"/>
		public override void LoadMetadataRelations(BaseSQLContext sqlContext, MetadataContainer metadataContainer, MetadataFilter metadataFilter, SQLQualifiedName database)
		{
			// Likewise passes straight to the base implementation for relations.
			base.LoadMetadataRelations(sqlContext, metadataContainer, metadataFilter, database);
		}
	}
}
