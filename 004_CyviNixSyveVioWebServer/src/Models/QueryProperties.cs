/*
 * Copies per-dialect SELECT options between a parsed query tree and a set of editable nullable
 * fields, and writes them back. Load finds the syntax provider (an auto-detecting provider is
 * replaced by the one it detected), reads the select mode, then picks a dialect reader by the
 * provider's exact runtime type; each reader fills only the fields its dialect uses. Save works
 * the other way: it rewrites the select mode first, then calls the matching dialect writer, which
 * creates, reuses, replaces or removes top, limit, offset, into, lock and group-by nodes on the
 * query's extender objects. Most writers test fields with "== true", so a field that Load never
 * set counts as off.
 */
using System;
using System.Web;

using CyviNix.SyveVio;
using CyviNix.SyveVio.Web.Server;

namespace CyviNix.SyveVio.Web.Server.Models
{
    public partial class QueryProperties
    {
        /// <summary>
        /// Never null after a successful Load, because ParseSelectMode maps a missing or
        /// unrecognised mode to Default. In Save, both Default and null fall to the branch that
        /// removes the mode.
        /// </summary>
        public SelectProperyEnum? Select;
        /// <summary>
        /// Row-limit (TOP / FIRST / FETCH FIRST) state. FetchFirstText holds the count as SQL text
        /// rather than a number, so an expression count survives a round trip. Most writers parse
        /// it back with ParseExpression; the DB2 writer stores it as a number token instead.
        /// </summary>
        public bool? FetchFirst;
        public bool? FetchFirstPercent;
        public bool? FetchFirstWithTies;
        /// <summary>
        /// Set to "" by the MS SQL, Teradata and Access readers when there is no TOP clause. The
        /// VistaDB, CE and DB2 readers leave it unchanged in that case.
        /// </summary>
        public string FetchFirstText;
        /// <summary>
        /// LIMIT / OFFSET values as text. The SQLite, PostgreSQL and MySQL writers turn them back
        /// into integers with int.Parse.
        /// </summary>
        public bool? FetchLimit;
        public string FetchLimitText;
        public bool? FetchOffset;
        public string FetchOffsetText;
        /// <summary>
        /// Filled only by the Firebird reader, from the SKIP part of a FIRST clause.
        /// </summary>
        public bool? FetchSkip;
        public string FetchSkipText;
        /// <summary>
        /// Gates SQLCache in the MySQL writer. When this is not true, both cache bits are cleared.
        /// When it is true, SQLCache picks which of the two bits is set, and the other bit is
        /// cleared.
        /// </summary>
        public bool? SQLCacheOption;
        public SQLCacheEnum? SQLCache;
        /// <summary>
        /// GroupByWith uses a numeric code: 0 for none, 1 for CUBE, 2 for ROLLUP. The MS SQL and
        /// Teradata readers produce it, and the MS SQL writer maps it back. GroupByWithRollup is
        /// the separate MySQL flag.
        /// </summary>
        public bool? GroupByAll;
        public int? GroupByWith;
        public bool? GroupByWithRollup;
        /// <summary>
        /// IntoText is the qualified target name used by MS SQL and Access. PostgreSQL uses Table
        /// and Temporary instead.
        /// </summary>
        public bool? Into;
        public string IntoText;
        /// <summary>
        /// This flag and the SQL* and StraightJoin flags each map to one MySQL select-option bit
        /// through ProcessOption. A null value clears the bit.
        /// </summary>
        public bool? HighPriority;
        /// <summary>
        /// In the MySQL writer, Lock switches locking on and LockFor chooses the mode. If Lock is
        /// true but LockFor is null, the existing lock mode is left as it was.
        /// </summary>
        public LockEnum? LockFor;
        public bool? Lock;
        /// <summary>
        /// Not nullable, unlike the other fields, so the Sybase writer always acts on a value. All
        /// means no top clause, Top means a TOP rows clause with an optional START AT, and First
        /// means a FIRST/SKIP clause.
        /// </summary>
        public SelectAllEnum SelectAll;
        public bool? SQLBigResult;
        public bool? SQLBufferResult;
        public bool? SQLCalcFoundRows;
        public bool? SQLSmallResult;
        /// <summary>
        /// START AT value for the Sybase TOP clause. It is kept as raw token text, not as a parsed
        /// expression.
        /// </summary>
        public bool? StartingAt;
        public string StartingAtText;
        public bool? StraightJoin;
        public string Table;
        public bool? Temporary;

        /// <summary>
        /// Copied from the resolved provider at the end of every successful Load.
        /// </summary>
        public bool? DenyIntoClause;

        /// <summary>
        /// Returns false and leaves every field untouched if the query, the context or its provider
        /// is null, or if auto-detection has not produced a provider yet. Otherwise it returns
        /// true, even for dialects that have no reader here.
        /// </summary>
        public bool Load(UnionSubQuery usq, BaseSQLContext SQLContext)
        {
            if (usq == null || SQLContext == null || SQLContext.SyntaxProvider == null)
                return false;
            // An auto-detecting provider only wraps the real one. Dispatch must use the detected
            // provider, or no dialect branch would match.
            BaseSyntaxProvider bsp = SQLContext.SyntaxProvider;
            if (bsp is AutoSyntaxProvider)
                bsp = (SQLContext.SyntaxProvider as AutoSyntaxProvider).DetectedSyntaxProvider;
            if (bsp == null)
                return false;

            SQLSubQuerySelectExpression query = usq.QueryAST;
            // Set before dispatch, so the select mode is filled in for every dialect, including
            // ones with no reader.
            Select = ParseSelectMode(query.SelectMode);

            // The comparisons test the exact runtime type, so a provider class derived from a
            // listed one matches no branch. Such a provider gets only Select and DenyIntoClause.
            // The Oracle branch matches but reads nothing.
            if (typeof(MSAccessSyntaxProvider) == bsp.GetType())
                LoadMSAccess(query, SQLContext);
            else if (typeof(DB2SyntaxProvider) == bsp.GetType())
                LoadDB2(query, SQLContext);
            else if (typeof(FirebirdSyntaxProvider) == bsp.GetType())
                LoadFirebird(query);
            else if (typeof(MSSQLCESyntaxProvider) == bsp.GetType())
                LoadMSSQLCE(query, SQLContext);
            else if (typeof(MSSQLSyntaxProvider) == bsp.GetType())
                LoadMSSQL(usq, query, SQLContext);
            else if (typeof(MySQLSyntaxProvider) == bsp.GetType())
                LoadMySQL(usq, query);
            else if (typeof(OracleSyntaxProvider) == bsp.GetType())
            { }
            else if (typeof(PostgreSQLSyntaxProvider) == bsp.GetType())
                LoadPostgreSQL(usq, query, SQLContext);
            else if (typeof(SQLiteSyntaxProvider) == bsp.GetType())
                LoadSQLite(usq);
            else if (typeof(SybaseSyntaxProvider) == bsp.GetType())
                LoadSybase(query, SQLContext);
            else if (typeof(VistaDBSyntaxProvider) == bsp.GetType())
                LoadVistaDB(query, SQLContext);
            else if (typeof(TeradataSyntaxProvider) == bsp.GetType())
                LoadTeradata(usq, query, SQLContext);

            // This value comes from the resolved provider. The dialect readers and writers test
            // SQLContext.SyntaxProvider directly, which is the wrapper itself when auto-detection
            // is in use.
            DenyIntoClause = bsp.DenyIntoClause;

            return true;
        }

        /// <summary>
        /// VistaDB shares the MS SQL extender but reads only the row count. Percent and WITH TIES
        /// are ignored.
        /// </summary>
        void LoadVistaDB(SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
        {
            MSSQLSubQuerySelectExpressionExtender e = (MSSQLSubQuerySelectExpressionExtender)q.Extender;

            FetchFirst = e.Top != null;
            if (e.Top != null)
                FetchFirstText =  ((SQLSubQueryTopRows)e.Top).Count.SimpleSQL(SQLContext.SQLBuilderExpression);
        }

        /// <summary>
        /// Classifies the existing top node by runtime type. For example, TOP 10 START AT 5 gives
        /// SelectAll = Top, FetchFirstText = the SQL text of 10, StartingAt = true and
        /// StartingAtText = "5". For a FIRST/SKIP clause only SelectAll is set, and no clause at
        /// all maps to All.
        /// </summary>
        void LoadSybase(SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
        {
            SybaseSubQuerySelectExpressionExtender e = (SybaseSubQuerySelectExpressionExtender)q.Extender;
            if (e.Top != null)
                if (e.Top is SQLSubQueryFirstSkipClause)
                    SelectAll = SelectAllEnum.First;
                else if (e.Top is SQLSubQueryTopRows)
                {
                    SelectAll = SelectAllEnum.Top;
                    FetchFirstText = ((SQLSubQueryTopRows)e.Top).Count.SimpleSQL(SQLContext.SQLBuilderExpression);

                    StartingAt = ((SQLSubQueryTopRows)e.Top).Starting != null;
                    if (StartingAt == true && ((SQLSubQueryTopRows)e.Top).Starting != null)
                        StartingAtText = ((SQLSubQueryTopRows)e.Top).Starting.Token;
                }
                else
                    SelectAll = SelectAllEnum.All;
            else
                SelectAll = SelectAllEnum.All;
        }

        /// <summary>
        /// LIMIT and OFFSET are read from the root query's statement extender, not from this select
        /// expression. In a union they therefore describe the whole statement. The INTO fields are
        /// touched only when the provider allows INTO; otherwise they keep their earlier values.
        /// </summary>
        void LoadPostgreSQL(UnionSubQuery usq, SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
        {
            PostgreSQLSubQuerySelectExpressionExtender e = (PostgreSQLSubQuerySelectExpressionExtender)q.Extender;
            var rQuery = usq.RootQuery;
            SQLSubSelectStatement sss = rQuery.SubQueryAST;
            PostgreSQLSubSelectStatementExtender f = (PostgreSQLSubSelectStatementExtender)sss.Extender;

            if (f.Limit != null)
            {
                FetchLimit = true;
                // Limit is stored as a number, so the text is plain digits. SavePostgreSQL relies
                // on this when it parses the text back with int.Parse.
                FetchLimitText = f.Limit.Limit.ToString();
            }
            else
                FetchLimit = false;

            if (f.Offset != null)
            {
                FetchOffset = true;
                FetchOffsetText = f.Offset.Offset.ToString();
            }
            else
                FetchOffset = false;

            if (!SQLContext.SyntaxProvider.DenyIntoClause)
            {
                if (e.IntoClause != null)
                {
                    Into = true;
                    Temporary = e.IntoClause.Temporary;
                    // A clause without a table name gives an empty Table rather than null.
                    Table = e.IntoClause.TableName != null ? e.IntoClause.TableName.SimpleSQL(SQLContext.SQLBuilderExpression) : "";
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
        /// Reads TOP [PERCENT] n [WITH TIES], the INTO target and GROUP BY ALL / WITH CUBE / WITH
        /// ROLLUP. When there is no TOP, the related fields are reset to false and "", so a later
        /// Save sees a consistent off state.
        /// </summary>
        void LoadMSSQL(UnionSubQuery usq, SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
        {
            MSSQLSubQuerySelectExpressionExtender e = (MSSQLSubQuerySelectExpressionExtender)q.Extender;

            FetchFirst = e.Top != null;
            if (e.Top != null)
            {
                // Percent is decided by node type, not by a flag on the node.
                FetchFirstPercent = e.Top is SQLSubQueryTopPercent;
                if (FetchFirstPercent == true)
                    FetchFirstText = ((SQLSubQueryTopRows)(SQLSubQueryTopPercent)e.Top).Count.SimpleSQL(SQLContext.SQLBuilderExpression);
                else
                    FetchFirstText = ((SQLSubQueryTopRows)e.Top).Count.SimpleSQL(SQLContext.SQLBuilderExpression);
                FetchFirstWithTies = e.Top.WithTies != null;
            }
            else
            {
                FetchFirstPercent = false;
                FetchFirstText = "";
                FetchFirstWithTies = false;
            }

            // When INTO is denied, Into is forced to false but IntoText keeps whatever it held
            // before.
            if (!SQLContext.SyntaxProvider.DenyIntoClause)
            {
                Into = e.Into != null;
                if (e.Into != null)
                    IntoText = e.Into.SimpleSQL(SQLContext.SQLBuilderExpression);
            }
            else
                Into = false;

            // GROUP BY options sit on the union subquery's criteria list, not on the select
            // expression. For example, GROUP BY ... WITH ROLLUP yields GroupByWith = 2, and a
            // GROUP BY ALL yields GroupByAll = true.
            MSSQLGroupByListExtender e1 = (MSSQLGroupByListExtender)usq.CriteriaList.GroupByAST.Extender;

            GroupByAll = e1.All;
            switch (e1.GroupWith)
            {
                case MSSQLGroupByWith.Cube:
                    GroupByWith = 1;
                    break;
                case MSSQLGroupByWith.RollUp:
                    GroupByWith = 2;
                    break;
                default:
                    GroupByWith = 0;
                    break;
            }
        }

        /// <summary>
        /// Reads TOP the same way as the MS SQL reader. GROUP BY is read from the generic
        /// GroupByType rather than a dialect extender, and GroupByAll and INTO are not read.
        /// </summary>
        void LoadTeradata(UnionSubQuery usq, SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
        {
            TeradataSubQuerySelectExpressionExtender e = (TeradataSubQuerySelectExpressionExtender)q.Extender;

            FetchFirst = e.Top != null;
            if (e.Top != null)
            {
                FetchFirstPercent = e.Top is SQLSubQueryTopPercent;
                if (FetchFirstPercent == true)
                    FetchFirstText = ((SQLSubQueryTopRows)(SQLSubQueryTopPercent)e.Top).Count.SimpleSQL(SQLContext.SQLBuilderExpression);
                else
                    FetchFirstText = ((SQLSubQueryTopRows)e.Top).Count.SimpleSQL(SQLContext.SQLBuilderExpression);
                FetchFirstWithTies = e.Top.WithTies != null;
            }
            else
            {
                FetchFirstPercent = false;
                FetchFirstText = "";
                FetchFirstWithTies = false;
            }

            SQLGroupByType gbt = usq.CriteriaList.GroupByAST.GroupByType;
            switch (gbt)
            {
                case SQLGroupByType.Cube:
                    GroupByWith = 1;
                    break;
                case SQLGroupByType.RollUp:
                    GroupByWith = 2;
                    break;
                default:
                    GroupByWith = 0;
                    break;
            }
        }

        /// <summary>
        /// The CE parser keeps the TOP count in parentheses. One surrounding pair is stripped here,
        /// so "(5)" becomes "5" for editing; SaveMSSQLCE adds the pair back.
        /// </summary>
        void LoadMSSQLCE(SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
        {
            MSSQLSubQuerySelectExpressionExtender e = (MSSQLSubQuerySelectExpressionExtender)q.Extender;

            FetchFirst = e.Top != null;
            if (e.Top != null)
            {
                FetchFirstText = ((SQLSubQueryTopRows)e.Top).Count.SimpleSQL(SQLContext.SQLBuilderExpression);
                if (FetchFirstText.StartsWith("(") && FetchFirstText.EndsWith(")"))
                    FetchFirstText = FetchFirstText.Substring(1, FetchFirstText.Length - 2);
            }
        }

        /// <summary>
        /// Takes the expression builder from the query's own context, since no context is passed
        /// in. FetchSkip and FetchSkipText are set only when a FIRST clause exists.
        /// </summary>
        void LoadFirebird(SQLSubQuerySelectExpression q)
        {
            FirebirdSQLSubQuerySelectExpressionExtender e = (FirebirdSQLSubQuerySelectExpressionExtender)q.Extender;

            if (e.First != null)
            {
                FetchFirst = true;
                FetchFirstText = e.First.Count.SimpleSQL(q.SQLContext.SQLBuilderExpression);
                FetchSkip = e.First.Skip != null;
                if (e.First.Skip != null)
                    FetchSkipText = e.First.Skip.SimpleSQL(q.SQLContext.SQLBuilderExpression);
            }
            else
                FetchFirst = false;
        }

        /// <summary>
        /// Reads FETCH FIRST n ROWS. The count comes back as SQL text, which SaveDB2 later stores
        /// as a number token.
        /// </summary>
        void LoadDB2(SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
        {
            DB2SubQuerySelectExpressionExtender e = (DB2SubQuerySelectExpressionExtender)q.Extender;

            FetchFirst = e.FetchFirst != null;
            if (e.FetchFirst != null)
                    FetchFirstText = e.FetchFirst.Count.SimpleSQL(SQLContext.SQLBuilderExpression);
        }

        /// <summary>
        /// Access supports TOP with optional PERCENT but not WITH TIES. FetchFirstWithTies is reset
        /// only in the no-TOP branch.
        /// </summary>
        void LoadMSAccess(SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
        {
            AccessSubQuerySelectExpressionExtender e = (AccessSubQuerySelectExpressionExtender)q.Extender;

            FetchFirst = e.Top != null;
            if (e.Top != null)
            {
                FetchFirstPercent = e.Top is SQLSubQueryTopPercent;
                if (FetchFirstPercent == true)
                    FetchFirstText = ((SQLSubQueryTopRows)(SQLSubQueryTopPercent)e.Top).Count.SimpleSQL(SQLContext.SQLBuilderExpression);
                else
                    FetchFirstText = ((SQLSubQueryTopRows)e.Top).Count.SimpleSQL(SQLContext.SQLBuilderExpression);
            }
            else
            {
                FetchFirstPercent = false;
                FetchFirstText = "";
                FetchFirstWithTies = false;
            }

            if (!SQLContext.SyntaxProvider.DenyIntoClause)
            {
                Into = e.Into != null;
                if (e.Into != null)
                    IntoText = e.Into.SimpleSQL(SQLContext.SQLBuilderExpression);
            }
            else
                Into = false;

        }

        /// <summary>
        /// Tests the concrete mode classes in a fixed order and returns the first match. Any other
        /// subclass, or a null mode, becomes Default.
        /// </summary>
        SelectProperyEnum? ParseSelectMode(SQLSubQuerySelectMode sqlSubQuerySelectMode)
        {
            if (sqlSubQuerySelectMode != null)
            {
                if (sqlSubQuerySelectMode is SQLSubQuerySelectModeAll)
                    return SelectProperyEnum.All;
                else if (sqlSubQuerySelectMode is SQLSubQuerySelectModeDistinct)
                    return SelectProperyEnum.Distinct;
                else if (sqlSubQuerySelectMode is SQLSubQuerySelectModeDistinctRow)
                    return SelectProperyEnum.DistinctRow;
                else if (sqlSubQuerySelectMode is SQLSubQuerySelectModeUnique)
                    return SelectProperyEnum.Unique;
                else
                    return SelectProperyEnum.Default;
            }
            else
                return SelectProperyEnum.Default;
        }

        /// <summary>
        /// Unlike Load, this does no null checks on its arguments. The select mode is written to
        /// the tree before the provider is resolved, so if resolution yields null, that change
        /// stays in place while false is returned.
        /// </summary>
        public bool Save(UnionSubQuery usq, BaseSQLContext sqlContext)
        {
            bool updated = false;
            SQLSubQuerySelectExpression query = usq.QueryAST;

            // Default takes the default branch, which removes any select mode.
            switch (Select)
            {
                case SelectProperyEnum.Unique:
                    if (!(query.SelectMode is SQLSubQuerySelectModeUnique))
                    {
                        query.SelectMode = new SQLSubQuerySelectModeUnique(sqlContext);
                        updated = true;
                    }
                    break;
                case SelectProperyEnum.Distinct:
                    if (!(query.SelectMode is SQLSubQuerySelectModeDistinct))
                    {
                        query.SelectMode = new SQLSubQuerySelectModeDistinct(sqlContext);
                        updated = true;
                    }
                    break;
                case SelectProperyEnum.DistinctRow:
                    if (!(query.SelectMode is SQLSubQuerySelectModeDistinctRow))
                    {
                        query.SelectMode = new SQLSubQuerySelectModeDistinctRow(sqlContext);
                        updated = true;
                    }
                    break;
                case SelectProperyEnum.All:
                    if (!(query.SelectMode is SQLSubQuerySelectModeAll))
                    {
                        query.SelectMode = new SQLSubQuerySelectModeAll(sqlContext);
                        updated = true;
                    }
                    break;
                default:
                    if (query.SelectMode != null)
                    {
                        query.SelectMode = null;
                        updated = true;
                    }
                    break;
            }

            BaseSyntaxProvider bsp = sqlContext.SyntaxProvider;
            if (bsp is AutoSyntaxProvider)
                bsp = (sqlContext.SyntaxProvider as AutoSyntaxProvider).DetectedSyntaxProvider;
            if (bsp == null)
                return false;

            // Each writer call stands before "|| updated", so short-circuiting never skips a
            // writer whatever the select-mode step reported. The Oracle and Firebird providers
            // have no writer here; for them only the select mode is saved.
            if (typeof(MSAccessSyntaxProvider) == bsp.GetType())
                updated = SaveAccess(sqlContext, query) || updated;
            else if (typeof(DB2SyntaxProvider) == bsp.GetType())
                updated = SaveDB2(query, sqlContext) || updated;
            else if (typeof(MSSQLCESyntaxProvider) == bsp.GetType())
                updated = SaveMSSQLCE(query, sqlContext) || updated;
            else if (typeof(MSSQLSyntaxProvider) == bsp.GetType())
                updated = SaveMSSQL(usq, query, sqlContext) || updated;
            else if (typeof(TeradataSyntaxProvider) == bsp.GetType())
                updated = SaveTeradata(usq, query, sqlContext) || updated;
            else if (typeof(MySQLSyntaxProvider) == bsp.GetType())
                updated = SaveMySQL(usq, query, sqlContext) || updated;
            else if (typeof(PostgreSQLSyntaxProvider) == bsp.GetType())
                updated = SavePostgreSQL(usq, query, sqlContext) || updated;
            else if (typeof(SQLiteSyntaxProvider) == bsp.GetType())
                updated = SaveSQLite(usq, sqlContext) || updated;
            else if (typeof(SybaseSyntaxProvider) == bsp.GetType())
                updated = SaveSybase(query, sqlContext) || updated;
            else if (typeof(VistaDBSyntaxProvider) == bsp.GetType())
                updated = SaveVistaDB(query, sqlContext) || updated;

            return updated;
        }

        /// <summary>
        /// Always builds a fresh TOP rows node from FetchFirstText. If the existing node has the
        /// same type, its contents are copied in with Assign and the existing node is kept;
        /// otherwise the new node replaces it. Only creation, replacement and removal set the
        /// result.
        /// </summary>
        bool SaveVistaDB(SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
        {
            bool updated = false;
            MSSQLSubQuerySelectExpressionExtender e = (MSSQLSubQuerySelectExpressionExtender)q.Extender;

            if (FetchFirst == true)
            {
                SQLSubQueryTopPart c = new SQLSubQueryTopRows(SQLContext) { Count = SQLContext.ParseExpression(FetchFirstText) };

                if (e.Top == null)
                {
                    e.Top = c;
                    updated = true;
                }
                else if (e.Top.GetType() != c.GetType())
                {
                    e.Top = c;
                    updated = true;
                }
                else
                    e.Top.Assign(c);
            }
            else
            {
                updated = e.Top != null || updated;
                e.Top = null;
            }
            return updated;
        }

        /// <summary>
        /// The action depends on SelectAll. All removes any top clause, Top makes sure a TOP rows
        /// node exists and updates its count and START AT, and First makes sure a FIRST/SKIP node
        /// exists.
        /// </summary>
        bool SaveSybase(SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
        {
            bool updated = false;
            SybaseSubQuerySelectExpressionExtender e = (SybaseSubQuerySelectExpressionExtender)q.Extender;

            switch (SelectAll)
            {
                case SelectAllEnum.All:
                    updated = e.Top != null || updated;
                    e.Top = null;
                    break;
                case SelectAllEnum.Top:
                    SQLSubQueryTopRows c;

                    // A top node of another kind is dropped first, so the following null check
                    // creates the TOP rows node it needs.
                    if (e.Top != null)
                        if (!(e.Top is SQLSubQueryTopRows))
                        {
                            e.Top = null;
                            updated = true;
                        }

                    if (e.Top == null)
                    {
                        e.Top = new SQLSubQueryTopRows(SQLContext);
                        updated = true;
                    }

                    c = (SQLSubQueryTopRows)e.Top;

                    var sx = SQLContext.ParseExpression(FetchFirstText);
                    updated = c.Count != sx || updated;
                    c.Count = sx;

                    // An existing START AT token is edited in place, and a new token is created
                    // only when there is none. Turning StartingAt off removes the token.
                    if (StartingAt == true)
                    {
                        if (c.Starting == null)
                        {
                            updated = true;
                            c.Starting = new AstTokenNumber(SQLContext, StartingAtText);
                        }
                        else
                        {
                            updated = c.Starting.Token != StartingAtText || updated;
                            c.Starting.Token = StartingAtText;
                        }
                    }
                    else
                    {
                        updated = c.Starting != null || updated;
                        c.Starting = null;
                    }
              
                    break;
                // An existing FIRST/SKIP clause is kept as it is. Only its presence is written,
                // not any count.
                case SelectAllEnum.First:
                    if (e.Top != null)
                        if (!(e.Top is SQLSubQueryFirstSkipClause))
                        {
                            updated = e.Top != null || updated;
                            e.Top = null;
                        }

                    if (e.Top == null)
                    {
                        updated = true;
                        e.Top = new SQLSubQueryFirstSkipClause(SQLContext);
                    }
                    break;
            }
            return updated;
        }

        /// <summary>
        /// SQLite keeps LIMIT on the root statement through the PostgreSQL statement extender. The
        /// node kind follows FetchOffset: SQLLimitOffset when an offset is wanted, plain SQLLimit
        /// otherwise.
        /// </summary>
        bool SaveSQLite(UnionSubQuery usq, BaseSQLContext SQLContext)
        {
            bool updated = false;

            var root = usq.RootQuery;
            var rAST = root.SubQueryAST;
            PostgreSQLSubSelectStatementExtender e = (PostgreSQLSubSelectStatementExtender)rAST.Extender;

            if (FetchLimit == true)
            {
                if (e.Limit != null)
                {
                    // In the cases this condition lists, the existing node is disposed and
                    // dropped, so the next block rebuilds it as the kind FetchOffset asks for.
                    if (FetchOffset == true && !((e.Limit is SQLLimitOffset) && (e.Limit is SQLOffsetLimit)) ||
                        FetchOffset != true && (e.Limit is SQLLimitOffset) ||
                        (e.Limit is SQLOffsetLimit))
                    {
                        e.Limit.Dispose();
                        e.Limit = null;
                    }
                }

                if (e.Limit == null)
                {
                    if (FetchOffset == true)
                        e.Limit = new SQLLimitOffset(SQLContext);
                    else
                        e.Limit = new SQLLimit(SQLContext);
                }

                // This parse is not inside a try, so an empty or non-numeric FetchLimitText throws
                // out of Save. Offset parse failures below are swallowed, and the offset keeps its
                // previous value.
                e.Limit.Limit = int.Parse(FetchLimitText);
                if (FetchOffset == true)
                {
                    try
                    {
                        if (e.Limit is SQLLimitOffset)
                            ((SQLOffsetLimit)(SQLLimitOffset)e.Limit).Offset = int.Parse(FetchOffsetText);
                        else
                            ((SQLOffsetLimit)e.Limit).Offset = int.Parse(FetchOffsetText);
                    }
                    catch (Exception)
                    { }
                }
            }
            else
                if (e.Limit != null)
                {
                    e.Limit.Dispose();
                    e.Limit = null;
                }
            return updated;
        }

        /// <summary>
        /// LIMIT and OFFSET are separate nodes on the root statement. Each is created when missing,
        /// or disposed and removed when its flag is off. If the text fails to parse, the exception
        /// is swallowed and the node keeps whatever value it already had. The INTO clause here is
        /// not gated by DenyIntoClause.
        /// </summary>
        bool SavePostgreSQL(UnionSubQuery usq, SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
        {
            bool updated = false;
            PostgreSQLSubQuerySelectExpressionExtender e = (PostgreSQLSubQuerySelectExpressionExtender)q.Extender;

            var root = usq.RootQuery;
            var rAST = root.SubQueryAST;
            PostgreSQLSubSelectStatementExtender e1 = (PostgreSQLSubSelectStatementExtender)rAST.Extender;

            if (FetchLimit == true)
            {
                if (e1.Limit == null)
                    e1.Limit = new SQLLimit(SQLContext);
                try
                {
                    e1.Limit.Limit = int.Parse(FetchLimitText);
                }
                catch (Exception)
                { }
            }
            else
                if (e1.Limit != null)
                {
                    e1.Limit.Dispose();
                    e1.Limit = null;
                }

            if (FetchOffset == true)
            {
                if (e1.Offset == null)
                    e1.Offset = new SQLOffset(SQLContext);
                try
                {
                    e1.Offset.Offset = int.Parse(FetchOffsetText);
                }
                catch (Exception)
                { }
            }
            else
                if (e1.Offset != null)
                {
                    e1.Offset.Dispose();
                    e1.Offset = null;
                }

            // An existing INTO clause is always disposed and rebuilt from Table and Temporary,
            // never edited in place. A null Temporary becomes false.
            if (Into == true)
            {
                if (e.IntoClause != null)
                {
                    e.IntoClause.Dispose();
                    e.IntoClause = null;
                }

                e.IntoClause = new PostgreSQLSelectIntoClause(SQLContext);
                e.IntoClause.Temporary = Temporary == true;
                e.IntoClause.TableName = SQLContext.ParseQualifiedNameQuoteIfNeed(Table);
            }
            else
                if (e.IntoClause != null)
                {
                    e.IntoClause.Dispose();
                    e.IntoClause = null;
                }
            return updated;
        }

        /// <summary>
        /// Sets or clears each option bit from its flag, removes any INTO file clause, and writes
        /// the ROLLUP flag, the LIMIT/OFFSET node and the lock mode.
        /// </summary>
        bool SaveMySQL(UnionSubQuery usq, SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
        {
            bool updated = false;
            MySQLSubQuerySelectExpressionExtender e = (MySQLSubQuerySelectExpressionExtender)q.Extender;

            ProcessOption(e, HighPriority, MySQLSubQuerySelectOption.hfHighPriority);
            ProcessOption(e, SQLBigResult, MySQLSubQuerySelectOption.hfSQLBigResult);
            ProcessOption(e, SQLBufferResult, MySQLSubQuerySelectOption.hfSQLBufferResult);
            ProcessOption(e, StraightJoin, MySQLSubQuerySelectOption.hfStraightJoin);
            ProcessOption(e, SQLSmallResult, MySQLSubQuerySelectOption.hfSQLSmallResult);
            ProcessOption(e, SQLCalcFoundRows, MySQLSubQuerySelectOption.hfSQLCalcFoundRows);

            // For example, SQLCacheOption = true with SQLCache = NoCache sets hfNoCache and clears
            // hfCache.
            if (SQLCacheOption == true)
            {
                ProcessOption(e, SQLCache == SQLCacheEnum.Cache, MySQLSubQuerySelectOption.hfCache);
                ProcessOption(e, SQLCache == SQLCacheEnum.NoCache, MySQLSubQuerySelectOption.hfNoCache);
            }
            else
            {
                e.Options &= ~MySQLSubQuerySelectOption.hfCache;
                e.Options &= ~MySQLSubQuerySelectOption.hfNoCache;
            }

            // Any INTO file clause present is removed on every save, since no field here describes
            // one.
            if (e.IntoFile != null)
            {
                e.IntoFile.Dispose();
                e.IntoFile = null;
            }

            MySQLGroupByListExtender grExt = (MySQLGroupByListExtender)usq.CriteriaList.GroupByAST.Extender;
            grExt.WithRollup = GroupByWithRollup == true;

            if (FetchLimit == true)
            {
                if (FetchOffset == true)
                {
                    // An existing node of either offset form is kept, and only its values are
                    // overwritten. Any other node is replaced by SQLLimitOffset.
                    if (e.Limit == null || !(e.Limit is SQLLimitOffset) && !(e.Limit is SQLOffsetLimit))
                        e.Limit = new SQLLimitOffset(SQLContext);
                    try
                    {
                        if (e.Limit is SQLLimitOffset)
                            ((SQLOffsetLimit)(SQLLimitOffset)e.Limit).Offset = int.Parse(FetchOffsetText);
                        else
                            ((SQLOffsetLimit)e.Limit).Offset = int.Parse(FetchOffsetText);
                    }
                    catch (Exception)
                    { }
                }
                else
                {
                    // Compares exact types, so an offset-capable node is replaced by a plain
                    // SQLLimit when no offset is wanted.
                    if ((e.Limit == null) || (e.Limit.GetType() != typeof(SQLLimit)))
                        e.Limit = new SQLLimit(SQLContext);
                }
                // A limit that fails to parse is swallowed and leaves the node's previous value.
                try
                {
                    e.Limit.Limit = int.Parse(FetchLimitText);
                }
                catch (Exception)
                { }

            }
            else
                e.Limit = null;

            if (Lock == true)
            {
                if (LockFor == LockEnum.ForUpdate)
                    e.Lock = MySQLSubQueryLockMode.ForUpdate;
                else if (LockFor == LockEnum.InShareMode)
                    e.Lock = MySQLSubQueryLockMode.InShareMode;
            }
            else
                e.Lock = MySQLSubQueryLockMode.None;

            return updated;
        }

        /// <summary>
        /// Builds a fresh TOP or TOP PERCENT node and either copies it into an existing node of the
        /// same type with Assign or installs it in place of the old one. The count is then parsed
        /// onto whichever node ends up in e.Top.
        /// </summary>
        bool SaveMSSQL(UnionSubQuery usq, SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
        {
            bool updated = false;
            MSSQLSubQuerySelectExpressionExtender e = (MSSQLSubQuerySelectExpressionExtender)q.Extender;

            if (FetchFirst == true)
            {
                SQLSubQueryTopPart c;
                if(FetchFirstPercent == true)
                    c = new SQLSubQueryTopPercent(SQLContext);
                else
                    c = new SQLSubQueryTopRows(SQLContext);
                if (FetchFirstWithTies == true)
                {
                    if (c.WithTies == null)
                        c.WithTies = new SQLSubQueryTopWithTies(SQLContext);
                    else
                        c.WithTies = null;
                }

                if (e.Top == null)
                    e.Top = c;
                else if (e.Top.GetType() != c.GetType())
                    e.Top = c;
                else
                    e.Top.Assign(c);

                if (e.Top is SQLSubQueryTopPercent)
                    ((SQLSubQueryTopRows)(SQLSubQueryTopPercent)e.Top).Count = SQLContext.ParseExpression(FetchFirstText);
                else if(e.Top is SQLSubQueryTopRows)
                    ((SQLSubQueryTopRows)e.Top).Count = SQLContext.ParseExpression(FetchFirstText);
            }
            else
                if (e.Top != null)
                {
                    e.Top.Dispose();
                    e.Top = null;
                }

            // INTO is always dropped and then rebuilt from IntoText only when Into is true. No
            // DenyIntoClause check is made here; LoadMSSQL sets Into to false when INTO is denied.
            if (e.Into != null)
            {
                e.Into.Dispose();
                e.Into = null;
            }

            if (Into == true)
            {
                e.Into = SQLContext.ParseQualifiedNameQuoteIfNeed(IntoText);
            }

            MSSQLGroupByListExtender grExt = (MSSQLGroupByListExtender)usq.CriteriaList.GroupByAST.Extender;
			grExt.All = GroupByAll == true;
            // Inverse of the mapping in LoadMSSQL. Codes 1 and 2 give CUBE and ROLLUP, and any
            // other value, including null, gives None.
            switch (GroupByWith)
            {
                case 1: grExt.GroupWith = MSSQLGroupByWith.Cube; break;
                case 2: grExt.GroupWith = MSSQLGroupByWith.RollUp; break;
                default: grExt.GroupWith = MSSQLGroupByWith.None; break;
            }

            return updated;
        }

        /// <summary>
        /// Writes TOP exactly as SaveMSSQL does. No INTO or GROUP BY options are written for this
        /// dialect.
        /// </summary>
        bool SaveTeradata(UnionSubQuery usq, SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
        {
            bool updated = false;
            TeradataSubQuerySelectExpressionExtender e = (TeradataSubQuerySelectExpressionExtender)q.Extender;

            if (FetchFirst == true)
            {
                SQLSubQueryTopPart c;
                if (FetchFirstPercent == true)
                    c = new SQLSubQueryTopPercent(SQLContext);
                else
                    c = new SQLSubQueryTopRows(SQLContext);
                if (FetchFirstWithTies == true)
                {
                    if (c.WithTies == null)
                        c.WithTies = new SQLSubQueryTopWithTies(SQLContext);
                    else
                        c.WithTies = null;
                }

                if (e.Top == null)
                    e.Top = c;
                else if (e.Top.GetType() != c.GetType())
                    e.Top = c;
                else
                    e.Top.Assign(c);

                if (e.Top is SQLSubQueryTopPercent)
                    ((SQLSubQueryTopRows)(SQLSubQueryTopPercent)e.Top).Count = SQLContext.ParseExpression(FetchFirstText);
                else if (e.Top is SQLSubQueryTopRows)
                    ((SQLSubQueryTopRows)e.Top).Count = SQLContext.ParseExpression(FetchFirstText);
            }
            else
                if (e.Top != null)
                {
                    e.Top.Dispose();
                    e.Top = null;
                }

            SQLGroupByType gbt = usq.CriteriaList.GroupByAST.GroupByType;

            return updated;
        }

        /// <summary>
        /// Mirrors LoadMSSQLCE. The edited count is wrapped back in parentheses before parsing, so
        /// "5" is stored as "(5)".
        /// </summary>
        bool SaveMSSQLCE(SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
        {
            bool updated = false;
            MSSQLSubQuerySelectExpressionExtender e = (MSSQLSubQuerySelectExpressionExtender)q.Extender;

            if (FetchFirst == true)
            {
                SQLSubQueryTopRows c = new SQLSubQueryTopRows(SQLContext);

                if (e.Top == null)
                    e.Top = c;
                else if (e.Top.GetType() != c.GetType())
                    e.Top = c;
                else
                    e.Top.Assign(c);

                ((SQLSubQueryTopRows)e.Top).Count = SQLContext.ParseExpression("(" + FetchFirstText + ")");
            }
            else
                if (e.Top != null)
                {
                    e.Top.Dispose();
                    e.Top = null;
                }
            return updated;
        }

        /// <summary>
        /// The count is stored as a number token built from the raw text, not as a parsed
        /// expression. The old count node is disposed before being replaced.
        /// </summary>
        bool SaveDB2(SQLSubQuerySelectExpression q, BaseSQLContext SQLContext)
        {
            bool updated = false;
            DB2SubQuerySelectExpressionExtender e = (DB2SubQuerySelectExpressionExtender)q.Extender;

            if (FetchFirst == true)
            {
                if (e.FetchFirst == null)
                    e.FetchFirst = new SQLFetchFirst(SQLContext);
                if (e.FetchFirst.Count != null)
                    e.FetchFirst.Count.Dispose();
                e.FetchFirst.Count = new AstTokenNumber(SQLContext, FetchFirstText);
            }
            else
                if (e.FetchFirst != null)
                {
                    e.FetchFirst.Dispose();
                    e.FetchFirst = null;
                }

            // For DB2, any select mode other than DISTINCT or ALL set earlier in Save is removed
            // after this method runs.
            if (q.SelectMode != null && !(q.SelectMode is SQLSubQuerySelectModeDistinct) && !(q.SelectMode is SQLSubQuerySelectModeAll))
            {
                q.SelectMode.Dispose();
                q.SelectMode = null;
            }
            return updated;
        }

        /// <summary>
        /// Reports a change when a TOP node is created, replaced or removed, or when any INTO
        /// clause was present. An existing INTO is always removed and then rebuilt from IntoText,
        /// but only if the provider allows INTO and Into is true. So when INTO is denied, saving
        /// strips it.
        /// </summary>
        bool SaveAccess(BaseSQLContext SQLContext, SQLSubQuerySelectExpression q)
        {
            bool changed = false;
            AccessSubQuerySelectExpressionExtender e = (AccessSubQuerySelectExpressionExtender)q.Extender;

            if (FetchFirst == true)
            {
              
                SQLSubQueryTopPart c;
                if (FetchFirstPercent == true)
                    c = new SQLSubQueryTopPercent(SQLContext);
                else
                    c = new SQLSubQueryTopRows(SQLContext);

                // For example, FetchFirst = true and FetchFirstPercent = true over an existing
                // plain TOP node: the types differ, so the percent node replaces it and the result
                // is true.
                if (e.Top == null)
                {
                    changed = true;
                    e.Top = c;
                }
                else if (e.Top.GetType() != c.GetType())
                {
                    changed = true;
                    e.Top = c;
                }
                else
                {
                    changed = e.Top != c || changed;
                    e.Top.Assign(c);
                }

                if (e.Top is SQLSubQueryTopPercent)
                {
                    changed = ((SQLSubQueryTopRows)(SQLSubQueryTopPercent)e.Top).Count != SQLContext.ParseExpression(FetchFirstText) || changed;
                    ((SQLSubQueryTopRows)(SQLSubQueryTopPercent)e.Top).Count = SQLContext.ParseExpression(FetchFirstText);
                }
                else if (e.Top is SQLSubQueryTopRows)
                {
                    changed = ((SQLSubQueryTopRows)e.Top).Count != SQLContext.ParseExpression(FetchFirstText) || changed;
                    ((SQLSubQueryTopRows)e.Top).Count = SQLContext.ParseExpression(FetchFirstText);
                }
            }

            else
                if (e.Top != null)
                {
                    changed = true;
                    e.Top.Dispose();
                    e.Top = null;
                }

            if (e.Into != null)
            {
                changed = true;
                e.Into.Dispose();
                e.Into = null;
            }

            if (!SQLContext.SyntaxProvider.DenyIntoClause &&
                (Into == true)
                )
            {
                SQLQualifiedName n = SQLContext.ParseQualifiedNameQuoteIfNeed(IntoText);
                changed = e.Into != n || changed;
                e.Into = n;
            }
            return changed;
        }

        /// <summary>
        /// A true value sets the bit and false or null clears it, so the flag alone decides the bit
        /// whatever it was before. For example, HighPriority = null clears hfHighPriority.
        /// </summary>
        void ProcessOption(MySQLSubQuerySelectExpressionExtender e, bool? b, MySQLSubQuerySelectOption op)
        {
            if (b == true)
                e.Options |= op;
            else
                e.Options &= ~op;
        }
    }
}
