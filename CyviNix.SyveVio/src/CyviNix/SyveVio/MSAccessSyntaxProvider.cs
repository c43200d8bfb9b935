/*
 * Describes one SQL dialect to the query-building framework: it names the scanner and parser
 * types, answers feature questions (joins, CTEs, schemas, derived tables, LIMIT), and supplies
 * identifier quoting, comparison operators, aggregate and built-in function names and date/time
 * literal formats. Three settings, ServerVersion, LoadQueriesWithParameters and LoadLinkedTables,
 * are copied by Clone, and ServerVersion also picks the version number handed to the parser in
 * SetParserParams. The constructor registers an extender for subquery select expressions, and the
 * INTO check, GetQueryLimits and TransformQueryLimits read Into and Top from that extender.
 * GetQueryLimits reads row limits out of a parsed query, and TransformQueryLimits writes a count
 * back as a TOP clause on a copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;



namespace CyviNix.SyveVio
{
	
	[ToolboxBitmap(typeof(MSAccessSyntaxProvider), "Syntax.MSAccessSyntaxProvider.bmp"), ToolboxItem(true)]
	public class MSAccessSyntaxProvider : BaseSyntaxProvider
	{
		// the SQL pieces and the description this provider writes
		private static class strings
		{
			internal const string MSAccessSyntaxDesc = "MS Access";
			internal const string Count = "COUNT";
			internal const string Ucase = "UCASE";
			internal const string Equal = "=";
			internal const string NotEqual1 = "<>";
			internal const string Less = "<";
			internal const string Greater = ">";
			internal const string LessOrEqual = "<=";
			internal const string GreaterOrEqual = ">=";
			internal const string LeftSquareBracket = "[";
			internal const string RightSquareBracket = "]";
			internal const string Star = "*";
			internal const string Select = "SELECT ";
			internal const string From = " FROM ";
			internal const string WhereFalse = " WHERE 1=0";
		}

		/// <summary>
		/// Backing fields for the public settings; Clone copies all three, and serverVersion is
		/// only changed through SetServerVersion.
		/// </summary>
		private bool loadQueriesWithParameters;
		private MSAccessServerVersion serverVersion = MSAccessServerVersion.MSJET4;
		private bool loadLinkedTables = true;
		
		/// <summary>
		/// Resource ids resolved one by one with ResourceStrings.GetInternedString in
		/// GetBuiltinFunctionNames, which adds them after the base provider's names.
		/// </summary>
		private static readonly int[] builtinFunctionIds =
		{
			60019, 59099, 59168, 59706, 58992, 58580, 59347, 61151, 62887, 60684,
			57439, 62571, 63618, 57884, 59857, 58173, 61138, 61013, 58031, 61981,
			61397, 61711, 58338, 58399, 61254, 59561, 60489, 62782, 62798, 58023,
			60207, 60070, 62247, 62228, 61664, 59786, 62301, 61527, 62072, 60682,
			62005, 57848, 60448, 60188, 59300, 57538, 59629, 59402, 61876, 61852,
			63654, 58443, 62631, 62422, 59009, 57562, 62678, 61046, 61858, 60910,
			60194, 59600, 61391, 58207, 63384, 62048, 63277, 61151, 60578, 59498,
			62594, 58307, 60540, 58214, 58544, 62948, 63079, 62735, 58192, 62704,
			60160, 62179, 58954, 58251, 60503, 58661, 60099, 61527, 59911, 59497,
			58034, 61507, 58168, 60460, 57836, 59113, 59923, 61486, 60612, 59510,
			62574, 57895, 61553, 59080, 60855, 62435, 59705, 57950, 62422, 61384,
			62587, 61634, 57856, 58325, 62419, 59067, 59372, 61108, 60805, 61756
		};
		
		[DefaultValue(false)]
		
		public bool LoadQueriesWithParameters
		{
			get
			{
				return loadQueriesWithParameters;
			}
			
			set
			{
				loadQueriesWithParameters = value;
			}
		}
		
		[DefaultValue(true)]
		
		public bool LoadLinkedTables
		{
			get
			{
				return loadLinkedTables;
			}
			
			set
			{
				loadLinkedTables = value;
			}
		}
		
		[DefaultValue(MSAccessServerVersion.MSJET4)]
		
		public MSAccessServerVersion ServerVersion
		{
			get
			{
				return serverVersion;
			}
			
			// Goes through SetServerVersion so that every change also calls SendNotifications.
			set
			{
				SetServerVersion(value);
			}
		}
		
		[DefaultValue(false), Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
		
		public override bool DenyIntoClause
		{
			get
			{
				return base.DenyIntoClause;
			}
			
			set
			{
				base.DenyIntoClause = value;
			}
		}
		
		/// <summary>
		/// Registers AccessSubQuerySelectExpressionExtender for SQLSubQuerySelectExpression;
		/// IsUnionSubQueryWithInto, GetQueryLimits and TransformQueryLimits read Into and Top from
		/// that extender.
		/// </summary>
		public MSAccessSyntaxProvider() : base()
		{
			RegisterExtender(typeof(SQLSubQuerySelectExpression), typeof(AccessSubQuerySelectExpressionExtender));
		}
		
		/// <summary>
		/// Adds the provider to the given designer container, as the standard component pattern
		/// does; a null container would throw here.
		/// </summary>
		public MSAccessSyntaxProvider(System.ComponentModel.IContainer container) : this()
		{
			container.Add(this);
		}
		
		/// <summary>
		/// The base Clone makes the copy, then the three provider-specific settings are copied;
		/// setting ServerVersion on the copy goes through SetServerVersion, so the copy sends its
		/// own notifications.
		/// </summary>
		public override BaseSyntaxProvider Clone()
		{
			MSAccessSyntaxProvider functionReturnValue = (MSAccessSyntaxProvider)base.Clone();
			functionReturnValue.ServerVersion = ServerVersion;
			functionReturnValue.LoadQueriesWithParameters = LoadQueriesWithParameters;
			functionReturnValue.LoadLinkedTables = LoadLinkedTables;
			return functionReturnValue;
		}
		
		private void SetServerVersion(MSAccessServerVersion value)
		{
			serverVersion = value;
			SendNotifications();
		}
		
		protected override Type GetScannerClass()
		{
			return typeof(AccessScanner);
		}
		
		protected override Type GetParserClass()
		{
			return typeof(AccessParser);
		}
		
		public override string GetSyntaxProviderDescription()
		{
			return strings.MSAccessSyntaxDesc;
		}
		
		/// <summary>
		/// The base parameters are applied first, then the version number is set: MSJET3 gives 3
		/// and MSJET4 gives 4, and any other enum value leaves whatever the base set.
		/// </summary>
		protected override void SetParserParams(BaseParser parser)
		{
			base.SetParserParams(parser);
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
		
		protected override IdentCaseSensitivity GetIdentCaseSens()
		{
			return IdentCaseSensitivity.Insensitive;
		}
		
		/// <summary>
		/// Clears the list first, so afterwards COUNT is the only aggregate that accepts a star
		/// argument.
		/// </summary>
		public override void GetStarAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			names.AddIdentifier(strings.Count, false);
		}
		
		
		public override void Get1ParamAggregateNames(SQLQualifiedNameList names)
		{
			// COUNT plus four names looked up by resource id; the list is cleared first so earlier
			// contents never remain.
			names.Clear();
			
			names.AddIdentifier(strings.Count, false);
			names.AddIdentifier(ResourceStrings.GetInternedString("", 59920), false);
			names.AddIdentifier(ResourceStrings.GetInternedString("", 62000), false);
			names.AddIdentifier(ResourceStrings.GetInternedString("", 62312), false);
			names.AddIdentifier(ResourceStrings.GetInternedString("", 57466), false);
		}
		
		/// <summary>
		/// Leaves the list empty, so no prefixed one-argument aggregates are recognised.
		/// </summary>
		public override void GetPrefixed1ParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
		}
		
		public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
		{
			base.GetBuiltinFunctionNames(names);
			foreach (int id in builtinFunctionIds)
			{
				names.AddBuiltin(ResourceStrings.GetInternedString("", id));
			}
		}
		
		/// <summary>
		/// Clears the caller's list and fills it with exactly six operators; the dialect writes
		/// not-equal as &lt;&gt;.
		/// </summary>
		public override void GetComparisonOperators(IList<string> sl)
		{
			sl.Clear();
			sl.Add(strings.Equal);
			sl.Add(strings.NotEqual1);
			sl.Add(strings.Less);
			sl.Add(strings.Greater);
			sl.Add(strings.LessOrEqual);
			sl.Add(strings.GreaterOrEqual);
		}
		
		/// <summary>
		/// Identifiers are quoted with square brackets, e.g. a field named Order Date is written
		/// [Order Date].
		/// </summary>
		public override string GetQuoteBegin()
		{
			return strings.LeftSquareBracket;
		}
		
		public override string GetQuoteEnd()
		{
			return strings.RightSquareBracket;
		}
		
		public override bool IsUniversalExpressions()
		{
			return true;
		}
		
		public override bool IsForceBinaryANSIJoins()
		{
			return true;
		}
		
		public override bool IsSupportCrossJoin()
		{
			return false;
		}
		
		public override bool IsSupportFullANSIJoin()
		{
			return false;
		}
		
		public override bool IsSupportOrderByAlias()
		{
			return false;
		}
		
		/// <summary>
		/// The check written for this dialect decides first, and the base implementation is
		/// consulted only when that check returns Unknown.
		/// </summary>
		public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
		{
			SyntaxSupportsConectedServer result = LoadMetadataHelpers.IsConnectedServerIsMSAccess(metadataProvider);
			if (result == SyntaxSupportsConectedServer.Unknown)
			{
				result = base.IsSupportConectedServer(metadataProvider);
			}
			return result;
		}
		
		public override bool IsSupportDerivedTables()
		{
			// Depends on the enum's order: true for MSJET4 and any value ordered after it, false
			// for MSJET3.
			return (ServerVersion >= MSAccessServerVersion.MSJET4);
		}
		
		public override bool IsSupportCTE()
		{
			return false;
		}
		
		public override bool IsSupportLimitCount()
		{
			return true;
		}
		
		public override bool IsSupportSubQueryCTE()
		{
			return false;
		}
		
		public override bool IsSupportSchemas()
		{
			return false;
		}
		
		public override bool IsSupportDatabases()
		{
			return false;
		}
		
		public override bool IsAsKeywordInExpressionAliasMandatory()
		{
			return true;
		}
		
		/// <summary>
		/// A null query is never treated as having INTO; otherwise the base check runs first, then
		/// the first union subquery's extender is checked for an Into clause.
		/// </summary>
		public override bool IsQueryWithIntoClause(SQLSelectStatement query)
		{
			if (query == null)
			{
				return false;
			}
			if (base.IsQueryWithIntoClause(query))
			{
				return true;
			}
			return IsUnionSubQueryWithInto(query.FirstUnionSubQuery());
		}
		
		public bool IsUnionSubQueryWithInto(SQLSubQuerySelectExpression unionSubQuery)
		{
			if (unionSubQuery == null)
			{
				return false;
			}
			// A subquery whose extender is not the registered Access extender counts as having no
			// INTO.
			AccessSubQuerySelectExpressionExtender ext = unionSubQuery.Extender as AccessSubQuerySelectExpressionExtender;
			if (ext == null)
			{
				return false;
			}
			return ext.Into != null;
		}
		
		public override string GetUpperCaseFunctionName()
		{
			return strings.Ucase;
		}
		
		/// <summary>
		/// Links and data sources get the general property forms, a UnionSubQuery gets the form
		/// specific to this dialect, and everything else falls back to the base choice.
		/// </summary>
		public override Type GetEditPropsFormClass(object forObj)
		{
			if (forObj is Link)
			{
				return ControlFactory.GetLinkPropertiesFormType();
			}
			else if (forObj is DataSource)
			{
				return ControlFactory.GetDataSourcePropertiesFormType();
			}
			if (forObj is UnionSubQuery)
			{
				return ControlFactory.GetQueryPropertiesAccessFormType();
			}
			return base.GetEditPropsFormClass(forObj);
		}
		
		public override string GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
		{
			// Example: a null or empty fieldName with objectExpression [Orders] gives SELECT *
			// FROM [Orders] WHERE 1=0, which returns columns but no rows.
			string fieldToUse = string.IsNullOrEmpty(fieldName) ? strings.Star : fieldName;
			return strings.Select + fieldToUse + strings.From + objectExpression + strings.WhereFalse;
		}
		
		/// <summary>
		/// Bracketed names pass whatever they contain; unbracketed names pass only without an
		/// underscore, so [a_b] and ab pass but a_b does not.
		/// </summary>
		public override bool IsValidIdent(string identifier)
		{
			// In access, names with _ are only allowed if quoted.
			return identifier[0] == '[' || identifier.IndexOf('_') == -1;
		}
		
		/// <summary>
		/// The date is written between # signs in yyyy-MM-dd form with no time part.
		/// </summary>
		public override string GetDateString(DateTime date)
		{
			return "#" + date.ToString("yyyy-MM-dd") + "#";
		}
		
		/// <summary>
		/// Returns the text of a lone string literal, with outer parentheses removed first, so it
		/// can be reused as-is; any other expression gives null and the caller falls back to the
		/// base conversion.
		/// </summary>
		private string CaptureDateTimeString(SQLExpressionItem item)
		{
			if (item == null)
			{
				return null;
			}
			switch (Helpers.ExpressionRemoveBrackets(item))
			{
				case SQLExpressionConstant expressionConstant:
					if (expressionConstant.Count == 1 && expressionConstant[0] is AstTokenString strToken)
					{
						// Substring(1, Length - 2) drops the first and last characters, the quote
						// delimiters, before unquoting; a seven-character token '12:00' becomes
						// 12:00.
						return Helpers.SQLUnquoteString(strToken.Token.Substring(1, strToken.Token.Length - 2));
					}
					break;
			}
			return null;
		}
		
		public override string GetDate(SQLExpressionItem parsedExpression)
		{
			return CaptureDateTimeString(parsedExpression) ?? base.GetDate(parsedExpression);
		}
		
		public override string GetTimeString(DateTime time)
		{
			// HH is the 24-hour clock, so half past two in the afternoon becomes #14:30:00#.
			return "#" + time.ToString("HH:mm:ss") + "#";
		}
		
		public override string GetTime(SQLExpressionItem parsedExpression)
		{
			return CaptureDateTimeString(parsedExpression) ?? base.GetTime(parsedExpression);
		}
		
		public override string GetDateTimeString(DateTime dateTime)
		{
			// A value exactly at midnight is written as a date only; any other time of day adds
			// HH:mm:ss after a space.
			var addDateTime = dateTime.ToString(dateTime.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss");
			return string.Format("#{0}#", addDateTime);
		}
		
		public override string GetDateTime(SQLExpressionItem parsedExpression)
		{
			return CaptureDateTimeString(parsedExpression) ?? base.GetDateTime(parsedExpression);
		}

		/// <summary>
		/// Checks three sources in order: the query's own OFFSET/FETCH, then the OFFSET/FETCH of a
		/// query made of a single select, then that select's TOP. It returns true as soon as one of
		/// them is present, even when its Count is null and the output strings stay empty.
		/// </summary>
		public override bool GetQueryLimits(SQLSubSelectStatement query, out string limitOffset, out string limitCount)
		{
			limitOffset = "";
			limitCount = "";
			if (query != null)
			{
				var context = query.SQLContext;
				
				if (query.ResultOffset != null || query.FetchFirst != null)
				{
					if (query.ResultOffset != null && query.ResultOffset.Count != null)
					{
						limitOffset = query.ResultOffset.Count.GetSQL(context.SQLBuilderExpressionForServer);
					}
					
					if (query.FetchFirst != null && query.FetchFirst.Count != null)
					{
						limitCount = query.FetchFirst.Count.GetSQL(context.SQLBuilderExpressionForServer);
					}
					return true;
				}
				else if (query.Count == 1 && query[0] is SQLSubQuerySelectExpression)
				{
					// Reached only when the query has no OFFSET/FETCH of its own and holds exactly
					// one select expression.
					var sel = (SQLSubQuerySelectExpression)query[0];
					
					if (sel.ResultOffset != null || sel.FetchFirst != null)
					{
						if (sel.ResultOffset != null && sel.ResultOffset.Count != null)
						{
							limitOffset = sel.ResultOffset.Count.GetSQL(context.SQLBuilderExpressionForServer);
						}
						
						if (sel.FetchFirst != null && sel.FetchFirst.Count != null)
						{
							limitCount = sel.FetchFirst.Count.GetSQL(context.SQLBuilderExpressionForServer);
						}
						return true;
					}
					
					// Only a TOP of type SQLSubQueryTopRows supplies a count; another TOP type
					// still returns true with limitCount empty.
					var Extender = (AccessSubQuerySelectExpressionExtender)((SQLSubQuerySelectExpression)query[0]).Extender;
					var top = Extender.Top;
					if (top != null)
					{
						if (top is SQLSubQueryTopRows)
						{
							var topRows = (SQLSubQueryTopRows)top;
							if (topRows.Count != null)
							{
								limitCount = topRows.Count.GetSQL(context.SQLBuilderExpressionForServer);
							}
						}
						return true;
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// Works on a clone, so the caller's query is left unchanged; returns null for a null
		/// query. Only limitCount is written, as a TOP on the single select.
		/// </summary>
		public override SQLSubSelectStatement TransformQueryLimits(SQLSubSelectStatement query, string limitOffset, string limitCount)
		{
			SQLSubSelectStatement result = null;
			if (query != null)
			{
				SQLSubSelectStatement clonedQuery = query.Clone(query.SQLContext);
				SQLSubSelectStatement q = clonedQuery;
				
				q.RestoreColumnPrefixRecursive(true);
				// fix multiple statement selects and unions
				var context = q.SQLContext;
				// A union, a multi-statement query or a query whose first item is not a select is
				// passed through WrapQuery, and the later code works on whatever it returns.
				if (q.Count > 1 || !(q[0] is SQLSubQuerySelectExpression))
				{
					q = WrapQuery(q);
				}
				if (q.Count == 1 && q[0] is SQLSubQuerySelectExpression)
				{
					var Extender = (AccessSubQuerySelectExpressionExtender)((SQLSubQuerySelectExpression)q[0]).Extender;
					// Helpers.Free is called on the existing Top before any new one is assigned,
					// so a previous limit is not combined with the new one.
					Helpers.Free(ref Extender.Top);
					if (!string.IsNullOrEmpty(limitCount))
					{
						// A count that does not parse into an expression gets no new TOP.
						var @expr = context.ParseExpression(limitCount);
						if (@expr != null)
						{
							var newTop = new SQLSubQueryTopRows(context);
							newTop.Count = @expr;
							Extender.Top = newTop;
						}
					}
				}
				List<SQLWithClauseItem> savedWithClauseItems = new List<SQLWithClauseItem>();
				List<SQLFromSource> savedOwnedFromList = new List<SQLFromSource>();
				q.RestoreColumnPrefixRecursive(true);
				// Column prefixes are restored and the query tree is prepared and fixed up after
				// the edit; the two lists take items that PrepareAndFixupRecursive saves aside.
				q.PrepareAndFixupRecursive(savedWithClauseItems, savedOwnedFromList, true);
				result = q;
			}
			
			return result;
		}
		
		/// <summary>
		/// Wraps the given text in # signs without checking or reformatting it.
		/// </summary>
		public override string QuoteDateLiteral(string date)
		{
			return "#" + date + "#";
		}
	}
}
