using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Represents the link manipulations operations.
    /// </summary>
    public enum LinkManipulations
    {
        /// <summary>
        /// The link manipulation operations are enabled.
        /// </summary>
        Allow,

        /// <summary>
        /// The link manipulation operations are disabled.
        /// </summary>
        Deny,

        /// <summary>
        /// The user will be allowed to join fields that form a foreign key constraint (in both directions).
        /// </summary>
        AllowForeignKeysOnly,

        /// <summary>
        /// The user will be allowed to build link only jointly type fields.
        /// </summary>
        LinkCompatibleTypesOnly
    }

    /// <summary>
    /// Represents the link side type.
    /// </summary>
    public enum LinkSideType
    {
        /// <summary>
        /// Inner join type.
        /// </summary>
        Inner,

        /// <summary>
        /// Outer join type.
        /// </summary>
        Outer,
    }

    /// <summary>
    /// Represents the place of the link condition in the query.
    /// </summary>
    public enum LinkPlace
    {
        /// <summary>
        /// FROM clause.
        /// </summary>
        From,

        /// <summary>
        /// WHERE clause.
        /// </summary>
        Where,
    }

    /// <summary>
    /// Represents the link cardinality style.
    /// </summary>
    public enum LinkMarkStyle
    {
        /// <summary>
        /// Links cardinality isn't drawn.
        /// </summary>
        Access,

        /// <summary>
        /// Microsoft-like cardinality is used.
        /// </summary>
        EnterpriseManager
    }

    /// <summary>
    /// Metadata item types.
    /// </summary>
    [System.Flags]
    public enum MetadataType
    {
        /// <summary>
        /// Root of the structure.
        /// </summary>
        Root = 1,

        /// <summary>
        /// Server.
        /// </summary>
        Server = 2,

        /// <summary>
        /// Database.
        /// </summary>
        Database = 4,

        /// <summary>
        /// Schema.
        /// </summary>
        Schema = 8,

        /// <summary>
        /// Package is a separate bit (0x10) and is counted among the namespace kinds, not the
        /// objects.
        /// </summary>
        Package = 0x10,

        /// <summary>
        /// Combination of all container levels between Root and objects; with Root it fills 0x1F,
        /// so Root can be added to it explicitly when needed.
        /// </summary>
        Namespaces = Server | Database | Schema | Package,

        /// <summary>
        /// Table.
        /// </summary>
        Table = 0x20,

        /// <summary>
        /// View.
        /// </summary>
        View = 0x40,

        /// <summary>
        /// Procedure.
        /// </summary>
        Procedure = 0x80,

        /// <summary>
        /// Synonym.
        /// </summary>
        Synonym = 0x100,

        /// <summary>
        /// Combination of Table, View, Procedure and Synonym, giving 0x1E0; tests against it match
        /// any of these four object kinds.
        /// </summary>
        Objects = Table | View | Procedure | Synonym,

        /// <summary>
        /// Aggregate has its own bit (0x200) but belongs to none of the composite groups, so group
        /// tests do not match it.
        /// </summary>
        Aggregate = 0x200,

        /// <summary>
        /// Parameter.
        /// </summary>
        Parameter = 0x400,

        /// <summary>
        /// Field.
        /// </summary>
        Field = 0x800,

        /// <summary>
        /// Foreign key.
        /// </summary>
        ForeignKey = 0x1000,

        /// <summary>
        /// Combination of Parameter, Field and ForeignKey, giving 0x1C00; these are items nested
        /// inside an object rather than objects themselves.
        /// </summary>
        ObjectMetadata = Parameter | Field | ForeignKey,

        /// <summary>
        /// User query Asterisk item.
        /// </summary>
        UserQuery = 0x2000,

        /// <summary>
        /// User query Field item.
        /// </summary>
        UserField = 0x4000,

        /// <summary>
        /// Every bit from Server (0x2) through UserField (0x4000); Root (0x1) is the only defined
        /// flag left out, so All &amp; Root is zero.
        /// </summary>
        All = 0x7FFE,
    }

    /// <summary>
    /// Represents the type of MetadataForeignKey cardinality.
    /// </summary>
    public enum MetadataForeignKeyCardinality
    {
        /// <summary>
        /// Cardinality of one end of a metadata foreign key, with the same member order as
        /// LinkCardinality; converting by numeric value relies on that order.
        /// </summary>
        Unknown,
        One,
        Many,
    }

    /// <summary>
    /// Represents the sent messages.
    /// </summary>
    public enum UserMessageId
    {
        /// <summary>
        /// Column name already used.
        /// </summary>
        ColumnNameAlreadyUsed,

        /// <summary>
        /// Deleting column alias cause conflict (in this case AQB should ask user before performing this operation).
        /// </summary>
        DeletingAliasCausesConflict,

        /// <summary>
        /// Selecting column expression cause conflict (in this case AQB should ask user before performing this operation).
        /// </summary>
        SelectingExpressionCausesConflict,

    }

    /// <summary>
    /// Describes a position in a text.
    /// </summary>
    public struct Pos
    {
        /// <summary>
        /// The zero-based position in the whole text.
        /// </summary>
        public int pos;
        /// <summary>
        /// The zero-based column position in the line.
        /// </summary>
        public int col;
        /// <summary>
        /// The zero-based number of line.
        /// </summary>
        public int line;
    }

    /// <summary>
    /// The search box dock.
    /// </summary>
    public enum SearchBoxDock
    {
        /// <summary>
        /// To the top side of the control.
        /// </summary>
        Top,

        /// <summary>
        /// To the bottom side of the control.
        /// </summary>
        Bottom
    }

    /// <summary>
    /// Represents the alignment for the tabs.
    /// </summary>
    public enum TabsAlignment
    {
        /// <summary>
        /// The tabs will be aligned to the left.
        /// </summary>
        Left,

        /// <summary>
        /// The tabs will be aligned to the right.
        /// </summary>
        Right,
    }

    /// <summary>
    /// Defines the walking stages of SQL syntax tree.
    /// </summary>
    public enum WalkStage
    {
        /// <summary>
        /// Occurs immediately upon entering a node and before visiting its nested elements. Node is a SQLSelectStmt, SQLInsertQuery, SQLDeleteQuery, SQLUpdateQuery, SQLInsertIntoQuery, SQLParamExpression, or SQLGenericUntypedExpression object specified in the NodeToVisit argument of SQLSyntaxVisitor.WalkThrough method.
        /// </summary>
        NodeEnter,

        /// <summary>
        /// Occurs immediately upon exiting a node after visiting all its nested elements. Node is a SQLSelectStmt, SQLInsertQuery, SQLDeleteQuery, SQLUpdateQuery, SQLInsertIntoQuery, SQLParamExpression, or SQLGenericUntypedExpression object specified in the NodeToVisit argument of SQLSyntaxVisitor.WalkThrough method.
        /// </summary>
        NodeExit,

        /// <summary>
        /// Occurs before visiting a child element (i.e. entering a subquery scope). Node is a subquery node (e.g. a SQLSelectStmt object).
        /// </summary>
        ScopeEnter,
    }

    /// <summary>
    /// Sets the method of skipping the prefix of an object name.
    /// </summary>
    public enum ObjectPrefixSkipping
    {
        /// <summary>
        /// Skip database name and server name.
        /// </summary>
        SkipAll,

        /// <summary>
        /// Skip database name.
        /// </summary>
        SkipDatabase,

        /// <summary>
        /// Don't skip names.
        /// </summary>
        SkipNothing,
    }

    /// <summary>
    /// Specifies the type of the SQL aggregate function parameters.
    /// </summary>
    public enum SQLAggregateParamPrefix
    {
        /// <summary>
        /// All.
        /// </summary>
        All = 0,

        /// <summary>
        /// Distinct.
        /// </summary>
        Distinct = 1,

        /// <summary>
        /// Unique.
        /// </summary>
        Unique = 2,
    }

    /// <summary>
    /// Specifies the method of new lines adding when the condition is formatting.
    /// </summary>
    public enum SQLBuilderConditionFormatNL
    {
        /// <summary>
        /// AQB doesn't add new lines in WHERE conditions.
        /// </summary>
        None,

        /// <summary>
        /// AQB adds a new line only after the last OR operator (that is not embedded into parentheses).
        /// Note that sub-queries are processed separately.
        /// </summary>
        TopmostOr,

        /// <summary>
        /// AQB adds a new line only after the last <i>stand-out</i> logical operator (OR, AND, XOR and other operators are processed separately).
        /// Note that sub-queries are processed separately.
        /// </summary>
        TopmostLogical,

        /// <summary>
        /// AQB adds new lines after each logical operator.
        /// </summary>
        AllLogical
    }

    /// <summary>
    /// Represents an SQL element type inside of <see cref="SQLBuilder"/> element.
    /// </summary>
    public enum SQLBuilderElementType
    {
        /// <summary>
        /// SQL Element type is a string.
        /// </summary>
        String,

        /// <summary>
        /// SQL Element type is a space.
        /// </summary>
        Space,

        /// <summary>
        /// SQL Element type is a signal about different newline options.
        /// </summary>
        NewLinePoint,

        /// <summary>
        /// SQL Element type is a signal about adding indent.
        /// </summary>
        AddIndent,

        /// <summary>
        /// SQL Element type is a signal about ending indent.
        /// </summary>
        EndIndent
    }

    /// <summary>
    /// Compare set type used for <see cref="SQLCompareConditionExpression"/> objects.
    /// </summary>
    public enum SQLCompareWithSet
    {
        /// <summary>
        /// All.
        /// </summary>
        All,

        /// <summary>
        /// Some.
        /// </summary>
        Some,

        /// <summary>
        /// Any.
        /// </summary>
        Any,
    }

    /// <summary>
    /// Grouping method used for GROUP BY clause.
    /// </summary>
    public enum SQLGroupByType
    {
        /// <summary>
        /// None.
        /// </summary>
        None = 0,

        /// <summary>
        /// Cube.
        /// </summary>
        Cube = 1,

        /// <summary>
        /// Rollup.
        /// </summary>
        Rollup = 2,
    }

    /// <summary>
    /// Specifies the ordering of null values.
    /// </summary>
    public enum SQLOrderByNullOrdering
    {
        /// <summary>
        /// Default ordering.
        /// </summary>
        Default,

        /// <summary>
        /// Nulls first.
        /// </summary>
        NullsFirst,

        /// <summary>
        /// Nulls last.
        /// </summary>
        NullsLast,
    }

    /// <summary>
    /// Represents the direction of sorting.
    /// </summary>
    public enum SQLOrderByOrders
    {
        /// <summary>
        /// Ascending.
        /// </summary>
        Asc,

        /// <summary>
        /// Descending.
        /// </summary>
        Desc,
    }

    /// <summary>
    /// Represents how the <see cref="SQLParamExpression"/> object is used.
    /// </summary>
    public enum QueryPart
    {
        /// <summary>
        /// Param Expression object is used within main query.
        /// </summary>
        Query,

        /// <summary>
        /// Param Expression object is used within subquery (used in parent select statement).
        /// </summary>
        SubQuery,

        /// <summary>
        /// Param Expression object is used within union subquery (grouped parent select statement).
        /// </summary>
        UnionSubQuery,
    }

    /// <summary>
    /// Defines the options to determine which metadata objects are displayed and in which order.
    /// </summary>
    public enum ObjectsSortingType
    {
        /// <summary>
        /// Sorts all items by name.
        /// </summary>
        Name,

        /// <summary>
        /// Sorts by item type first, then by name.
        /// </summary>
        TypeName,

        /// <summary>
        /// Sorts by name, but fields keep their own order.
        /// </summary>
        NameExceptFields,

        /// <summary>
        /// Sorts by type and then name, but fields keep their own order.
        /// </summary>
        TypeNameExceptFields,

        /// <summary>
        /// Keeps items in the order they were added.
        /// </summary>
        None,
    }

    /// <summary>
    /// Selects which Sybase server family's syntax applies; the first member is the default value.
    /// </summary>
    public enum SybaseServerVersion
    {
        SybaseASA,
        SybaseASE,
        SybaseIQ,
    }

    /// <summary>
    /// Specifies the Access/Jet version.
    /// </summary>
    public enum MSAccessServerVersion
    {
        /// <summary>
        /// The MS Access 97 (Jet 3.0) syntax should be used.
        /// </summary>
        MSJET3,

        /// <summary>
        /// The MS Access 2000 and later (Jet 4.0) syntax should be used.
        /// </summary>
        MSJET4,
    }

    /// <summary>
    /// Specifies the MS SQL Server syntax version.
    /// </summary>
    public enum MSSQLServerVersion
    {
        /// <summary>
        /// Activates auto-recognition of server version.
        /// </summary>
        /// <remarks>
        /// By default SQLBuilder is trying to recognize the server type automatically.
        /// But for the default connections (like all .Net data provider drivers) recognition is not completed.
        /// In this case SQLBuilder set <see cref="MSSQLServerVersion.MSSQL2005"/> version (because of ADO.Net dependency in our days).
        /// </remarks>
        Auto,

        /// <summary>
        /// The MS SQL Server 7.0 syntax should be used.
        /// </summary>
        MSSQL7,

        /// <summary>
        /// The MS SQL Server 2000 syntax should be used.
        /// </summary>
        MSSQL2000,

        /// <summary>
        /// The MS SQL Server 2005 syntax should be used.
        /// </summary>
        MSSQL2005,

        /// <summary>
        /// The MS SQL Server 2008 syntax should be used.
        /// </summary>
        MSSQL2008,

        /// <summary>
        /// The MS SQL Server 2012 syntax should be used.
        /// </summary>
        MSSQL2012,

        /// <summary>
        /// The MS SQL Server 2014 syntax should be used.
        /// </summary>
        MSSQL2014
    }

    /// <summary>
    /// Determines the type of aggregation to perform in the GROUP BY SQL clause.
    /// </summary>
    public enum MSSQLGroupByWith
    {
        /// <summary>
        /// The standard form of GROUP BY.
        /// </summary>
        None,

        /// <summary>
        /// Each permutation of grouping column expressions from the GROUP BY statement and the aggregate values generated.
        /// </summary>
        Cube,

        /// <summary>
        /// Grouping expressions from the GROUP BY statement and the aggregate values generated.
        /// </summary>
        Rollup,

    }

    /// <summary>
    /// Specifies the Oracle server syntax version.
    /// </summary>
    public enum OracleServerVersion
    {
        /// <summary>
        /// Members are declared from oldest to newest, so ordered comparisons between versions
        /// follow this declaration order.
        /// </summary>
        Oracle7,
        Oracle8,
        Oracle9,
        Oracle10,
        Oracle11,
    }

    /// <summary>
    /// Oracle navigation option; None means no option is emitted and, being first, it is the
    /// default value.
    /// </summary>
    public enum OracleNavType
    {
        None,
        Ignore,
        Keep,
    }

    /// <summary>
    /// Selects between the PARTITION and SUBPARTITION forms of a partition clause.
    /// </summary>
    public enum OraclePartitionType
    {
        Partition,
        SubPartition,
    }

    /// <summary>
    /// Selects whether all rows or only the updated rows are returned.
    /// </summary>
    public enum OracleReturnRowsType
    {
        All,
        Updated,
    }

    /// <summary>
    /// Oracle FOR UPDATE wait mode; Default emits neither NOWAIT nor WAIT and, being first, it is
    /// the default value.
    /// </summary>
    public enum OracleSQLForUpdateWaitMode
    {
        Default,
        NoWait,
        Wait,
    }

    /// <summary>
    /// Order type for Oracle MODEL rules; None means no order keyword and is the default value. The
    /// member name Sequental is referred to as written.
    /// </summary>
    public enum OracleSQLModelOrderType
    {
        None,
        Automatic,
        Sequental,
    }

    /// <summary>
    /// Update type for Oracle MODEL rules; None is the default value.
    /// </summary>
    public enum OracleSQLModelUpdateType
    {
        None,
        Update,
        Upsert,
        UpsertAll,
    }

    /// <summary>
    /// Restriction added to an Oracle subquery: WITH READ ONLY or WITH CHECK OPTION.
    /// </summary>
    public enum OracleSQLSubQueryRestrictionType
    {
        WithReadOnly,
        WithCheckOption,
    }

    /// <summary>
    /// Uniqueness option for an Oracle MODEL clause; None is the default value.
    /// </summary>
    public enum OracleUniqueType
    {
        None,
        Dimension,
        SingleReference,
    }

    /// <summary>
    /// Types of MySQL LOCK parameter.
    /// </summary>
    public enum MySQLSubQueryLockMode
    {
        /// <summary>
        /// No locking is done.
        /// </summary>
        None,

        /// <summary>
        /// Each row scanned sets an exclusive lock on the value.
        /// </summary>
        ForUpdate,

        /// <summary>
        /// Each row scanned sets a shared lock on the value.
        /// </summary>
        LockInShare,

    }

    /// <summary>
    /// MySQL SELECT options.
    /// </summary>
    [System.Flags]
    public enum MySQLSubQuerySelectOption
    {
        /// <summary>
        /// Each option is a separate bit so several SELECT modifiers can be combined; there is no
        /// zero member, so a value of 0 means no options.
        /// </summary>
        HighPriority = 0x1,
        StraightJoin = 0x2,
        SQLSmallResult = 0x4,
        SQLBigResult = 0x8,
        SQLBufferResult = 0x10,
        /// <summary>
        /// SQLCache and SQLNoCache are separate bits, so both can be set at once unless the code
        /// using them prevents it.
        /// </summary>
        SQLCache = 0x20,
        SQLNoCache = 0x40,
        SQLCalcFoundRows = 0x80,
    }

    /// <summary>
    /// Server variants when SQL syntax supports current connected server.
    /// </summary>
    public enum SyntaxSupportsConectedServer
    {
        /// <summary>
        /// Yes.
        /// </summary>
        Yes,

        /// <summary>
        /// No.
        /// </summary>
        No,

        /// <summary>
        /// Maybe.
        /// </summary>
        Maybe,

        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown,
    }
}
