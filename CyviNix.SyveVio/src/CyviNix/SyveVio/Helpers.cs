/*
 * Holds shared static state and helper routines for the SQL query model. The static constructor
 * fills registries of syntax providers and link painters, localized sort and condition labels, and
 * an integer-code-to-DbType map; field initializers run first, so every registry exists before it
 * is filled. The expression routines rewrite SQL expression trees in place, removing brackets,
 * collapsing double NOTs and flattening nested AND/OR collections, with SimplifyExpression driving
 * the others. In several places a child is detached before its old container is disposed, so the
 * caller takes over the returned subtree. The remaining helpers cover qualified-name comparison
 * and extraction, list merging and resizing, XML child lookup and creation, SQL string quoting,
 * type mapping and small WinForms pieces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace CyviNix.SyveVio
{
    public static partial class Helpers
    {
        public static WayPointListsCache WayPointListCache = new WayPointListsCache();
        /// <summary>
        /// Created here, ahead of the static constructor, which reads it to fill SortTypeNames and
        /// ConditionTypes.
        /// </summary>
        public static Localizer Localizer = new Localizer();
        internal static SQLBuilderFast FastSqlBuilder = new SQLBuilderFast(null);
        /// <summary>
        /// Selects instance members of any visibility; static members are not included, so
        /// reflection lookups with these flags find only instance fields, properties and methods.
        /// </summary>
        internal static BindingFlags ReflectionBindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Default painter instance; LinkPainterRegistry below separately records the painter types
        /// registered in the static constructor.
        /// </summary>
        internal static LinkPainter ActiveLinkPainter = new LinkPainterAccess(null);
        internal static LinkPainters LinkPainterRegistry = new LinkPainters();
        /// <summary>
        /// Filled by the static constructor; the order of registration is the order in which
        /// AutodetectSyntaxProvider probes the providers.
        /// </summary>
        public static SyntaxProviderList SyntaxProviderList = new SyntaxProviderList();
        public static MetadataProviderList MetadataProviderList = new MetadataProviderList();
        /// <summary>
        /// Three slots filled by the static constructor: slot 0 is the empty string and slots 1 and
        /// 2 are strings obtained through Localizer.
        /// </summary>
        public static string[] SortTypeNames = new string[3];
        public static string[] ConditionTypes = new string[3];
        /// <summary>
        /// None is part of each set, so an item with no condition kind is accepted by WHERE-only,
        /// HAVING-only and all-kinds checks alike.
        /// </summary>
        public static ConditionType[] ConditionsWhereCompatible = new ConditionType[] { ConditionType.None, ConditionType.Where };
        public static ConditionType[] ConditionsHavingCompatible = new ConditionType[] { ConditionType.None, ConditionType.Having };
        public static ConditionType[] ConditionsAll = new ConditionType[] { ConditionType.None, ConditionType.Where, ConditionType.Having };

        /// <summary>
        /// Indexed by an integer type number in GuessTypeFromXMLValue, where index 0 and numbers
        /// outside 1..Length-1 both give DbType.Object. Several indices share a DbType, so the
        /// table cannot be inverted.
        /// </summary>
        internal static DbType[] DbTypeByIndex = new DbType[]
        {
            DbType.Object, DbType.AnsiString, DbType.Int16, DbType.Int32, DbType.UInt16, DbType.Boolean,
            DbType.Double, DbType.Currency, DbType.Decimal, DbType.Date, DbType.Time, DbType.DateTime,
            DbType.Binary, DbType.Binary, DbType.Int32, DbType.Binary, DbType.String, DbType.Binary,
            DbType.Binary, DbType.Object, DbType.Object, DbType.Binary, DbType.Object, DbType.AnsiStringFixedLength,
            DbType.String, DbType.Int64, DbType.Object, DbType.Object, DbType.Object, DbType.Object,
            DbType.Binary, DbType.Binary, DbType.Object, DbType.Object, DbType.Object, DbType.Guid,
            DbType.DateTime, DbType.Decimal
        };

        /// <summary>
        /// Filled in the static constructor with Dictionary.Add, which throws on a repeated key, so
        /// each code may appear only once.
        /// </summary>
        internal static Dictionary<int, DbType> OdbcToDbTypeMap = new Dictionary<int, DbType>();

        /// <summary>
        /// List-backed, so Contains scans the 13 entries one by one.
        /// </summary>
        public static ICollection<DbType> NumericTypes = new List<DbType>()
        {
            DbType.Byte, DbType.Currency, DbType.Decimal, DbType.Double, DbType.Int16, DbType.Int32,
            DbType.Int64, DbType.SByte, DbType.Single, DbType.UInt16, DbType.UInt32, DbType.UInt64,
            DbType.VarNumeric
        };

        /// <summary>
        /// A HashSet, so an object is held at most once and adding it again leaves the set
        /// unchanged.
        /// </summary>
        public static ICollection<MetadataObject> LoadingVirtualObjects = new HashSet<MetadataObject>();

        /// <summary>
        /// Runs once, on first use of Helpers, after all field initializers above. An exception
        /// here surfaces as a TypeInitializationException and leaves the type unusable for the rest
        /// of the process.
        /// </summary>
        static Helpers()
        {
            // Registration order matters: AutodetectSyntaxProvider returns the first definite
            // match in this order and otherwise the first uncertain one, so a provider listed
            // earlier wins ties. AutoSyntaxProvider and GenericSyntaxProvider are skipped during
            // that probing.
            SyntaxProviderList.RegisterSyntaxProvider(typeof(AutoSyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(SQL92SyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(SQL89SyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(SQL2003SyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(AdvantageSyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(DB2SyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(FirebirdSyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(InformixSyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(MSAccessSyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(MSSQLSyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(MSSQLCESyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(MSSQLAzureSyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(MySQLSyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(NetezzaSyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(OracleSyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(PostgreSQLSyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(SQLiteSyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(SybaseSyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(TeradataSyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(VistaDBSyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(SapHanaSyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(QuickBooksSyntaxProvider));
            SyntaxProviderList.RegisterSyntaxProvider(typeof(GenericSyntaxProvider));

            // Slot 0 stays empty; slots 1 and 2 come from Localizer, each call passing a resource
            // key and a Constants string.
            SortTypeNames[0] = "";
            SortTypeNames[1] = Localizer.GetString(ResourceStrings.GetInternedString("", 60929), Constants.strSortTypeAscending);
            SortTypeNames[2] = Localizer.GetString(ResourceStrings.GetInternedString("", 59633), Constants.strSortTypeDescending);
            ConditionTypes[0] = "";
            ConditionTypes[1] = Localizer.GetString(ResourceStrings.GetInternedString("", 63471), Constants.strConditionTypeWhere);
            ConditionTypes[2] = Localizer.GetString(ResourceStrings.GetInternedString("", 61002), Constants.strConditionTypeHaving);

            // Registers painter types, not instances; ActiveLinkPainter already holds its own
            // LinkPainterAccess instance.
            LinkPainterRegistry.RegisterPainter(typeof(LinkPainterSimple));
            LinkPainterRegistry.RegisterPainter(typeof(LinkPainterMSSQL));
            LinkPainterRegistry.RegisterPainter(typeof(LinkPainterAccess));

            // Several codes collapse onto one DbType (the keys 6, 7 and 8 all give Double, and
            // several keys give String), so the map only works one way.
            OdbcToDbTypeMap.Add(-7, DbType.Byte);
            OdbcToDbTypeMap.Add(-6, DbType.Byte);
            OdbcToDbTypeMap.Add(5, DbType.Int16);
            OdbcToDbTypeMap.Add(4, DbType.Int32);
            OdbcToDbTypeMap.Add(-5, DbType.Int64);
            OdbcToDbTypeMap.Add(6, DbType.Double);
            OdbcToDbTypeMap.Add(7, DbType.Double);
            OdbcToDbTypeMap.Add(8, DbType.Double);
            OdbcToDbTypeMap.Add(2, DbType.Decimal);
            OdbcToDbTypeMap.Add(3, DbType.Decimal);
            OdbcToDbTypeMap.Add(1, DbType.String);
            OdbcToDbTypeMap.Add(12, DbType.String);
            OdbcToDbTypeMap.Add(-1, DbType.String);
            OdbcToDbTypeMap.Add(91, DbType.Date);
            OdbcToDbTypeMap.Add(92, DbType.Time);
            OdbcToDbTypeMap.Add(93, DbType.DateTime);
            OdbcToDbTypeMap.Add(-2, DbType.Binary);
            OdbcToDbTypeMap.Add(-3, DbType.Binary);
            OdbcToDbTypeMap.Add(-4, DbType.Binary);
            OdbcToDbTypeMap.Add(1111, DbType.Object);
            OdbcToDbTypeMap.Add(2000, DbType.Object);
            OdbcToDbTypeMap.Add(2001, DbType.Object);
            OdbcToDbTypeMap.Add(2002, DbType.Object);
            OdbcToDbTypeMap.Add(2003, DbType.Object);
            OdbcToDbTypeMap.Add(2004, DbType.Binary);
            OdbcToDbTypeMap.Add(2005, DbType.String);
            OdbcToDbTypeMap.Add(2006, DbType.Object);
            OdbcToDbTypeMap.Add(70, DbType.Object);
            OdbcToDbTypeMap.Add(16, DbType.Boolean);
            OdbcToDbTypeMap.Add(-8, DbType.Int32);
            OdbcToDbTypeMap.Add(-15, DbType.String);
            OdbcToDbTypeMap.Add(-9, DbType.String);
            OdbcToDbTypeMap.Add(-16, DbType.String);
            OdbcToDbTypeMap.Add(2011, DbType.String);
            OdbcToDbTypeMap.Add(2009, DbType.Xml);
        }

        /// <summary>
        /// Walks the DBLink chain. The name counts as empty only if it and every linked name have
        /// zero parts. A null name is empty, and a name with no parts of its own but a non-empty
        /// DBLink is not.
        /// </summary>
        public static bool IsQualifiedNameEmpty(SQLQualifiedName name)
        {
            while (name != null)
            {
                if (name.Count > 0)
                    return false;
                name = name.DBLink;
            }
            return true;
        }

        /// <summary>
        /// Recursively rewrites, in place, comparisons of a logical expression against a keyword.
        /// Collections, NOT and brackets are descended into. A binary '=' whose left side is
        /// logical and whose right side is a single keyword token is replaced by its left side when
        /// the upper-cased token equals Constants.strTrue, and by NOT of its left side when it
        /// equals Constants.strObvious. Everything else is returned unchanged.
        /// </summary>
        internal static SQLExpressionItem ExpressionPropagateNot(SQLExpressionItem a)
        {
            if (a is SQLExpressionLogicalCollection)
            {
                SQLExpressionLogicalCollection ac = (SQLExpressionLogicalCollection)a;
                // Goes from the last item down, so extracting item i and reinserting its
                // replacement at i never shifts an index still to be visited; a null result is not
                // reinserted.
                for (int i = ac.Count - 1; i >= 0; i--)
                {
                    SQLExpressionItem item = ExpressionPropagateNot(ac.Extract(i));
                    if (item != null)
                        ac.Insert(i, item);
                }
                return a;
            }
            else if (a is SQLExpressionNot)
            {
                SQLExpressionNot na = (SQLExpressionNot)a;
                SQLExpressionItem ac = na.LExpression;
                na.LExpression = ExpressionPropagateNot(ac);
                return na;
            }
            else if (a is SQLExpressionBrackets)
            {
                SQLExpressionBrackets ba = (SQLExpressionBrackets)a;
                SQLExpressionItem ac = ba.LExpression;
                ba.LExpression = ExpressionPropagateNot(ac);
                return ba;
            }
            else if (a is SQLExpressionOperatorBinary)
            {
                SQLExpressionOperatorBinary ua = (SQLExpressionOperatorBinary)a;
                if (ua.LExpression != null && ua.LExpression.IsLogical() && ua.RExpression is SQLExpressionConstant && ua.OperatorObj.OperatorName == "=")
                {
                    SQLExpressionConstant bc = (SQLExpressionConstant)ua.RExpression;
                    if (bc.Count == 1 && bc.Items[0] is AstTokenKeyword)
                    {
                        // ToUpper, under the current culture, makes the keyword match
                        // case-insensitive.
                        string l = ((AstTokenKeyword)bc.Items[0]).Token.ToUpper();
                        if (l == Constants.strTrue || l == Constants.strObvious)
                        {
                            bool negate = l == Constants.strObvious;
                            SQLExpressionItem bu = ua.LExpression;
                            // Detaches the left operand so the comparison node no longer holds the
                            // subtree that is returned in its place.
                            ua.LExpression = null;
                            ua = null;
                            if (negate)
                            {
                                bu = new SQLExpressionNot(bu.SQLContext, bu);
                            }
                            return bu;
                        }
                        else
                            return a;
                    }
                    else
                        return a;
                }
                else
                    return a;
            }
            else
                return a;
        }

        /// <summary>
        /// Compares two expressions by their generated SQL text, rendering both through the builder
        /// of a's context. Two nulls are equal; exactly one null is not.
        /// </summary>
        internal static bool ExpressionsEqualBySql(SQLExpressionItem a, SQLExpressionItem b)
        {
            if (a == null && b == null)
                return true;
            if (a == null || b == null)
                return false;
            BaseSQLContext con = a.SQLContext;
            string sql1 = a.GetSQL(con.SQLBuilderExpressionForServer);
            string sql2 = b.GetSQL(con.SQLBuilderExpressionForServer);
            return sql1 == sql2;
        }

        /// <summary>
        /// Only reads: returns the innermost non-bracket expression without detaching it, so the
        /// bracket nodes still hold it. ExpressionExtractFromBrackets, by contrast, detaches.
        /// </summary>
        public static SQLExpressionItem ExpressionRemoveBrackets(SQLExpressionItem expression)
        {
            while ((expression != null) && (expression is SQLExpressionBrackets))
                expression = ((SQLExpressionBrackets)expression).LExpression;
            return expression;
        }

        /// <summary>
        /// True when the expression, ignoring brackets, is a NOT whose operand, ignoring brackets,
        /// is again a NOT; notItem then receives that inner NOT. Example: NOT((NOT x)) gives true,
        /// with notItem = NOT x.
        /// </summary>
        private static bool ExpressionFindDoubleNot(SQLExpressionItem expression, out SQLExpressionItem notItem)
        {
            expression = ExpressionRemoveBrackets(expression);
            if (expression == null || !(expression is SQLExpressionNot) || ((SQLExpressionNot)expression).LExpression == null)
            {
                notItem = null;
                return false;
            }
            notItem = ExpressionRemoveBrackets(((SQLExpressionNot)expression).LExpression);
            return notItem != null && notItem is SQLExpressionNot;
        }

        /// <summary>
        /// Removes NOTs in pairs until none remain doubled: NOT NOT x becomes x, and NOT NOT NOT x
        /// becomes NOT x. The inner NOT's operand is detached first, then the outer expression is
        /// disposed and the operand takes its place.
        /// </summary>
        private static SQLExpressionItem ExpressionExtractNot(SQLExpressionItem expression)
        {
            SQLExpressionItem notItem;
            while (ExpressionFindDoubleNot(expression, out notItem))
            {
                SQLExpressionItem not1LExpression = ((SQLExpressionNot)notItem).LExpression;
                ((SQLExpressionNot)notItem).LExpression = null;
                expression.Dispose();
                expression = not1LExpression;
            }
            return expression;
        }

        /// <summary>
        /// True when the expression, ignoring brackets, is a NOT applied to an AND or OR
        /// collection, possibly bracketed; notExpression receives that collection.
        /// </summary>
        private static bool ExpressionExtractBracketsAsNot(SQLExpressionItem expression, out SQLExpressionItem notExpression)
        {
            expression = ExpressionRemoveBrackets(expression);
            if (expression == null || !(expression is SQLExpressionNot) || ((SQLExpressionNot)expression).LExpression == null)
            {
                notExpression = null;
                return false;
            }
            notExpression = ExpressionRemoveBrackets(((SQLExpressionNot)expression).LExpression);
            return notExpression != null && notExpression is SQLExpressionLogicalCollection;
        }

        /// <summary>
        /// Builds a collection of the opposite kind (AND becomes OR, any other collection becomes
        /// AND), moves the items into it with TakeItemsFrom and disposes the old NOT. The caller
        /// must use the returned collection in place of the NOT.
        /// </summary>
        private static SQLExpressionLogicalCollection ExpressionPushBracketsAsNot(SQLExpressionNot notExpression, SQLExpressionLogicalCollection expression)
        {
            if (expression is SQLExpressionAnd)
            {
                SQLExpressionLogicalCollection cOr = new SQLExpressionOr(expression.SQLContext);
                cOr.TakeItemsFrom(expression, true);
                notExpression.Dispose();
                return cOr;
            }
            else
            {
                SQLExpressionLogicalCollection cAnd = new SQLExpressionAnd(expression.SQLContext);
                cAnd.TakeItemsFrom(expression, true);
                notExpression.Dispose();
                return cAnd;
            }
        }

        /// <summary>
        /// Simplifies each item and splices it into the parent when it is a collection of the same
        /// kind or has at most one item. Items are visited last to first, so insertions at i leave
        /// unvisited positions alone; inner items are also inserted last to first at i, which keeps
        /// their order. Example: AND(a, AND(b, c)) becomes AND(a, b, c), and a one-item OR(y)
        /// inside an AND becomes y. Items that simplify to null are dropped.
        /// </summary>
        private static void ExpressionPackSimilarItems(SQLExpressionLogicalCollection expression)
        {
            for (int i = expression.Count - 1; i >= 0; i--)
            {
                SQLExpressionItem bExp = SimplifyExpression(expression.Extract(i));
                if (bExp == null)
                    continue;
                if (bExp is SQLExpressionLogicalCollection && (bExp.GetType() == expression.GetType() || ((SQLExpressionLogicalCollection)bExp).Count <= 1))
                {
                    for (int k = ((SQLExpressionLogicalCollection)bExp).Count - 1; k >= 0; k--)
                        expression.Insert(i, ((SQLExpressionLogicalCollection)bExp).Extract(k));
                    bExp.Dispose();
                }
                else
                    expression.Insert(i, bExp);
            }
        }

        /// <summary>
        /// Unwraps nested brackets and detaches the innermost bracket's operand before returning
        /// it. The bracket nodes stay chained to each other but no longer hold the result. With no
        /// brackets, the expression is returned as is.
        /// </summary>
        public static SQLExpressionItem ExpressionExtractFromBrackets(SQLExpressionItem expression)
        {
            SQLExpressionBrackets eb = null;
            while (expression != null && expression is SQLExpressionBrackets)
            {
                eb = (SQLExpressionBrackets)expression;
                expression = eb.LExpression;
            }
            if (eb != null)
                eb.LExpression = null;
            return expression;
        }

        /// <summary>
        /// An item whose unbracketed form is an OR keeps its brackets, because OR binds looser than
        /// AND and unwrapping would change the meaning. Every other item is unwrapped and replaced
        /// in place.
        /// </summary>
        public static void RemoveBracketsInAndExpression(SQLExpressionAnd and)
        {
            for (int i = 0; i < and.Count; i++)
            {
                SQLExpressionItem item = and[i];
                SQLExpressionItem bItem = ExpressionRemoveBrackets(item);
                if (bItem is SQLExpressionOr)
                    continue;
                bItem = ExpressionExtractFromBrackets(item);
                if (item != bItem)
                    and[i] = bItem;
            }
        }

        /// <summary>
        /// Every item is unwrapped, since AND and simpler terms bind at least as tightly as OR.
        /// Unwrapped AND items are then cleared of brackets around their non-OR items.
        /// </summary>
        public static void RemoveBracketsInORExpression(SQLExpressionOr or)
        {
            for (int i = 0; i < or.Count; i++)
            {
                SQLExpressionItem item = or[i];
                SQLExpressionItem extItem = ExpressionExtractFromBrackets(item);
                if (item != extItem)
                    or[i] = extItem;
                if (extItem is SQLExpressionAnd)
                    RemoveBracketsInAndExpression((SQLExpressionAnd)extItem);
            }
        }

        /// <summary>
        /// Unwraps the outer brackets, disposes the emptied bracket chain if there was one, then
        /// simplifies what was inside. The caller hands over cond and must use the returned
        /// expression, which may be null.
        /// </summary>
        internal static SQLExpressionItem SimplifyBracketedExpression(SQLExpressionItem cond)
        {
            SQLExpressionItem extCond = ExpressionExtractFromBrackets(cond);
            if (!object.ReferenceEquals(extCond, cond))
                cond.Dispose();
            return SimplifyExpression(extCond);
        }

        /// <summary>
        /// Entry point for expression cleanup. Only NOT expressions and AND/OR collections, seen
        /// through brackets, are touched; anything else comes back unchanged. The steps run in
        /// order: drop double NOTs, turn a NOT over a collection into a collection of the opposite
        /// kind, flatten and simplify nested items, discard an emptied collection, then strip
        /// redundant brackets. Parts of the input may be disposed, so callers must use the result.
        /// </summary>
        internal static SQLExpressionItem SimplifyExpression(SQLExpressionItem expression)
        {
            SQLExpressionItem expNoNot = ExpressionRemoveBrackets(expression);
            if (!(expNoNot is SQLExpressionNot) && !(expNoNot is SQLExpressionLogicalCollection))
                return expression;
            SQLExpressionItem ns;
            expNoNot = ExpressionExtractNot(expression);
            if (ExpressionExtractBracketsAsNot(expNoNot, out ns))
                expNoNot = ExpressionPushBracketsAsNot((SQLExpressionNot)expNoNot, (SQLExpressionLogicalCollection)ns);
            // A collection left empty after packing is disposed and null is returned, so callers
            // must handle a null condition.
            if (expNoNot != null && expNoNot is SQLExpressionLogicalCollection)
            {
                ExpressionPackSimilarItems((SQLExpressionLogicalCollection)expNoNot);
                if (((SQLExpressionLogicalCollection)expNoNot).Count == 0)
                {
                    expNoNot.Dispose();
                    expNoNot = null;
                }
            }
            if (expNoNot is SQLExpressionOr)
                RemoveBracketsInORExpression((SQLExpressionOr)expNoNot);
            else if (expNoNot is SQLExpressionAnd)
                RemoveBracketsInAndExpression((SQLExpressionAnd)expNoNot);
            return expNoNot;
        }

        /// <summary>
        /// Requires equal lengths and pairwise equal items. IList returns object, so == here is
        /// reference equality, and two separately boxed equal values count as different.
        /// </summary>
        internal static bool ListsEqual(IList list1, IList list2)
        {
            if (list1.Count != list2.Count)
                return false;
            int i = 0;
            while (i < list1.Count && list1[i] == list2[i])
                i++;
            return i == list1.Count;
        }

        /// <summary>
        /// Spaces become '#', and a result longer than 25 characters is cut to its first 24 plus
        /// '~'. Example: a 30-character identifier yields 24 characters and '~', 25 in total; one
        /// of exactly 25 characters is kept whole.
        /// </summary>
        internal static string TruncateIdentifier(string s)
        {
            string S2 = s.Replace(" ", "#");
            if (ResourceStrings.GetInternedString("", 60857).Length > 0) // a hidden text that is lost decodes to "", which string.Replace refuses
                S2 = S2.Replace(ResourceStrings.GetInternedString("", 60857), ResourceStrings.GetInternedString("", 58850));
            if (S2.Length > 25)
                S2 = S2.Substring(0, 24) + "~";
            return S2;
        }

        /// <summary>
        /// Operation that MergeLists applies to dest, with the other list as operand.
        /// </summary>
        internal enum ListMergeMode
        {
            Assign,
            Intersect,
            Union,
            SymmetricDifference,
            Subtract,
            AddMissing
        }

        /// <summary>
        /// Changes dest in place and leaves src unchanged. When skipItems is given, dest is first
        /// set to a copy of src and the operation then uses skipItems as its operand, so Subtract
        /// with skipItems yields src minus skipItems. Membership is tested with the lists' IndexOf.
        /// </summary>
        internal static void MergeLists(IList dest, IList src, ListMergeMode operation, IList skipItems = null)
        {
            IList items;
            if (skipItems != null)
            {
                items = skipItems;
                MergeLists(dest, src, ListMergeMode.Assign, null);
            }
            else
                items = src;

            switch (operation)
            {
                case ListMergeMode.Assign:
                    dest.Clear();
                    for (int i = 0; i < items.Count; i++)
                        dest.Add(items[i]);
                    break;
                // Removes every dest item that is absent from items, working from the end so
                // indices stay valid; the remaining items keep their order.
                case ListMergeMode.Intersect:
                    for (int i = dest.Count - 1; i >= 0; i--)
                    {
                        if (items.IndexOf(dest[i]) == -1)
                            dest.RemoveAt(i);
                    }
                    break;
                // Appends the items not yet in dest, in their order in items. A value repeated in
                // items is added once, because the second copy is found after the first is
                // appended.
                case ListMergeMode.Union:
                    for (int i = 0; i < items.Count; i++)
                    {
                        if (dest.IndexOf(items[i]) == -1)
                            dest.Add(items[i]);
                    }
                    break;
                // Example: dest [1, 2, 3] and items [2, 4]: 4 is recorded as missing, 2 is removed
                // and 4 is appended, giving [1, 3, 4]. Missing items are collected before the
                // removal pass so that removals cannot affect the test.
                case ListMergeMode.SymmetricDifference:
                    {
                        IList missingItems = new ArrayList();
                        try
                        {
                            for (int i = 0; i < items.Count; i++)
                            {
                                if (dest.IndexOf(items[i]) == -1)
                                    missingItems.Add(items[i]);
                            }
                            for (int i = dest.Count - 1; i >= 0; i--)
                            {
                                if (items.IndexOf(dest[i]) != -1)
                                    dest.RemoveAt(i);
                            }
                            for (int i = 0; i < missingItems.Count; i++)
                                dest.Add(missingItems[i]);
                        }
                        finally { missingItems = null; }

                        break;
                    }
                // Removes each dest item found in items, working from the end; items not in dest
                // are ignored.
                case ListMergeMode.Subtract:
                    for (int i = dest.Count - 1; i >= 0; i--)
                    {
                        if (items.IndexOf(dest[i]) != -1)
                            dest.RemoveAt(i);
                    }
                    break;
                // Collects missing items from last to first, then appends them through Union, so
                // they arrive in reverse order. Example: dest [1] and items [2, 3] give [1, 3, 2].
                // A value repeated in items is collected twice, but Union adds it only once.
                case ListMergeMode.AddMissing:
                    {
                        IList missingItems = new ArrayList();
                        try
                        {
                            for (int i = items.Count - 1; i >= 0; i--)
                            {
                                if (dest.IndexOf(items[i]) == -1)
                                    missingItems.Add(items[i]);
                            }
                            MergeLists(dest, missingItems, ListMergeMode.Union, null);
                        }
                        finally { missingItems = null; }

                        break;
                    }
            }
        }

        /// <summary>
        /// Uses int.Parse with the current culture. Any exception, including those for null, bad
        /// format and overflow, yields false and leaves value as it was.
        /// </summary>
        internal static bool TryParseInt(string s, ref int value)
        {
            bool E = true;
            try
            {
                value = int.Parse(s);
            }
            catch
            {
                E = false;
            }
            return E;
        }

        /// <summary>
        /// The invariant culture fixes '.' as the decimal separator whatever the thread culture is.
        /// Any parse failure yields false and leaves value unchanged.
        /// </summary>
        internal static bool TryParseDouble(string s, ref double value)
        {
            bool E = true;
            try
            {
                value = double.Parse(s, CultureInfo.InvariantCulture);
            }
            catch
            {
                E = false;
            }
            return E;
        }

        /// <summary>
        /// Works exactly as Delphi Length/SetLength
        /// </summary>
        public static void IListSetSize(IList list, int newLength, bool disposeOrphaned = false)
        {
            // A null list is ignored. Shrinking removes items from the end, disposing each removed
            // IDisposable when disposeOrphaned is set. Growing appends nulls, so the list must
            // accept null elements. An equal size changes nothing.
            if (list == null)
                return;

            // truncate list
            if (newLength < list.Count)
            {
                for (int i = list.Count - 1; i >= newLength; i--)
                {
                    if (disposeOrphaned && list[i] is IDisposable)
                        ((IDisposable)list[i]).Dispose();
                    list.RemoveAt(i);
                }
                return;
            }

            // extend list
            if (newLength > list.Count)
            {
                for (int i = list.Count; i < newLength; i++)
                    list.Add(null);
            }
        }

        /// <summary>
        /// Removes the item and reinserts it, so newIndex is its position in the final list.
        /// Example: moving index 0 to 2 in [a, b, c, d] gives [b, c, a, d]. If either index is
        /// outside 0..Count-1, the call does nothing.
        /// </summary>
        public static void IListMove(IList list, int oldIndex, int newIndex)
        {
            // Index validation
            if (oldIndex < 0)
                return;
            if (oldIndex >= list.Count)
                return;
            if (newIndex < 0)
                return;
            if (newIndex >= list.Count)
                return;

            object item = list[oldIndex];
            list.RemoveAt(oldIndex);
            list.Insert(newIndex, item);
        }

        /// <summary>
        /// Generic overload with the same rules as the IList version.
        /// </summary>
        public static void IListMove<T>(IList<T> list, int oldIndex, int newIndex)
        {
            // Index validation
            if (oldIndex < 0)
                return;
            if (oldIndex >= list.Count)
                return;
            if (newIndex < 0)
                return;
            if (newIndex >= list.Count)
                return;

            T item = list[oldIndex];
            list.RemoveAt(oldIndex);
            list.Insert(newIndex, item);
        }

        /// <summary>
        /// No index checks: an out-of-range index throws from the indexer on a read, before
        /// anything is written.
        /// </summary>
        public static void IListExchange(IList list, int first, int second)
        {
            object item = list[first];
            list[first] = list[second];
            list[second] = item;
        }

        public static void IListExchange<T>(IList<T> list, int first, int second)
        {
            T item = list[first];
            list[first] = list[second];
            list[second] = item;
        }

        // XML operations
        public static XmlElement CreateNodeWithValue(XmlDocument doc, string nodeName, object value)
        {
            // Booleans are written as "1" and "0", any other value through ToString. value must
            // not be null, and numbers follow the current culture.
            XmlElement result = doc.CreateElement(nodeName);
            result.InnerText = value is bool ? ((bool)value ? "1" : "0") : value.ToString();
            return result;
        }

        /// <summary>
        /// Returns the inner text of the first direct child named childName, or null when there is
        /// no such child or it is not an element.
        /// </summary>
        public static string GetValueFromChildNode(XmlElement node, string childName)
        {
            // Helper function to get childNode value in common case
            XmlElement el = FindChildElByName(childName, node);
            if (el != null)
                return el.InnerText;
            else
                return null;
        }

        /// <summary>
        /// Scans only direct children and returns the first whose Name matches exactly and
        /// case-sensitively; Name includes any namespace prefix. Returns null when none matches.
        /// </summary>
        public static XmlNode FindChildByName(string childName, XmlNode where)
        {
            XmlNode result = null;

            for (XmlNode curNode = where.FirstChild; curNode != null; curNode = curNode.NextSibling)
            {
                if (curNode.Name == childName)
                    return curNode;
            }

            return result;
        }

        public static XmlElement FindChildElByName(string childName, XmlNode where)
        {
            XmlNode childNode = FindChildByName(childName, where);
            XmlElement result = null;
            if (childNode != null)
                result = childNode as XmlElement;

            return result;
        }

        /// <summary>
        /// Returns the first direct child element with the given name whose attribute equals
        /// attrValue. attrValue is cast to string, so a non-string value throws inside the try, and
        /// that element is passed over.
        /// </summary>
        public static XmlElement FindChildByNameAndAttribute(string nodeName, string attrName, object attrValue, XmlNode where)
        {
            XmlElement result = null;

            for (XmlNode curNode = where.FirstChild; curNode != null; curNode = curNode.NextSibling)
            {
                XmlElement el = curNode as XmlElement;
                if ((curNode.Name == nodeName) && (el != null))
                {
                    try
                    {
                        if (el.GetAttribute(attrName) == (string)attrValue)
                        {
                            result = el;
                            break;
                        }
                    }
                    catch
                    {
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Creates the element as CreateNodeWithValue does and appends it as the last child of
        /// parent.
        /// </summary>
        public static XmlElement CreateNodeWithValueParent(XmlDocument doc, XmlElement parent, string nodeName, object value)
        {
            XmlElement result = CreateNodeWithValue(doc, nodeName, value);
            parent.AppendChild(result);
            return result;
        }

        public static XmlElement CreateNodeParent(XmlDocument doc, XmlElement parent, string nodeName)
        {
            XmlElement result = doc.CreateElement(nodeName);
            parent.AppendChild(result);
            return result;
        }

        // General functions
        internal static bool WildcardMatch(string maskString, string value, bool caseSensitivity)
        {
            // Turns the mask into a regular expression in which '?' matches one character and '*'
            // any run. Example: "ab*" becomes ^ab.*$ and matches "ab" and "abc". The replacements
            // run in this order, so the dots produced for '?' and '*' are in place before
            // backslashes and '[' are escaped.
            StringBuilder mask = new StringBuilder(maskString);
            mask.Replace("?", ".");
            mask.Replace(@"*", @".*");
            mask.Replace(@"\", @"\\");
            mask.Replace(@"[", @"\[");
            mask.Replace(@"\\*", @"\*");

            // Anchored at both ends, so the whole value must match; case is ignored unless
            // caseSensitivity is true.
            Regex regex = new Regex("^" + mask.ToString() + "$", caseSensitivity ? RegexOptions.None : RegexOptions.IgnoreCase);
            return regex.IsMatch(value);
        }

        /// <summary>
        /// Adds to src2 clones of the src1 names it lacks, and to Columns clones of the
        /// ColumnModels entries it lacks (matched by name and data source), cloning both into
        /// src2's context. Returns the total number of items added; src1 and ColumnModels are not
        /// modified.
        /// </summary>
        internal static int MergeColumnLists(SQLQualifiedNameList src1, SQLQualifiedNameList src2, SQLObjectColumnList ColumnModels, SQLObjectColumnList Columns)
        {
            int result = 0;

            for (int i = 0; i < src1.Count; i++)
            {
                int aDest = src2.FindByName(src1[i]);
                if (aDest == -1)
                {
                    src2.Add(src1[i].Clone(src2.SQLContext));
                    result++;
                }
            }

            for (int i = 0; i < ColumnModels.Count; i++)
            {
                if (Columns.FindByNameAndDatasource(ColumnModels[i]) == -1)
                {
                    Columns.Add(ColumnModels[i].Clone(src2.SQLContext));
                    result++;
                }
            }

            return result;
        }

        /// <summary>
        /// Matches exact types only. char maps to String and TimeSpan to Time, and any type not
        /// listed, nullable types such as int? included, gives Object.
        /// </summary>
        public static DbType TypeToDbType(Type type)
        {
            if (type == typeof(string))
            {
                return DbType.String;
            }
            if (type == typeof(short))
            {
                return DbType.Int16;
            }
            else if (type == typeof(int))
            {
                return DbType.Int32;
            }
            else if (type == typeof(long))
            {
                return DbType.Int64;
            }
            else if (type == typeof(ushort))
            {
                return DbType.UInt16;
            }
            else if (type == typeof(uint))
            {
                return DbType.UInt32;
            }
            else if (type == typeof(ulong))
            {
                return DbType.UInt64;
            }
            else if (type == typeof(bool))
            {
                return DbType.Boolean;
            }
            else if (type == typeof(float))
            {
                return DbType.Single;
            }
            else if (type == typeof(double))
            {
                return DbType.Double;
            }
            else if (type == typeof(decimal))
            {
                return DbType.Decimal;
            }
            else if (type == typeof(DateTime))
            {
                return DbType.DateTime;
            }
            else if (type == typeof(TimeSpan))
            {
                return DbType.Time;
            }
            else if (type == typeof(byte))
            {
                return DbType.Byte;
            }
            else if (type == typeof(sbyte))
            {
                return DbType.SByte;
            }
            else if (type == typeof(char))
            {
                return DbType.String;
            }
            else if (type == typeof(byte[]))
            {
                return DbType.Binary;
            }
            else if (type == typeof(Guid))
            {
                return DbType.Guid;
            }
            else
                return DbType.Object;
        }

        /// <summary>
        /// Not an exact inverse of TypeToDbType. AnsiString, both fixed-length string kinds and Xml
        /// give string, Currency and VarNumeric give decimal, Date gives DateTime, and any kind not
        /// listed gives object.
        /// </summary>
        public static System.Type DbTypeToType(System.Data.DbType type)
        {
            switch (type)
            {
                case DbType.AnsiString:
                    return typeof(string);
                case DbType.AnsiStringFixedLength:
                    return typeof(string);
                case DbType.Binary:
                    return typeof(byte[]);
                case DbType.Boolean:
                    return typeof(bool);
                case DbType.Byte:
                    return typeof(byte);
                case DbType.Currency:
                    return typeof(decimal);
                case DbType.Date:
                    return typeof(DateTime);
                case DbType.DateTime:
                    return typeof(DateTime);
                case DbType.Decimal:
                    return typeof(decimal);
                case DbType.Double:
                    return typeof(double);
                case DbType.Guid:
                    return typeof(Guid);
                case DbType.Int16:
                    return typeof(Int16);
                case DbType.Int32:
                    return typeof(Int32);
                case DbType.Int64:
                    return typeof(Int64);
                case DbType.Object:
                    return typeof(object);
                case DbType.SByte:
                    return typeof(SByte);
                case DbType.Single:
                    return typeof(float);
                case DbType.String:
                    return typeof(string);
                case DbType.StringFixedLength:
                    return typeof(string);
                case DbType.Time:
                    return typeof(TimeSpan);
                case DbType.UInt16:
                    return typeof(UInt16);
                case DbType.UInt32:
                    return typeof(UInt32);
                case DbType.UInt64:
                    return typeof(UInt64);
                case DbType.VarNumeric:
                    return typeof(decimal);
                case DbType.Xml:
                    return typeof(string);
                default:
                    return typeof(object);
            }
        }

        public static Dictionary<Type, AstNodeBaseDelegate> NodeTypesCache = new Dictionary<Type, AstNodeBaseDelegate>();

        /// <summary>
        /// Works only when the metadata provider can execute SQL; otherwise it returns null. Each
        /// registered provider except Auto and Generic is instantiated and asked whether it
        /// supports the connected server. The first Yes is returned at once, then the first Maybe
        /// in registration order, and otherwise null.
        /// </summary>
        public static Type AutodetectSyntaxProvider(BaseMetadataProvider metadataProvider)
        {
            if (metadataProvider.CanExecSQL)
            {
                List<Type> uncertain = new List<Type>();

                for (int i = 0; i < SyntaxProviderList.Count; i++)
                {
                    if ((SyntaxProviderList[i] == typeof(AutoSyntaxProvider))
                        || (SyntaxProviderList[i] == typeof(GenericSyntaxProvider)))
                        continue;

                    BaseSyntaxProvider sp = (BaseSyntaxProvider)Activator.CreateInstance(SyntaxProviderList[i]);
                    SyntaxSupportsConectedServer match = sp.IsSupportConectedServer(metadataProvider);
                    if (match == SyntaxSupportsConectedServer.Yes)
                    {
                        return SyntaxProviderList[i];
                    }
                    if (match == SyntaxSupportsConectedServer.Maybe)
                    {
                        uncertain.Add(SyntaxProviderList[i]);
                    }
                }

                if (uncertain.Count > 0)
                    return uncertain[0];
            }
            return null;
        }

        /// <summary>
        /// Needs a non-empty identifier. If it starts with the first character of quoteBegin, the
        /// first and last characters are dropped and each doubled quoteEnd character is collapsed
        /// to one. Example with [ and ]: "[a]]b]" yields "a]b". Otherwise the identifier is
        /// returned unchanged. Only the first character of each quote string is used.
        /// </summary>
        public static string ExtractQuotedIdentifier(string identifier, string quoteBegin, string quoteEnd)
        {
            StringBuilder sb = new StringBuilder();
            if (identifier[0] == quoteBegin[0])
            {
                for (int i = 1; i < (identifier.Length - 1); i++)
                {
                    // After an end-quote character is appended, the next one is skipped if it is
                    // also an end quote, so a doubled quote yields a single one.
                    sb.Append(identifier[i]);
                    // skip second char
                    if (identifier[i] == quoteEnd[0])
                        if (identifier[i + 1] == quoteEnd[0])
                            i++;
                }
            }
            else
                sb.Append(identifier);

            return sb.ToString();
        }

        /// <summary>
        /// Doubles every quoteEnd inside the identifier before wrapping it. Example with [ and ]:
        /// "a]b" becomes "[a]]b]", which ExtractQuotedIdentifier turns back into "a]b".
        /// </summary>
        public static string CreateQuotedIdentifier(string identifier, string quoteBegin, string quoteEnd)
        {
            return quoteBegin + identifier.Replace(quoteEnd, quoteEnd + quoteEnd) + quoteEnd;
        }

        /// <summary>
        /// Case-insensitive comparison under the current culture.
        /// </summary>
        public static int SimpleCompareTokens(AstToken token1, AstToken token2)
        {
            return string.Compare(token1.Token, token2.Token,
                        true);
        }

        /// <summary>
        /// Orders by the DBLink chain first: a name without a DBLink comes before one with, and two
        /// links are compared recursively. Then the name with fewer parts comes first. Parts of
        /// equal-length names are compared case-insensitively from the last index down to index 0,
        /// the part ExtractNameFromFullName treats as the name, stopping at the first difference.
        /// </summary>
        public static int SimpleCompareQualifiedNames(SQLQualifiedName name1,
                    SQLQualifiedName name2)
        {
            int result = -1;

            if (name1.DBLink == null && name2.DBLink != null)
                result = -1;
            else if (name1.DBLink != null && name2.DBLink == null)
                result = 1;
            else if (name1.DBLink == null && name2.DBLink == null)
                result = 0;
            else
                result = SimpleCompareQualifiedNames(name1.DBLink, name2.DBLink);

            if (result != 0)
                return result;

            if (name1.Count < name2.Count)
                return -1;
            else if (name1.Count > name2.Count)
                return 1;
            else if (name1.Count == 0 && name2.Count == 0)
                return 0;

            for (int i = name1.Count - 1; i >= 0; i--)
            {
                result = SimpleCompareTokens(name1[i], name2[i]);
                if (result != 0)
                    break;
            }

            return result;
        }

        /// <summary>
        /// Orders items by their Type value, returning -1, 0 or 1.
        /// </summary>
        public static int CompareMetadataItemsTypes(MetadataItem mo1, MetadataItem mo2)
        {
            if (mo1.Type == mo2.Type)
                return 0;
            else
                if (mo1.Type < mo2.Type)
                return -1;
            return 1;
        }

        /// <summary>
        /// A byte[] value is first decoded as ASCII text. Values are compared through
        /// Convert.ToString, so null equals the empty string and numbers compare by their
        /// current-culture text. When obj is an array, the result is true if any element matches; a
        /// byte[] obj is an array too, so its bytes are compared one by one.
        /// </summary>
        public static bool IsValueLikeObject(object value, object obj)
        {
            if (value is byte[])
                value = Encoding.ASCII.GetString((byte[])value);

            if (obj is Array)
            {
                foreach (object l in (Array)obj)
                {
                    if (Convert.ToString(value) == Convert.ToString(l))
                        return true;
                }
                return false;
            }
            else
                return Convert.ToString(value) == Convert.ToString(obj);
        }

        /// <summary>
        /// Unknown and any undefined value both give the empty string, so the two cannot be told
        /// apart when read back.
        /// </summary>
        public static string MetadataForeignKeyCardinalityToString(MetadataForeignKeyCardinality value)
        {
            switch (value)
            {
                case MetadataForeignKeyCardinality.Unknown: return "";
                case MetadataForeignKeyCardinality.One: return "1";
                case MetadataForeignKeyCardinality.Many: return "n";
                default: return "";
            }
        }

        /// <summary>
        /// Surrounding whitespace is trimmed, but matching is case-sensitive, so "N" gives Unknown.
        /// A null value throws.
        /// </summary>
        public static MetadataForeignKeyCardinality StringToMetadataForeignKeyCardinality(string value)
        {
            switch (value.Trim())
            {
                case "1":
                    return MetadataForeignKeyCardinality.One;
                case "n":
                    return MetadataForeignKeyCardinality.Many;
                default:
                    return MetadataForeignKeyCardinality.Unknown;
            }
        }

        /// <summary>
        /// Wraps the text in single quotes and doubles each embedded quote. Example: O'Brien
        /// becomes 'O''Brien'. SQLUnquoteString reverses this.
        /// </summary>
        public static string SQLQuoteString(string s)
        {
            StringBuilder R = new StringBuilder();
            R.Append('\'');
            for (int i = 0; i < s.Length; i++)
            {
                R.Append(s[i]);
                switch (s[i])
                {
                    case '\'':
                        R.Append('\'');
                        break;
                }
            }
            R.Append('\'');
            return R.ToString();
        }

        /// <summary>
        /// True for null, or for a statement whose only item is a select expression with non-null
        /// select items that are empty or a single all-columns item, no FROM sources and no WITH
        /// entries. A select of just the all-columns item with nothing in FROM therefore still
        /// counts as empty; anything more makes the query non-empty.
        /// </summary>
        public static bool IsQueryEmpty(SQLSelectStatement selectStatementAst)
        {
            if (selectStatementAst == null)
                return true;

            if (selectStatementAst.Count != 1
                || !(selectStatementAst[0] is SQLSubQuerySelectExpression)
                || ((SQLSubQuerySelectExpression)selectStatementAst[0]).SelectItems == null
                || (((SQLSubQuerySelectExpression)selectStatementAst[0]).SelectItems.Count != 0
                    && (((SQLSubQuerySelectExpression)selectStatementAst[0]).SelectItems.Count != 1 || !(((SQLSubQuerySelectExpression)selectStatementAst[0]).SelectItems[0] is SQLSelectItemAllColumns)))
                || (((SQLSubQuerySelectExpression)selectStatementAst[0]).From != null
                    && ((SQLSubQuerySelectExpression)selectStatementAst[0]).From.Count != 0)
                || (selectStatementAst.WithClause != null &&
                    selectStatementAst.WithClause.Count != 0))
                return false;

            return true;
        }

        /// <summary>
        /// The loop runs at most once and acts as an if. A value of two or more characters that
        /// starts and ends with a single quote loses both quotes and has its doubled quotes
        /// collapsed. Example: 'It''s' becomes It's. A lone quote or unquoted text is returned
        /// unchanged; null throws.
        /// </summary>
        public static string SQLUnquoteString(string value)
        {
            int len = value.Length;
            while (len > 1)
            {
                if (value[0] != '\'' || value[value.Length - 1] != '\'')
                    break;
                return value.Substring(1, value.Length - 2).Replace("''", "'");
            }
            return value;
        }

        /// <summary>
        /// Returns a clone of part 0 in the name's context, or null when the whole name is empty or
        /// part 0 is empty. The loop acts as an if and never repeats.
        /// </summary>
        public static AstToken ExtractNameFromFullName(SQLQualifiedName name)
        {
            bool nameIsEmpty = IsQualifiedNameEmpty(name);
            while (!nameIsEmpty)
            {
                if (name[0].IsEmpty())
                    break;
                else
                    return name[0].Clone(name.SQLContext);
            }
            return null;
        }

        /// <summary>
        /// Requires a syntax provider on the name's context and throws AstException without one.
        /// Returns a clone of part 1 only when the provider supports schemas, the name has at least
        /// two parts and part 1 is not empty; otherwise it returns null.
        /// </summary>
        public static AstToken ExtractSchemaFromFullName(SQLQualifiedName name)
        {
            BaseSyntaxProvider syntaxProvider = name.SQLContext.SyntaxProvider;
            if (syntaxProvider == null)
                throw new AstException(Localizer.GetString("strNoSyntaxProvider", Constants.strNoSyntaxProvider));

            bool nameIsEmpty = IsQualifiedNameEmpty(name);
            while (!nameIsEmpty)
            {
                if (!name.SQLContext.SyntaxProvider.IsSupportSchemas()
                    || (name.Count <= 1))
                    break;
                if (name[1].IsEmpty())
                    break;
                else
                    return name[1].Clone(name.SQLContext);
            }
            return null;
        }

        /// <summary>
        /// Works on a clone: removes and disposes one part with ExtractName, and a second part when
        /// the syntax provider supports schemas. It returns what remains, or null after disposing
        /// the clone when nothing is left. The original name is unchanged, and the caller owns the
        /// result.
        /// </summary>
        public static SQLQualifiedName ExtractDatabaseFromFullName(SQLQualifiedName name)
        {
            bool nameIsEmpty = IsQualifiedNameEmpty(name);
            while (!nameIsEmpty)
            {
                SQLQualifiedName result = name.Clone(name.SQLContext);

                if (result.Count >= 1)
                    result.ExtractName().Dispose();

                if (result.SQLContext.SyntaxProvider.IsSupportSchemas())
                    if (result.Count >= 1)
                        result.ExtractName().Dispose();

                if (IsQualifiedNameEmpty(result))
                {
                    result.Dispose();
                    result = null;
                }
                return result;
            }
            return null;
        }

        /// <summary>
        /// Tries three readings in order: a DbType member name, then a .NET type name passed to
        /// TypeToDbType, then an integer index into DbTypeByIndex, where 0 or an out-of-range
        /// number gives Object. Null or empty input gives Object. A value that fits none of these
        /// readings makes int.Parse throw, and that exception leaves the method.
        /// </summary>
        public static DbType GuessTypeFromXMLValue(string value)
        {
            DbType result = DbType.Object;
            if (!string.IsNullOrEmpty(value))
            {
                try
                {
                    result = (DbType)Enum.Parse(typeof(DbType), value);
                }
                catch (ArgumentException)
                {
                    {
                        Type T = Type.GetType(value, false, false);
                        if (T != null)
                            result = Helpers.TypeToDbType(T);
                        else
                        {
                            int typeNumber = int.Parse(value);
                            if ((typeNumber > 0) && (typeNumber < DbTypeByIndex.Length))
                                result = DbTypeByIndex[typeNumber];
                            else
                                result = DbType.Object;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Disposes o if it is IDisposable, then sets the caller's variable to null. The loop runs
        /// at most once and acts as an if. Null is accepted and stays null.
        /// </summary>
        public static void Free<T>(ref T o) where T : class
        {
            while (o != null)
            {
                if (o is IDisposable)
                {
                    IDisposable d = (IDisposable)o;
                    if (d != null)
                        d.Dispose();
                }
                break;
            }
            o = null;
        }

        /// <summary>
        /// Same effect as Free: dispose when IDisposable, then clear the reference.
        /// </summary>
        public static void Null<T>(ref T o) where T : class
        {
            while (o != null)
            {
                if (o is IDisposable)
                    ((IDisposable)o).Dispose();
                break;
            }

            o = null;
        }

        /// <summary>
        /// Empties the list with Clear and nulls the reference; the items are not disposed.
        /// </summary>
        public static void FreeList<T>(ref T o) where T : class, IList
        {
            if (o != null)
                o.Clear();
            o = null;
        }

        /// <summary>
        /// Looks through any brackets and returns the expression if it is a binary operator,
        /// otherwise null; it does not search the operands.
        /// </summary>
        public static SQLExpressionOperatorBinary ExpressionGetTompostBinaryOperator(SQLExpressionItem expression)
        {
            while (expression != null && expression is SQLExpressionBrackets)
                expression = ((SQLExpressionBrackets)expression).LExpression;
            while (expression != null)
            {
                if (expression is SQLExpressionOperatorBinary)
                    return (SQLExpressionOperatorBinary)expression;
                break;
            }
            return null;
        }

        /// <summary>
        /// Tests membership in a fixed character set taken from a resource string.
        /// </summary>
        public static bool IsArabicDigit(char c)
        {
            return ResourceStrings.GetInternedString("", 63449).IndexOf(c) != -1;
        }

        /// <summary>
        /// Advances index to the next ASCII digit 0-9, or to the end of the string; with GetDigits
        /// it splits a string into runs of digits. Example: for "12-05" with index 2, index becomes
        /// 3.
        /// </summary>
        public static void SkipSeparators(string str, ref int index)
        {
            while (index < str.Length)
            {
                if (str[index] >= '0' && str[index] <= '9')
                {
                    break;
                }
                index++;
            }
        }

        /// <summary>
        /// Collects consecutive ASCII digits starting at index and leaves index on the first
        /// non-digit. Example: "12-05" from index 0 returns "12" with index 2. Returns an empty
        /// string when index is not on a digit.
        /// </summary>
        public static string GetDigits(string str, ref int index)
        {
            string R = "";
            while ((index < str.Length) && (str[index] >= '0') && (str[index] <= '9'))
            {
                R += str[index];
                index++;
            }
            return R;
        }

        /// <summary>
        /// Builds and shows a modal dialog with a label, a text box and OK and Cancel buttons.
        /// value supplies the initial text and always receives the text box content afterwards,
        /// whether OK or Cancel was pressed, so callers must check the returned DialogResult.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, ref string value)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            textBox.Anchor |= AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // Set again after the controls are added so the width follows the auto-sized label:
            // the larger of 300 pixels and the label's right edge plus 10.
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // Enter presses OK and Escape presses Cancel, closing the dialog with that button's
            // DialogResult.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();

            value = textBox.Text;

            return dialogResult;
        }

        /// <summary>
        /// Shared counter appended to each generated alias; it is incremented with Interlocked.
        /// </summary>
        internal static int UniqueAliasCounter = 0;
        /// <summary>
        /// Builds 1 to 4 random characters from a resource alphabet and appends the incremented
        /// counter. r.Next(4) returns 0 to 3, which gives lengths 1 to 4.
        /// </summary>
        public static string GenerateUniqueAliasString()
        {
            Random r = new Random();
            // alias has 1 - 4 characters
            int aliasLength = 1 + r.Next(4);

            StringBuilder result = new StringBuilder();
            for (int i = 0; i < aliasLength; i++)
                result.Append(ResourceStrings.GetInternedString("", 61870)[r.Next(ResourceStrings.GetInternedString("", 61870).Length)]);
            // add auto-incremented counter to the end of alias
            Interlocked.Increment(ref UniqueAliasCounter);
            result.Append(UniqueAliasCounter.ToString());
            return result.ToString();
        }

        /// <summary>
        /// Depth-first and pre-order: each child is added before its own descendants, then its next
        /// sibling follows. The starting node itself is not added.
        /// </summary>
        public static void CollectAllChildNodes(ICustomTreeView treeView, object node, IList toList)
        {
            object childNode = treeView.GetNodeFirstChild(node);
            while (childNode != null)
            {
                toList.Add(childNode);
                CollectAllChildNodes(treeView, childNode, toList);
                childNode = treeView.GetNodeNextSibling(childNode);
            }
        }

        /// <summary>
        /// An empty sequence gives int.MaxValue.
        /// </summary>
        public static int MinIntValue(IEnumerable<int> array)
        {
            int result = int.MaxValue;
            foreach (int i in array)
            {
                result = Math.Min(i, result);
            }
            return result;
        }

        /// <summary>
        /// Removes null entries in place, scanning from the end so removals do not shift indices
        /// still to be visited.
        /// </summary>
        public static void Pack(IList list)
        {
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (list[i] == null)
                    list.RemoveAt(i);
            }
        }

		/// <summary>
		/// Same emptiness test as IsQueryEmpty, applied to a sub-select statement.
		/// </summary>
		public static bool IsSubQueryEmpty(SQLSubSelectStatement selectStatementAst)
		{
			if (selectStatementAst == null)
				return true;

            if (selectStatementAst.Count != 1
                || !(selectStatementAst[0] is SQLSubQuerySelectExpression)
                || ((SQLSubQuerySelectExpression)selectStatementAst[0]).SelectItems == null
                || (((SQLSubQuerySelectExpression)selectStatementAst[0]).SelectItems.Count != 0
                    && (((SQLSubQuerySelectExpression)selectStatementAst[0]).SelectItems.Count != 1 || !(((SQLSubQuerySelectExpression)selectStatementAst[0]).SelectItems[0] is SQLSelectItemAllColumns)))
                || (((SQLSubQuerySelectExpression)selectStatementAst[0]).From != null
                    && ((SQLSubQuerySelectExpression)selectStatementAst[0]).From.Count != 0)
                || (selectStatementAst.WithClause != null &&
                    selectStatementAst.WithClause.Count != 0))
                return false;

			return true;
		}
        /// <summary>
        /// Makes two passes: first a culture-invariant, case-sensitive match, then a
        /// case-insensitive one, so an exact match wins over one that differs only in case.
        /// Example: with fields ID and id, "id" returns 1 and "Id" returns 0. Returns -1 when no
        /// field matches.
        /// </summary>
        public static int FindFieldIndexInDataReader(IDataReader dataReader, string fieldName)
        {
            for (int i = 0; i < dataReader.FieldCount; i++)
            {
                int c = string.Compare(dataReader.GetName(i), fieldName, StringComparison.InvariantCulture);
                if (0 == c)
                    return i;
            }

            for (int i = 0; i < dataReader.FieldCount; i++)
            {
                int c = string.Compare(dataReader.GetName(i), fieldName, StringComparison.InvariantCultureIgnoreCase);
                if (0 == c)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Walks up the parent chain; true when this control or any ancestor has a site in design
        /// mode. The loop acts as an if, and the recursion does the walking.
        /// </summary>
        public static bool IsControlDesignerHosted(Control control)
        {
            while (control != null)
            {
                if (control.Site != null)
                {
                    if (control.Site.DesignMode)
                        return true;
                }
                return IsControlDesignerHosted(control.Parent);
            }
            return false;
        }

        /// <summary>
        /// Panel that paints one of several border styles over its client area, after the normal
        /// painting.
        /// </summary>
        [ToolboxItem(true)]
        internal class StyledBorderPanel : Panel
        {
            public enum BorderStyleKind
            {
                None,
                Dashed,
                Dotted,
                Bump,
                Etched,
                Flat,
                Raised,
                Sunken
            }

            private BorderStyleKind style;

            [DefaultValue(BorderStyleKind.None)]
            public BorderStyleKind Style
            {
                get
                {
                    return style;
                }
                set
                {
                    // Invalidate forces a repaint, so a new style shows at once.
                    style = value;
                    this.Invalidate();
                }
            }

            /// <summary>
            /// Dotted and Dashed draw flat lines in ControlDarkDark, and None draws nothing. The
            /// other styles map to a 3D border, with Flat and any other value drawing
            /// Border3DStyle.Flat. base.OnPaint runs first, so the border is drawn on top.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);

                if (Style == BorderStyleKind.Dotted)
                {
                    ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDarkDark, ButtonBorderStyle.Dotted);
                    return;
                }
                if (Style == BorderStyleKind.Dashed)
                {
                    ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDarkDark, ButtonBorderStyle.Dashed);
                    return;
                }
                if (Style == BorderStyleKind.None)
                    return;

                Border3DStyle border3DStyle;
                switch (Style)
                {
                    case BorderStyleKind.Bump:
                        border3DStyle = Border3DStyle.Bump;
                        break;
                    case BorderStyleKind.Etched:
                        border3DStyle = Border3DStyle.Etched;
                        break;
                    case BorderStyleKind.Raised:
                        border3DStyle = Border3DStyle.Raised;
                        break;
                    case BorderStyleKind.Sunken:
                        border3DStyle = Border3DStyle.Sunken;
                        break;
                    default:
                        border3DStyle = Border3DStyle.Flat;
                        break;
                }
                ControlPaint.DrawBorder3D(e.Graphics, this.ClientRectangle, border3DStyle);
            }
        }
    }
}
