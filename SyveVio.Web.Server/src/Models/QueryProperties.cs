/*
 * Holds a flat set of nullable SELECT options for one union subquery and moves them between these
 * fields and the subquery's parse tree. Load reads the select mode, plus the extender that the
 * detected syntax provider attached, into the fields. Save writes the fields back, creating,
 * replacing or disposing TOP, LIMIT, OFFSET, INTO, lock and group-by nodes as needed. Both methods
 * resolve an AutoSyntaxProvider to its detected provider and then branch on the exact provider
 * type. Each dialect routine reads or writes only the fields that dialect uses, and every other
 * field keeps its value.
 */
using System;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio.Web.Server.Models
{
	public partial class QueryProperties
	{
		/// <summary>
		/// Leaves every field at its default: the nullable fields and strings are null, and
		/// SelectAll holds the enum's zero value.
		/// </summary>
		public QueryProperties()
		{
		}

		/// <summary>
		/// Set by Load through ParseSelectMode. Save treats null the same as Default, which removes
		/// any select mode from the tree.
		/// </summary>
		public SelectProperyEnum? Select;
		public bool? FetchFirst;
		public bool? FetchFirstPercent;
		public bool? FetchFirstWithTies;
		/// <summary>
		/// SQL text of the TOP or FIRST count as rendered by GetSQL, which Save parses back with
		/// ParseExpression. For MSSQLCE, the outer parentheses are stripped on load and added back
		/// on save.
		/// </summary>
		public string FetchFirstText;
		public bool? FetchLimit;
		/// <summary>
		/// Decimal text of the LIMIT count. Save reads it with int.Parse, and a parse failure is
		/// caught, so the count is simply not assigned.
		/// </summary>
		public string FetchLimitText;
		public bool? FetchOffset;
		public string FetchOffsetText;
		public bool? FetchSkip;
		public string FetchSkipText;
		public bool? SQLCacheOption;
		public SQLCacheEnum? SQLCache;
		public bool? GroupByAll;
		/// <summary>
		/// Group-by modifier code: 0 for none, 1 for rollup, 2 for cube. It is read by the MSSQL
		/// and Teradata loaders, and SaveMSSQL maps any other value to none.
		/// </summary>
		public int? GroupByWith;
		public bool? GroupByWithRollup;
		public bool? Into;
		public string IntoText;
		public bool? HighPriority;
		/// <summary>
		/// Read by SaveMySQL only when Lock is true.
		/// </summary>
		public LockEnum? LockFor;
		public bool? Lock;
		/// <summary>
		/// Chooses the Sybase TOP form: All means no TOP, Top means a rows count, First means a
		/// FIRST/SKIP clause. It is not nullable, so a fresh instance holds the enum's zero value.
		/// </summary>
		public SelectAllEnum SelectAll;
		public bool? SQLBigResult;
		public bool? SQLBufferResult;
		public bool? SQLCalcFoundRows;
		public bool? SQLSmallResult;
		public bool? StartingAt;
		public string StartingAtText;
		public bool? StraightJoin;
		public string Table;
		public bool? Temporary;
		/// <summary>
		/// Copied from the resolved provider at the end of every Load that returns true.
		/// </summary>
		public bool? DenyIntoClause;

		/// <summary>
		/// Returns false without touching any field when an argument, the context's provider, or an
		/// auto provider's detected provider is null. Otherwise it sets Select, the matched
		/// dialect's fields and DenyIntoClause, then returns true. Provider types with no branch,
		/// and Oracle, get only Select and DenyIntoClause.
		/// </summary>
		public bool Load(UnionSubQuery usq, BaseSQLContext SQLContext)
		{

			if (usq == null || SQLContext == null || SQLContext.SyntaxProvider == null)
			{
				return false;
			}

			BaseSyntaxProvider syntaxProvider = SQLContext.SyntaxProvider;
			// An auto provider is swapped for the provider it detected, because the exact-type
			// checks below never match AutoSyntaxProvider itself.
			if (syntaxProvider is AutoSyntaxProvider)
			{
				syntaxProvider = ((AutoSyntaxProvider)SQLContext.SyntaxProvider).DetectedSyntaxProvider;
			}
			if (syntaxProvider == null)
			{
				return false;
			}
			SQLSubQuerySelectExpression qast = usq.QueryAST;
			Select = ParseSelectMode(qast.SelectMode);

			// Types are compared exactly rather than with 'is', so a class derived from one of
			// these providers matches no branch. It also means the MSSQLCE and MSSQL checks cannot
			// shadow each other, whatever order they are in.
			if (typeof(MSAccessSyntaxProvider) == syntaxProvider.GetType())
			{
				LoadMSAccess(qast, SQLContext);
			}
			else if (typeof(DB2SyntaxProvider) == syntaxProvider.GetType())
			{
				LoadDB2(qast, SQLContext);
			}
			else if (typeof(FirebirdSyntaxProvider) == syntaxProvider.GetType())
			{
				LoadFirebird(qast);
			}
			else if (typeof(MSSQLCESyntaxProvider) == syntaxProvider.GetType())
			{
				LoadMSSQLCE(qast, SQLContext);
			}
			else if (typeof(MSSQLSyntaxProvider) == syntaxProvider.GetType())
			{
				LoadMSSQL(usq, qast, SQLContext);
			}
			else if (typeof(MySQLSyntaxProvider) == syntaxProvider.GetType())
			{
				LoadMySQL(usq, qast);
			}
			else if (typeof(OracleSyntaxProvider) == syntaxProvider.GetType())
			{
				//load nothing
			}
			else if (typeof(PostgreSQLSyntaxProvider) == syntaxProvider.GetType())
			{
				LoadPostgreSQL(usq, qast, SQLContext);

			}
			else if (typeof(SQLiteSyntaxProvider) == syntaxProvider.GetType())
			{
				LoadSQLite(usq);
			}
			else if (typeof(SybaseSyntaxProvider) == syntaxProvider.GetType())
			{
				LoadSybase(qast, SQLContext);
			}
			else if (typeof(VistaDBSyntaxProvider) == syntaxProvider.GetType())
			{
				LoadVistaDB(qast, SQLContext);
			}
			else if (typeof(TeradataSyntaxProvider) == syntaxProvider.GetType())
			{
				LoadTeradata(usq, qast, SQLContext);
			}
			// Read from the resolved provider. The dialect routines, by contrast, check
			// SQLContext.SyntaxProvider directly.
			DenyIntoClause = syntaxProvider.DenyIntoClause;

			return true;
		}

		/// <summary>
		/// Each boolean is one bit of the extender's Options mask, tested with a bitwise AND.
		/// </summary>
		void LoadMySQL(UnionSubQuery usq, SQLSubQuerySelectExpression q)
		{
			MySQLSubQuerySelectExpressionExtender extender = (MySQLSubQuerySelectExpressionExtender)q.Extender;
			HighPriority = (extender.Options & MySQLSubQuerySelectOption.HighPriority) != 0;
			SQLBigResult = (extender.Options & MySQLSubQuerySelectOption.SQLBigResult) != 0;
			SQLBufferResult = (extender.Options & MySQLSubQuerySelectOption.SQLBufferResult) != 0;
			StraightJoin = (extender.Options & MySQLSubQuerySelectOption.StraightJoin) != 0;
			SQLSmallResult = (extender.Options & MySQLSubQuerySelectOption.SQLSmallResult) != 0;
			SQLCalcFoundRows = (extender.Options & MySQLSubQuerySelectOption.SQLCalcFoundRows) != 0;
			// SQLCacheOption is true when either cache bit is set, and SQLCache then says which
			// one. Example: Options holding only SQLNoCache gives SQLCacheOption true and SQLCache
			// NoCache. When neither bit is set, SQLCache still reads NoCache.
			SQLCacheOption = (extender.Options & (MySQLSubQuerySelectOption.SQLCache | MySQLSubQuerySelectOption.SQLNoCache)) != 0;
			SQLCache = (extender.Options & MySQLSubQuerySelectOption.SQLCache) != 0 ? SQLCacheEnum.Cache : SQLCacheEnum.NoCache;

			// The cast requires the group-by node to carry a MySQLGroupByListExtender, otherwise
			// it throws InvalidCastException.
			GroupByWithRollup = ((MySQLGroupByListExtender)usq.QueryColumnList.GroupByAST.Extender).WithRollup;

			FetchLimit = extender.Limit != null;
			FetchLimitText = extender.Limit != null ? extender.Limit.Limit.ToString() : "";
			// The offset fields are filled only when the limit object is an SQLOffsetLimit; for
			// any other limit the offset text is empty.
			FetchOffset = extender.Limit is SQLOffsetLimit;
			FetchOffsetText = extender.Limit is SQLOffsetLimit ? ((SQLOffsetLimit)extender.Limit).Offset.ToString() : "";

			Lock = extender.Lock != MySQLSubQueryLockMode.None;
			// LockFor falls back to ForUpdate for every mode except LockInShare, None included, so
			// read Lock before LockFor.
			LockFor = extender.Lock == MySQLSubQueryLockMode.LockInShare ? LockEnum.InShareMode : LockEnum.ForUpdate;
		}

		void LoadSQLite(UnionSubQuery usq)
		{
			// LIMIT and OFFSET are read from the root query's statement extender, not from this
			// subquery's expression, and that extender is cast to the PostgreSQL statement type.
			PostgreSQLSubSelectStatementExtender extender = (PostgreSQLSubSelectStatementExtender)usq.RootQuery.SubQueryAST.Extender;
			FetchLimit = extender.Limit != null;
			FetchLimitText = extender.Limit != null ? extender.Limit.Limit.ToString() : "";
			FetchOffset = extender.Limit is SQLOffsetLimit;
			FetchOffsetText = extender.Limit is SQLOffsetLimit ? ((SQLOffsetLimit)extender.Limit).Offset.ToString() : "";
		}

		/// <summary>
		/// Only TOP is read. FetchFirstText keeps its old value when there is no TOP.
		/// </summary>
		void LoadVistaDB(SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
		{
			MSSQLSubQuerySelectExpressionExtender extender = (MSSQLSubQuerySelectExpressionExtender)q.Extender;
			FetchFirst = extender.Top != null;
			if (extender.Top != null)
			{
				// The cast requires a present Top to be an SQLSubQueryTopRows; any other type
				// throws here.
				FetchFirstText = ((SQLSubQueryTopRows)extender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
			}
		}

		/// <summary>
		/// A FIRST/SKIP clause gives First. A TOP rows part gives Top, together with its count and
		/// optional START AT text. Any other Top, or no Top at all, gives All.
		/// </summary>
		void LoadSybase(SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
		{
			SybaseSubQuerySelectExpressionExtender extender = (SybaseSubQuerySelectExpressionExtender)q.Extender;
			if (extender.Top != null)
			{
				if (extender.Top is SQLSubQueryFirstSkipClause)
				{
					SelectAll = SelectAllEnum.First;
				}
				else if (extender.Top is SQLSubQueryTopRows)
				{
					SelectAll = SelectAllEnum.Top;
					FetchFirstText = ((SQLSubQueryTopRows)extender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
					StartingAt = ((SQLSubQueryTopRows)extender.Top).Start != null;
					if ((StartingAt ?? false) && ((SQLSubQueryTopRows)extender.Top).Start != null)
					{
						StartingAtText = ((SQLSubQueryTopRows)extender.Top).Start.GetSQL(SQLContext.SQLBuilderExpression);
					}
				}
				else
				{
					SelectAll = SelectAllEnum.All;
				}
			}
			else
			{
				SelectAll = SelectAllEnum.All;
			}
		}

		/// <summary>
		/// LIMIT and OFFSET are separate objects on the root statement extender, while INTO sits on
		/// this subquery's expression extender. The texts are written only when their object
		/// exists, so a false flag leaves any earlier text in place.
		/// </summary>
		void LoadPostgreSQL(UnionSubQuery usq, SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
		{
			PostgreSQLSubQuerySelectExpressionExtender extender = (PostgreSQLSubQuerySelectExpressionExtender)q.Extender;
			SubQuery subquery = usq.RootQuery;
			SQLSubSelectStatement select = subquery.SubQueryAST;
			PostgreSQLSubSelectStatementExtender rootExtender = (PostgreSQLSubSelectStatementExtender)select.Extender;

			if (rootExtender.Limit != null)
			{
				FetchLimit = true;
				FetchLimitText = rootExtender.Limit.Limit.ToString();
			}
			else
			{
				FetchLimit = false;
			}

			if (rootExtender.Offset != null)
			{
				FetchOffset = true;
				FetchOffsetText = rootExtender.Offset.Offset.ToString();
			}
			else
			{
				FetchOffset = false;
			}
			// When the provider denies INTO, Into, Temporary and Table are left untouched.
			if (!SQLContext.SyntaxProvider.DenyIntoClause)
			{
				if (extender.IntoClause != null)
				{
					Into = true;
					Temporary = extender.IntoClause.Temporary;
					Table = extender.IntoClause.TableName != null ? extender.IntoClause.TableName.GetSQL(SQLContext.SQLBuilderExpression) : "";
				}
				else
				{
					Into = false;
					Temporary = false;
					Table = "";
				}
			}
		}

		/// <summary>
		/// Reads TOP (row count or percent, with or without ties), the INTO target, and GROUP BY
		/// ALL with its ROLLUP or CUBE modifier.
		/// </summary>
		void LoadMSSQL(UnionSubQuery usq, SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
		{
			MSSQLSubQuerySelectExpressionExtender extender = (MSSQLSubQuerySelectExpressionExtender)q.Extender;

			FetchFirst = extender.Top != null;

			if (extender.Top != null)
			{
				// Percent is tested first, and any Top that is not a percent part is cast to
				// SQLSubQueryTopRows.
				FetchFirstPercent = extender.Top is SQLSubQueryTopPercent;
				if (FetchFirstPercent ?? false)
				{
					FetchFirstText = ((SQLSubQueryTopPercent)extender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
				}
				else
				{
					FetchFirstText = ((SQLSubQueryTopRows)extender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
				}
				// WITH TIES is stored as a clause object, so a non-null value means it is present.
				FetchFirstWithTies = extender.Top.WithTies != null;
			}
			else
			{
				FetchFirstPercent = false;
				FetchFirstText = "";
				FetchFirstWithTies = false;
			}

			if (!SQLContext.SyntaxProvider.DenyIntoClause)
			{
				// IntoText is refreshed only when a target exists; with no target it keeps its
				// older text.
				Into = extender.Into != null;
				if (extender.Into != null)
				{
					IntoText = extender.Into.GetSQL(SQLContext.SQLBuilderExpression);
				}
			}
			else
			{
				Into = false;
			}

			MSSQLGroupByListExtender groupByExtender = (MSSQLGroupByListExtender)usq.QueryColumnList.GroupByAST.Extender;
			GroupByAll = groupByExtender.All;
			// Example: GROUP BY a WITH CUBE gives MSSQLGroupByWith.Cube, which is stored as 2.
			switch (groupByExtender.GroupWith)
			{
				case MSSQLGroupByWith.Rollup:
					GroupByWith = 1;
					break;
				case MSSQLGroupByWith.Cube:
					GroupByWith = 2;
					break;
				default:
					GroupByWith = 0;
					break;
			}
		}

		/// <summary>
		/// TOP is handled exactly as in LoadMSSQL. The group-by kind comes from the node's
		/// GroupByType rather than from an extender, and INTO is not read.
		/// </summary>
		void LoadTeradata(UnionSubQuery usq, SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
		{
			TeradataSubQuerySelectExpressionExtender extender = (TeradataSubQuerySelectExpressionExtender)q.Extender;

			FetchFirst = extender.Top != null;

			if (extender.Top != null)
			{
				FetchFirstPercent = extender.Top is SQLSubQueryTopPercent;
				if (FetchFirstPercent ?? false)
				{
					FetchFirstText = ((SQLSubQueryTopPercent)extender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
				}
				else
				{
					FetchFirstText = ((SQLSubQueryTopRows)extender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
				}
				FetchFirstWithTies = extender.Top.WithTies != null;
			}
			else
			{
				FetchFirstPercent = false;
				FetchFirstText = "";
				FetchFirstWithTies = false;
			}

			SQLGroupByType groupByExtender = usq.QueryColumnList.GroupByAST.GroupByType;
			switch (groupByExtender)
			{
				case SQLGroupByType.Rollup:
					GroupByWith = 1;
					break;
				case SQLGroupByType.Cube:
					GroupByWith = 2;
					break;
				default:
					GroupByWith = 0;
					break;
			}
		}

		void LoadMSSQLCE(SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
		{
			MSSQLSubQuerySelectExpressionExtender extender = (MSSQLSubQuerySelectExpressionExtender)q.Extender;

			FetchFirst = extender.Top != null;

			if (extender.Top != null)
			{
				FetchFirstText = ((SQLSubQueryTopRows)extender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
				// Strips one pair of enclosing parentheses, so "(10)" becomes "10". SaveMSSQLCE
				// wraps the text in parentheses again before parsing it.
				if (FetchFirstText.StartsWith("(") && FetchFirstText.EndsWith(")"))
				{
					FetchFirstText = FetchFirstText.Substring(1, FetchFirstText.Length - 2);
				}
			}
		}

		/// <summary>
		/// Reads FIRST and optional SKIP. The text is rendered through q.SQLContext, because this
		/// routine receives no context argument.
		/// </summary>
		void LoadFirebird(SQLSubQuerySelectExpression q)
		{
			FirebirdSQLSubQuerySelectExpressionExtender extender = (FirebirdSQLSubQuerySelectExpressionExtender)q.Extender;
			if (extender.First != null)
			{
				FetchFirst = true;
				FetchFirstText = extender.First.Count.GetSQL(q.SQLContext.SQLBuilderExpression);
				FetchSkip = extender.First.Skip != null;
				if (extender.First.Skip != null)
				{
					FetchSkipText = extender.First.Skip.GetSQL(q.SQLContext.SQLBuilderExpression);
				}
			}
			else
			{
				FetchFirst = false;
			}
		}

		/// <summary>
		/// FETCH FIRST is a property of the select expression itself, not of an extender.
		/// </summary>
		void LoadDB2(SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
		{
			if (q.FetchFirst != null)
			{
				FetchFirst = true;
				FetchFirstText = q.FetchFirst.Count.GetSQL(SQLContext.SQLBuilderExpression);
			}
			else
			{
				FetchFirst = false;
			}
		}

		/// <summary>
		/// TOP is read as in LoadMSSQL except that ties are never read. FetchFirstWithTies is
		/// cleared only when there is no TOP.
		/// </summary>
		void LoadMSAccess(SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
		{
			AccessSubQuerySelectExpressionExtender extender = (AccessSubQuerySelectExpressionExtender)q.Extender;

			FetchFirst = extender.Top != null;

			if (extender.Top != null)
			{
				FetchFirstPercent = extender.Top is SQLSubQueryTopPercent;
				if (FetchFirstPercent ?? false)
				{
					FetchFirstText = ((SQLSubQueryTopPercent)extender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
				}
				else
				{
					FetchFirstText = ((SQLSubQueryTopRows)extender.Top).Count.GetSQL(SQLContext.SQLBuilderExpression);
				}

			}
			else
			{
				FetchFirstPercent = false;
				FetchFirstText = "";
				FetchFirstWithTies = false;
			}

			if (!SQLContext.SyntaxProvider.DenyIntoClause)
			{
				Into = extender.Into != null;
				if (extender.Into != null)
				{
					IntoText = extender.Into.GetSQL(SQLContext.SQLBuilderExpression);
				}
			}
			else
			{
				Into = false;
			}
		}

		/// <summary>
		/// Maps the select-mode node's type to the enum. Null or any unlisted node type gives
		/// Default, which Save turns back into no select mode.
		/// </summary>
		SelectProperyEnum? ParseSelectMode(SQLSubQuerySelectMode sqlSubQuerySelectMode)
		{
			if (sqlSubQuerySelectMode != null)
			{
				if (sqlSubQuerySelectMode is SQLSubQuerySelectModeAll)
				{
					return SelectProperyEnum.All;
				}
				else if (sqlSubQuerySelectMode is SQLSubQuerySelectModeDistinct)
				{
					return SelectProperyEnum.Distinct;
				}
				else if (sqlSubQuerySelectMode is SQLSubQuerySelectModeDistinctRow)
				{
					return SelectProperyEnum.DistinctRow;
				}
				else if (sqlSubQuerySelectMode is SQLSubQuerySelectModeUnique)
				{
					return SelectProperyEnum.Unique;
				}
				else
				{
					return SelectProperyEnum.Default;
				}
			}
			else
			{
				return SelectProperyEnum.Default;
			}
		}


		/// <summary>
		/// Applies Select first, then the dialect routine, and returns the OR of their flags.
		/// Unlike Load, there is no null guard on usq or sqlContext. If an auto provider has
		/// detected nothing, Save returns false after the select mode may already have changed.
		/// </summary>
		public bool Save(UnionSubQuery usq, BaseSQLContext sqlContext)
		{
			bool modified = false;
			SQLSubQuerySelectExpression SQLSubQuerySelect = usq.QueryAST;
			// Each case replaces the select mode only when the node type differs, then jumps to
			// exitSelect so that it skips the removal block below.
			switch (Select ?? SelectProperyEnum.Default)
			{

				case SelectProperyEnum.Unique:
					if (SQLSubQuerySelect.SelectMode is SQLSubQuerySelectModeUnique == false)
					{
						SQLSubQuerySelect.SelectMode = new SQLSubQuerySelectModeUnique(sqlContext);
						modified = true;
					}
					goto exitSelect;

				case SelectProperyEnum.Distinct:
					if (SQLSubQuerySelect.SelectMode is SQLSubQuerySelectModeDistinct == false)
					{
						SQLSubQuerySelect.SelectMode = new SQLSubQuerySelectModeDistinct(sqlContext);
						modified = true;
					}
					goto exitSelect;

				case SelectProperyEnum.DistinctRow:
					if (SQLSubQuerySelect.SelectMode is SQLSubQuerySelectModeDistinctRow == false)
					{
						SQLSubQuerySelect.SelectMode = new SQLSubQuerySelectModeDistinctRow(sqlContext);
						modified = true;
					}
					goto exitSelect;

				case SelectProperyEnum.All:
					if (SQLSubQuerySelect.SelectMode is SQLSubQuerySelectModeAll == false)
					{
						SQLSubQuerySelect.SelectMode = new SQLSubQuerySelectModeAll(sqlContext);
						modified = true;
					}
					goto exitSelect;
			}

			// Reached only for Default or null: any existing select mode is removed.
			if (SQLSubQuerySelect.SelectMode != null)
			{
				SQLSubQuerySelect.SelectMode = null;
				modified = true;
			}

		exitSelect:

			BaseSyntaxProvider syntaxProvider = sqlContext.SyntaxProvider;
			if (syntaxProvider is AutoSyntaxProvider)
			{
				syntaxProvider = ((AutoSyntaxProvider)sqlContext.SyntaxProvider).DetectedSyntaxProvider;
			}
			if (syntaxProvider == null)
			{
				return false;
			}

			// Firebird and Oracle have no branch here, so for them Save writes only the select
			// mode.
			if (typeof(MSAccessSyntaxProvider) == syntaxProvider.GetType())
			{
				modified |= SaveAccess(sqlContext, SQLSubQuerySelect);
			}
			else if (typeof(DB2SyntaxProvider) == syntaxProvider.GetType())
			{
				modified |= SaveDB2(SQLSubQuerySelect, sqlContext);
			}
			else if (typeof(MSSQLCESyntaxProvider) == syntaxProvider.GetType())
			{
				modified |= SaveMSSQLCE(SQLSubQuerySelect, sqlContext);
			}
			else if (typeof(MSSQLSyntaxProvider) == syntaxProvider.GetType())
			{
				modified |= SaveMSSQL(usq, SQLSubQuerySelect, sqlContext);
			}
			else if (typeof(TeradataSyntaxProvider) == syntaxProvider.GetType())
			{
				modified |= SaveTeradata(usq, SQLSubQuerySelect, sqlContext);
			}
			else if (typeof(MySQLSyntaxProvider) == syntaxProvider.GetType())
			{
				modified |= SaveMySQL(usq, SQLSubQuerySelect, sqlContext);
			}
			else if (typeof(PostgreSQLSyntaxProvider) == syntaxProvider.GetType())
			{
				modified |= SavePostgreSQL(usq, SQLSubQuerySelect, sqlContext);
			}
			else if (typeof(SQLiteSyntaxProvider) == syntaxProvider.GetType())
			{
				modified |= SaveSQLite(usq, sqlContext);
			}
			else if (typeof(SybaseSyntaxProvider) == syntaxProvider.GetType())
			{
				modified |= SaveSybase(SQLSubQuerySelect, sqlContext);
			}
			else if (typeof(VistaDBSyntaxProvider) == syntaxProvider.GetType())
			{
				modified |= SaveVistaDB(SQLSubQuerySelect, sqlContext);
			}

			return modified;
		}

		/// <summary>
		/// A new TOP rows part is built from the parsed count, and a parse failure leaves Top
		/// exactly as it was. When the existing Top has the same type, Assign is called on it with
		/// the new part instead of replacing the node.
		/// </summary>
		bool SaveVistaDB(SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
		{
			bool modified = false;
			MSSQLSubQuerySelectExpressionExtender extender = (MSSQLSubQuerySelectExpressionExtender)q.Extender;
			SQLSubQueryTopPart top;

			if ((FetchFirst ?? false) && !string.IsNullOrEmpty(FetchFirstText))
			{
				try
				{
					top = new SQLSubQueryTopRows(SQLContext) { Count = SQLContext.ParseExpression(FetchFirstText) };
					if (extender.Top == null)
					{
						extender.Top = top;
						modified = true;
					}
					else
					{
						if (extender.Top.GetType() != top.GetType())
						{
							extender.Top = top;
							modified = true;
						}
						else
						{
							extender.Top.Assign(top);
						}
					}
				}
				catch (Exception exception)
				{
				}
			}
			else
			{
				// Clearing TOP counts as a modification only if a TOP existed.
				modified |= extender.Top != null;
				extender.Top = null;
			}
			return modified;
		}

		/// <summary>
		/// Writes the TOP form chosen by SelectAll. With All, any Top is dropped. With Top, a count
		/// text is required, otherwise nothing changes. With First, a FIRST/SKIP clause is ensured.
		/// </summary>
		bool SaveSybase(SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
		{
			bool modified = false;

			SybaseSubQuerySelectExpressionExtender extender = (SybaseSubQuerySelectExpressionExtender)q.Extender;

			switch (SelectAll)
			{
				case SelectAllEnum.All:
					modified |= extender.Top != null;
					extender.Top = null;
					break;
				case SelectAllEnum.Top:
					if (!string.IsNullOrEmpty(FetchFirstText))
					{
						// A Top of any other kind is dropped and replaced by an empty
						// SQLSubQueryTopRows, whose count is then parsed in. If that parse fails,
						// the new node keeps the count it was constructed with.
						if (extender.Top != null)
						{
							if (!(extender.Top is SQLSubQueryTopRows))
							{
								extender.Top = null;
								modified = true;
							}
						}
						if (extender.Top == null)
						{
							extender.Top = new SQLSubQueryTopRows(SQLContext);
							modified = true;
						}
						SQLSubQueryTopRows topRows = (SQLSubQueryTopRows)extender.Top;
						SQLExpressionItem count;
						try
						{
							count = SQLContext.ParseExpression(FetchFirstText);
							modified |= topRows.Count != count;
							topRows.Count = count;
						}
						catch (Exception exception)
						{
						}
						if ((StartingAt ?? false) && !string.IsNullOrEmpty(StartingAtText))
						{
							try
							{
								if (topRows.Start == null)
								{
									modified = true;
									topRows.Start = SQLContext.ParseExpression(StartingAtText);
								}
								else
								{
									// A change is detected by comparing the rendered START AT text
									// with StartingAtText, so an existing "5" against "5" counts
									// as unchanged. The node is re-parsed either way.
									modified |= topRows.Start.GetSQL(SQLContext.SQLBuilderExpression) != StartingAtText;
									topRows.Start = SQLContext.ParseExpression(StartingAtText);
								}
							}
							catch (Exception exception)
							{
							}
						}
						else
						{
							modified |= topRows.Start != null;
							topRows.Start = null;
						}
					}
					break;
				// An existing FIRST/SKIP clause is kept as it is, and otherwise an empty one is
				// created. No count is written on this path.
				case SelectAllEnum.First:
					if (extender.Top != null)
					{
						if (!(extender.Top is SQLSubQueryFirstSkipClause))
						{
							modified |= extender.Top != null;
							extender.Top = null;
						}
					}
					if (extender.Top == null)
					{
						modified = true;
						extender.Top = new SQLSubQueryFirstSkipClause(SQLContext);
					}
					break;
			}
			return modified;
		}

		bool SaveSQLite(UnionSubQuery usq, BaseSQLContext SQLContext)
		{
			bool modified = false;

			// LIMIT lives on the root statement's extender, the same object that LoadSQLite reads.
			PostgreSQLSubSelectStatementExtender extender = (PostgreSQLSubSelectStatementExtender)usq.RootQuery.SubQueryAST.Extender;

			if ((FetchLimit ?? false) && !string.IsNullOrEmpty(FetchLimitText))
			{
				// An existing limit whose type fails this test is disposed. The replacement is an
				// SQLLimitOffset when FetchOffset is true, and an SQLLimit otherwise.
				if (extender.Limit != null && !((!(FetchOffset ?? false) || extender.Limit is SQLLimitOffset && extender.Limit is SQLOffsetLimit) && ((FetchOffset ?? false) || !(extender.Limit is SQLLimitOffset)) && !(extender.Limit is SQLOffsetLimit)))
				{
					extender.Limit.Dispose();
					extender.Limit = null;
				}
				if (extender.Limit == null)
				{
					if (FetchOffset ?? false)
					{
						extender.Limit = new SQLLimitOffset(SQLContext);
					}
					else
					{
						extender.Limit = new SQLLimit(SQLContext);
					}
				}
				try
				{
					// int.Parse accepts surrounding whitespace and a sign, so " 10 " sets 10. Text
					// like "1e3" throws, the exception is caught, and the limit is left unset.
					extender.Limit.Limit = int.Parse(FetchLimitText);
				}
				catch (Exception exception)
				{
				}
				if ((FetchOffset ?? false) && !string.IsNullOrEmpty(FetchOffsetText))
				{
					try
					{
						if (extender.Limit is SQLLimitOffset)
						{
							((SQLOffsetLimit)extender.Limit).Offset = int.Parse(FetchOffsetText);
						}
						else
						{
							((SQLOffsetLimit)extender.Limit).Offset = int.Parse(FetchOffsetText);
						}
					}
					catch (Exception exception)
					{
					}
				}
			}
			else if (extender.Limit != null)
			{
				// The offset is stored inside the limit object here, so dropping the limit drops
				// the offset too.
				extender.Limit.Dispose();
				extender.Limit = null;
			}
			return modified;
		}

		/// <summary>
		/// LIMIT and OFFSET are independent objects on the root statement extender. Each is created
		/// when missing, and disposed and cleared when its flag is off or its text is empty. This
		/// routine does not check DenyIntoClause.
		/// </summary>
		bool SavePostgreSQL(UnionSubQuery usq, SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
		{
			bool modified = false;
			PostgreSQLSubQuerySelectExpressionExtender extender = (PostgreSQLSubQuerySelectExpressionExtender)q.Extender;
			PostgreSQLSubSelectStatementExtender rootExtender = (PostgreSQLSubSelectStatementExtender)usq.RootQuery.SubQueryAST.Extender;

			if ((FetchLimit ?? false) && !string.IsNullOrEmpty(FetchLimitText))
			{
				if (rootExtender.Limit == null)
				{
					rootExtender.Limit = new SQLLimit(SQLContext);
				}
				try
				{
					rootExtender.Limit.Limit = int.Parse(FetchLimitText);
				}
				catch (Exception)
				{
				}
			}
			else if (rootExtender.Limit != null)
			{
				rootExtender.Limit.Dispose();
				rootExtender.Limit = null;
			}

			if ((FetchOffset ?? false) && !string.IsNullOrEmpty(FetchOffsetText))
			{
				if (rootExtender.Offset == null)
				{
					rootExtender.Offset = new SQLOffset(SQLContext);
				}
				try
				{
					rootExtender.Offset.Offset = int.Parse(FetchOffsetText);
				}
				catch (Exception)
				{
				}
			}
			else if (rootExtender.Offset != null)
			{
				rootExtender.Offset.Dispose();
				rootExtender.Offset = null;
			}

			// When INTO is requested, any existing clause is always disposed and a new one is
			// built from Temporary (null meaning false) and Table.
			if ((Into ?? false) && !string.IsNullOrEmpty(Table))
			{
				if (extender.IntoClause != null)
				{
					extender.IntoClause.Dispose();
					extender.IntoClause = null;
				}
				extender.IntoClause = new PostgreSQLSelectIntoClause(SQLContext);
				extender.IntoClause.Temporary = Temporary ?? false;
				// Unlike the integer parses, this call is not inside a try, so any exception it
				// raises leaves Save.
				extender.IntoClause.TableName = SQLContext.ParseQualifiedNameQuoteIfNeed(Table);
			}
			else if (extender.IntoClause != null)
			{
				extender.IntoClause.Dispose();
				extender.IntoClause = null;
			}
			return modified;
		}

		bool SaveMySQL(UnionSubQuery usq, SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
		{
			bool modified = false;
			MySQLSubQuerySelectExpressionExtender extender = (MySQLSubQuerySelectExpressionExtender)q.Extender;
			// Each call sets or clears one option bit from its nullable field; see ProcessOption.
			ProcessOption(extender, HighPriority, MySQLSubQuerySelectOption.HighPriority);
			ProcessOption(extender, SQLBigResult, MySQLSubQuerySelectOption.SQLBigResult);
			ProcessOption(extender, SQLBufferResult, MySQLSubQuerySelectOption.SQLBufferResult);
			ProcessOption(extender, StraightJoin, MySQLSubQuerySelectOption.StraightJoin);
			ProcessOption(extender, SQLSmallResult, MySQLSubQuerySelectOption.SQLSmallResult);
			ProcessOption(extender, SQLCalcFoundRows, MySQLSubQuerySelectOption.SQLCalcFoundRows);
			// With SQLCacheOption on, SQLCache set to Cache leaves only the SQLCache bit, NoCache
			// leaves only SQLNoCache, and null clears both bits. With SQLCacheOption off, both
			// bits are cleared.
			if (SQLCacheOption ?? false)
			{
				ProcessOption(extender, SQLCache == SQLCacheEnum.Cache, MySQLSubQuerySelectOption.SQLCache);
				ProcessOption(extender, SQLCache == SQLCacheEnum.NoCache, MySQLSubQuerySelectOption.SQLNoCache);
			}
			else
			{
				extender.Options &= ~MySQLSubQuerySelectOption.SQLCache;
				extender.Options &= ~MySQLSubQuerySelectOption.SQLNoCache;
			}

			// Any INTO file on the extender is always disposed and dropped, and no field here can
			// restore it.
			if (extender.IntoFile != null)
			{
				extender.IntoFile.Dispose();
				extender.IntoFile = null;
			}
			MySQLGroupByListExtender groupByListExtender = (MySQLGroupByListExtender)usq.QueryColumnList.GroupByAST.Extender;
			
			// A null GroupByWithRollup counts as false.
			groupByListExtender.WithRollup = GroupByWithRollup ?? false;

			if ((FetchLimit ?? false) && !string.IsNullOrEmpty(FetchLimitText))
			{
				// With an offset, an existing SQLLimitOffset or SQLOffsetLimit is kept and
				// anything else is replaced by a new SQLLimitOffset. Without an offset, only an
				// exact SQLLimit is kept.
				if ((FetchOffset ?? false) && !string.IsNullOrEmpty(FetchOffsetText))
				{
					if (extender.Limit == null ||
						!(extender.Limit is SQLLimitOffset) && !(extender.Limit is SQLOffsetLimit))
					{
						extender.Limit = new SQLLimitOffset(SQLContext);
					}
					try
					{
						if (extender.Limit is SQLLimitOffset)
						{
							((SQLOffsetLimit)extender.Limit).Offset = int.Parse(FetchOffsetText);
						}
						else
						{
							((SQLOffsetLimit)extender.Limit).Offset = int.Parse(FetchOffsetText);
						}
					}
					catch (Exception exception)
					{
					}
				}
				else
				{
					if (extender.Limit == null || extender.Limit.GetType() != typeof(SQLLimit))
					{
						extender.Limit = new SQLLimit(SQLContext);
					}
				}
				try
				{
					// The limit count is written after the limit type has been settled, so it
					// lands on whichever object remains.
					extender.Limit.Limit = int.Parse(FetchLimitText);
				}
				catch (Exception exception)
				{
				}
			}
			else
			{
				extender.Limit = null;
			}
			if (Lock ?? false)
			{
				// If Lock is true but LockFor is null, neither branch runs and the extender's
				// existing lock mode stays.
				if (LockFor == LockEnum.ForUpdate)
				{
					extender.Lock = MySQLSubQueryLockMode.ForUpdate;
				}
				else if (LockFor == LockEnum.InShareMode)
				{
					extender.Lock = MySQLSubQueryLockMode.LockInShare;
				}
			}
			else
			{
				extender.Lock = MySQLSubQueryLockMode.None;
			}

			return modified;
		}

		bool SaveMSSQL(UnionSubQuery usq, SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
		{
			bool modified = false;
			MSSQLSubQuerySelectExpressionExtender extender = (MSSQLSubQuerySelectExpressionExtender)q.Extender;

			if ((FetchFirst ?? false) && !string.IsNullOrEmpty(FetchFirstText))
			{
				// A new TOP part of the requested kind is always built. If the existing Top has
				// the same type, Assign is called on it with the new part, otherwise the new part
				// replaces it. The count is parsed afterwards, and a parse failure leaves the
				// count untouched.
				SQLSubQueryTopPart topPart = (FetchFirstPercent ?? false) ? (SQLSubQueryTopPart)new SQLSubQueryTopPercent(SQLContext) : new SQLSubQueryTopRows(SQLContext);
				if (FetchFirstWithTies ?? false)
				{
					if (topPart.WithTies == null)
					{
						topPart.WithTies = new SQLSubQueryTopWithTies(SQLContext);
					}
					else
					{
						topPart.WithTies = null;
					}
				}
				if (extender.Top == null)
				{
					extender.Top = topPart;
				}
				else
				{
					if (extender.Top.GetType() != topPart.GetType())
					{
						extender.Top = topPart;
					}
					else
					{
						extender.Top.Assign(topPart);
					}
				}
				try
				{
					if (extender.Top is SQLSubQueryTopPercent)
					{
						((SQLSubQueryTopPercent)extender.Top).Count = SQLContext.ParseExpression(FetchFirstText);
					}
					else if (extender.Top is SQLSubQueryTopRows)
					{
						((SQLSubQueryTopRows)extender.Top).Count = SQLContext.ParseExpression(FetchFirstText);
					}
				}
				catch (Exception exception)
				{
				}
			}
			else if (extender.Top != null)
			{
				extender.Top.Dispose();
				extender.Top = null;
			}

			// The INTO target is always disposed first and rebuilt only when Into is on and
			// IntoText is non-empty, so a failed parse ends with no INTO at all.
			if (extender.Into != null)
			{
				extender.Into.Dispose();
				extender.Into = null;
			}
			if ((Into ?? false) && !string.IsNullOrEmpty(IntoText))
			{
				try
				{
					extender.Into = SQLContext.ParseQualifiedNameQuoteIfNeed(IntoText);
				}
				catch (Exception exception)
				{
				}
			}

			MSSQLGroupByListExtender grpExtender = (MSSQLGroupByListExtender)usq.QueryColumnList.GroupByAST.Extender;
			grpExtender.All = GroupByAll ?? false;
			// Example: 2 maps to Cube, null becomes 0 and maps to None, and 5 falls to default and
			// also maps to None.
			switch (GroupByWith ?? 0)
			{
				case 0:
				default:
					grpExtender.GroupWith = MSSQLGroupByWith.None;
					break;

				case 1:
					grpExtender.GroupWith = MSSQLGroupByWith.Rollup;
					break;

				case 2:
					grpExtender.GroupWith = MSSQLGroupByWith.Cube;
					break;
			}

			return modified;
		}

		/// <summary>
		/// TOP is written exactly as in SaveMSSQL. The group-by kind and INTO are not written back.
		/// </summary>
		bool SaveTeradata(UnionSubQuery usq, SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
		{
			bool modified = false;
			TeradataSubQuerySelectExpressionExtender extender = (TeradataSubQuerySelectExpressionExtender)q.Extender;

			if ((FetchFirst ?? false) && !string.IsNullOrEmpty(FetchFirstText))
			{
				SQLSubQueryTopPart topPart = (FetchFirstPercent ?? false) ? (SQLSubQueryTopPart)new SQLSubQueryTopPercent(SQLContext) : new SQLSubQueryTopRows(SQLContext);
				if (FetchFirstWithTies ?? false)
				{
					if (topPart.WithTies == null)
					{
						topPart.WithTies = new SQLSubQueryTopWithTies(SQLContext);
					}
					else
					{
						topPart.WithTies = null;
					}
				}
				if (extender.Top == null)
				{
					extender.Top = topPart;
				}
				else
				{
					if (extender.Top.GetType() != topPart.GetType())
					{
						extender.Top = topPart;
					}
					else
					{
						extender.Top.Assign(topPart);
					}
				}
				try
				{
					if (extender.Top is SQLSubQueryTopPercent)
					{
						((SQLSubQueryTopPercent)extender.Top).Count = SQLContext.ParseExpression(FetchFirstText);
					}
					else if (extender.Top is SQLSubQueryTopRows)
					{
						((SQLSubQueryTopRows)extender.Top).Count = SQLContext.ParseExpression(FetchFirstText);
					}
				}
				catch (Exception exception)
				{
				}
			}
			else if (extender.Top != null)
			{
				extender.Top.Dispose();
				extender.Top = null;
			}

			return modified;
		}

		bool SaveMSSQLCE(SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
		{
			bool modified = false;
			MSSQLSubQuerySelectExpressionExtender extender = (MSSQLSubQuerySelectExpressionExtender)q.Extender;

			if ((FetchFirst ?? false) && !string.IsNullOrEmpty(FetchFirstText))
			{
				SQLSubQueryTopRows topRow = new SQLSubQueryTopRows(SQLContext);
				if (extender.Top == null)
				{
					extender.Top = topRow;
				}
				else
				{
					if (extender.Top.GetType() != topRow.GetType())
					{
						extender.Top = topRow;
					}
					else
					{
						extender.Top.Assign(topRow);
					}
				}
				// The text is wrapped in parentheses before parsing, the inverse of the stripping
				// in LoadMSSQLCE, so "10" is parsed as "(10)".
				try
				{
					((SQLSubQueryTopRows)extender.Top).Count = SQLContext.ParseExpression("(" + FetchFirstText + ")");
				}
				catch (Exception exception)
				{
				}
			}
			else if (extender.Top != null)
			{
				extender.Top.Dispose();
				extender.Top = null;
			}
			return modified;
		}

		bool SaveDB2(SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
		{
			bool modified = false;
			// The new count is parsed before any existing count is disposed. If parsing throws,
			// FetchFirst keeps its existing count.
			if ((FetchFirst ?? false) && !string.IsNullOrEmpty(FetchFirstText))
			{
				// The clause is created before parsing, so if parsing fails on a newly created
				// clause it keeps whatever count it was constructed with.
				if (q.FetchFirst == null)
				{
					q.FetchFirst = new SQLFetchFirstClause(SQLContext);
				}
				try
				{
					SQLExpressionItem count = SQLContext.ParseExpression(FetchFirstText);
					if (q.FetchFirst.Count != null)
					{
						q.FetchFirst.Count.Dispose();
					}
					q.FetchFirst.Count = count;
				}
				catch (Exception exception)
				{
				}

			}
			else if (q.FetchFirst != null)
			{
				// A false flag or empty text removes the whole FETCH FIRST clause.
				q.FetchFirst.Dispose();
				q.FetchFirst = null;
			}
			// DISTINCTROW and UNIQUE have no DB2 form, so those select modes are cleared; DISTINCT
			// and ALL set earlier in Save are kept.
			if (q.SelectMode != null && !(q.SelectMode is SQLSubQuerySelectModeDistinct) && !(q.SelectMode is SQLSubQuerySelectModeAll))
			{
				q.SelectMode.Dispose();
				q.SelectMode = null;
			}
			return modified;
		}

		bool SaveAccess(BaseSQLContext SQLContext, SQLSubQuerySelectExpression q)
		{
			bool modified = false;
			SQLSubQueryTopPart topPart;
			AccessSubQuerySelectExpressionExtender extender = (AccessSubQuerySelectExpressionExtender)q.Extender;

			if ((FetchFirst ?? false) && !string.IsNullOrEmpty(FetchFirstText))
			{
				topPart = (FetchFirstPercent ?? false) ? (SQLSubQueryTopPart)new SQLSubQueryTopPercent(SQLContext) : new SQLSubQueryTopRows(SQLContext);

				if (extender.Top == null)
				{
					modified = true;
					extender.Top = topPart;
				}
				else
				{
					if (extender.Top.GetType() != topPart.GetType())
					{
						modified = true;
						extender.Top = topPart;
					}
					else
					{
						// Unlike the other TOP writers, this one raises modified on every step.
						// Each count is parsed twice: once for the comparison and once for the
						// assignment.
						modified |= extender.Top != topPart;
						extender.Top.Assign(topPart);
					}
				}
				try
				{
					if (extender.Top is SQLSubQueryTopPercent)
					{
						modified |= ((SQLSubQueryTopPercent)extender.Top).Count != SQLContext.ParseExpression(FetchFirstText);
						((SQLSubQueryTopPercent)extender.Top).Count = SQLContext.ParseExpression(FetchFirstText);
					}
					else if (extender.Top is SQLSubQueryTopRows)
					{
						modified |= ((SQLSubQueryTopRows)extender.Top).Count != SQLContext.ParseExpression(FetchFirstText);
						((SQLSubQueryTopRows)extender.Top).Count = SQLContext.ParseExpression(FetchFirstText);
					}
				}
				catch (Exception exception)
				{
				}
			}
			else if (extender.Top != null)
			{
				modified = true;
				extender.Top.Dispose();
				extender.Top = null;
			}

			// The existing INTO target is always disposed and modified is set, even when the same
			// target is rebuilt below, so a save with INTO unchanged still reports a change.
			if (extender.Into != null)
			{
				modified = true;
				extender.Into.Dispose();
				extender.Into = null;
			}

			// When the provider denies INTO, the target removed above is not rebuilt.
			if (!SQLContext.SyntaxProvider.DenyIntoClause)
			{
				if ((Into ?? false) && !string.IsNullOrEmpty(IntoText))
				{
					try
					{
						SQLQualifiedName intoTableName = SQLContext.ParseQualifiedNameQuoteIfNeed(IntoText);
						modified |= extender.Into != intoTableName;
						extender.Into = intoTableName;
					}
					catch (Exception exception)
					{
					}
				}
			}
			return modified;
		}

		/// <summary>
		/// Null counts as false, so an unset field clears its bit. Example: Options = HighPriority
		/// | StraightJoin with b null and op StraightJoin leaves Options = HighPriority.
		/// </summary>
		void ProcessOption(MySQLSubQuerySelectExpressionExtender e, bool? b, MySQLSubQuerySelectOption op)
		{
			if (b ?? false)
			{
				e.Options |= op;
			}
			else
			{
				e.Options &= ~op;
			}
		}
	}



}
