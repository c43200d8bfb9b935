/*
 * Converts a query transformer's filter tree into a JSON-serializable tree of criteria items, and
 * writes an edited tree back into the transformer. CriteriaBuilderDto is the root group. Its
 * constructor copies the transformer's columns and walks the filter junctions recursively. Each
 * nested junction becomes a group item, and each column condition it can parse becomes a row item
 * with a column, an operator and one or two display values. Every other condition becomes a
 * general item that keeps the raw SQL text. Update runs the walk in reverse, clearing the
 * transformer's filters and rebuilding them between BeginUpdate and EndUpdate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using System.Text;
using CyviNix.SyveVio.QueryTransformer;
using CyviNix.SyveVio.Web.Server;

namespace CyviNix.SyveVio.Web.Server.Models
{
    /// <summary>
    /// Base node of the criteria tree. Only the constructor that takes a parent creates the Items
    /// list.
    /// </summary>
    public class CriteriaBuilderItemDto
    {
        public CriteriaBuilderItemDto(CriteriaBuilderItemDto parent)
        {
            Parent = parent;
            Items = new List<CriteriaBuilderItemDto>();
        }
        /// <summary>
        /// Leaves Parent and Items null; callers or the deserializer must fill Items before the
        /// node can hold children.
        /// </summary>
        public CriteriaBuilderItemDto()
        {}

        /// <summary>
        /// Kept out of JSON because the parent's Items list contains this node, so writing Parent
        /// would loop back through the tree.
        /// </summary>
        [JsonIgnore]
        public CriteriaBuilderItemDto Parent { get; set; }
        /// <summary>
        /// Writes a type name for each list element so Json.NET can recreate group, row and general
        /// subclasses when it reads the tree back.
        /// </summary>
        [JsonProperty(ItemTypeNameHandling = TypeNameHandling.All)]
        public List<CriteriaBuilderItemDto> Items { get; set; }
        public OutputColumnDto Column { get; set; }
        public ConditionOperator Operator { get; set; }
        public string Value1 { get; set; }
        public string Value2 { get; set; }
        public CriteriaBuilderItemType Type { get; set; }
        /// <summary>
        /// Copies only the column's name and data type into a new DTO; a null column gives a DTO
        /// with a null Name.
        /// </summary>
        public void SetColumn(OutputColumn column)
        {
            Column = new OutputColumnDto(column);
        }
    }
    /// <summary>
    /// Group node whose children are combined by JunctionType: All is AND, NotAll is NOT AND, Any
    /// is OR and None is NOT OR, in both directions of conversion.
    /// </summary>
    public class CriteriaBuilderItemGroupDto : CriteriaBuilderItemDto
    {
        public JunctionItemType JunctionType;
        public CriteriaBuilderItemType Type = CriteriaBuilderItemType.Group;

        public CriteriaBuilderItemGroupDto(CriteriaBuilderItemDto parent)
            : base(parent)
        { }
    }

    public partial class CriteriaBuilderDto : CriteriaBuilderItemGroupDto
    {
        /// <summary>
        /// Snapshot of the transformer's columns taken in Init; it stays null when the object is
        /// built without a transformer.
        /// </summary>
        public List<OutputColumnDto> Columns;

        /// <summary>
        /// Live transformer that Update writes into; it is not serialized, and while it is null
        /// Update does nothing.
        /// </summary>
        [JsonIgnore]
        public QueryTransformer.QueryTransformer QueryTransformer;
        /// <summary>
        /// Writable date format used both to display date values and to parse them back in
        /// PrepareValue and PrepareList, so both directions share the day-month-year pattern.
        /// </summary>
        private DateTimeFormatInfo _info;

        public CriteriaBuilderDto(QueryTransformer.QueryTransformer queryTransformer)
            : base(null)
        {
            // Cloning gives a writable copy, so the pattern changes below do not touch the current
            // culture's own format object.
            _info = (DateTimeFormatInfo) CultureInfo.CurrentCulture.DateTimeFormat.Clone();
            _info.ShortDatePattern = "dd-MM-yyyy";
            _info.DateSeparator = "-";
            // With no transformer, nothing is loaded and Columns, Items content and
            // QueryTransformer stay empty or null.
            if (queryTransformer != null)
                Init(queryTransformer);
        }

        /// <summary>
        /// Order matters: the transformer and its column list must be set before LoadFilters,
        /// because ParseCondition looks up columns through QueryTransformer.
        /// </summary>
        private void Init(QueryTransformer.QueryTransformer queryTransformer)
        {
            QueryTransformer = queryTransformer;

            Columns = new List<OutputColumnDto>();
            foreach (var column in QueryTransformer.Columns)
                Columns.Add(new OutputColumnDto(column));

            LoadFilters(this, QueryTransformer.Filters);
        }
        public List<CriteriaBuilderItemDto> Test { get; set; }

        /// <summary>
        /// Recursive walk that mirrors one transformer junction into one group DTO. A nested
        /// junction becomes a new group, which is added before the recursion fills it. A column
        /// condition becomes a row when ParseCondition accepts it, and a general item otherwise.
        /// Children that are neither a junction nor a column condition are skipped.
        /// </summary>
        private void LoadFilters(CriteriaBuilderItemGroupDto parent, FilterConditionJunction parentConditionJunction)
        {
            // Sets the junction on the group passed in, so the root group also receives the
            // top-level junction's AND/OR and NOT settings.
            parent.JunctionType = ConvertFilterConditionJunctionType(parentConditionJunction.Operator, parentConditionJunction.Not);

            foreach (var _item in parentConditionJunction)
            {
                var conditionJunction = _item as FilterConditionJunction;
                if (conditionJunction != null)
                {
                    var groupItem = new CriteriaBuilderItemGroupDto(this)
                    {
                        JunctionType = ConvertFilterConditionJunctionType(conditionJunction.Operator, conditionJunction.Not)
                    };
                    parent.Items.Add(groupItem);
                    LoadFilters(groupItem, conditionJunction);
                }
                else
                {
                    // A condition without a column is free SQL text, so it can only be kept as a
                    // general item.
                    var filterColumnCondition = _item as FilterColumnCondition;
                    if (filterColumnCondition != null)
                    {
                        if (filterColumnCondition.Column != null)
                        {
                            var criteriaBuilderCreateItem = new CriteriaBuilderItemRowDto(this, filterColumnCondition.Column);
                            // ParseCondition may already have set a column or operator on the row
                            // before it returns false. That row is then dropped, and the raw
                            // condition is kept as a general item, so no filter text is lost.
                            if (ParseCondition(criteriaBuilderCreateItem, filterColumnCondition.Condition))
                                parent.Items.Add(criteriaBuilderCreateItem);
                            else
                                parent.Items.Add(new CriteriaBuilderItemGeneralDto(this, filterColumnCondition.Condition));
                        }
                        else
                        {
                            var criteriaBuilderItemGeneralDto = new CriteriaBuilderItemGeneralDto(this, filterColumnCondition.Condition);
                            parent.Items.Add(criteriaBuilderItemGeneralDto);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Maps SQL comparison text to an operator; both &lt;&gt; and != mean not-equal.
        /// </summary>
        private ConditionOperator ParseOperator(string s)
        {
            switch (s)
            {
                case "=":
                    return ConditionOperator.IsEqualTo;
                case "<>":
                case "!=":
                    return ConditionOperator.IsNotEqualTo;
                case "<":
                    return ConditionOperator.IsLessThan;
                case "<=":
                    return ConditionOperator.IsLessThanOrEqualTo;
                case ">":
                    return ConditionOperator.IsGreaterThan;
                case ">=":
                    return ConditionOperator.IsGreaterThanOrEqualTo;
            }
            // Any other operator text, including null, falls back to equality rather than failing.
            return ConditionOperator.IsEqualTo;
        }

        /// <summary>
        /// Turns an SQL constant into the display text a row holds, based on the column's kind. For
        /// date kinds, the syntax provider is asked first and the unquoted SQL text is the
        /// fallback. The result is parsed with the invariant culture and reformatted: Date uses the
        /// dd-MM-yyyy pattern, DateTime adds the current culture's short time, and Time uses the
        /// short time alone. A date-like value that cannot be parsed gives null, which makes
        /// ParseCondition reject the condition.
        /// </summary>
        private string ParseValue(string columnName, SQLExpressionItem exressionConstant, DbType fieldType)
        {
            var kind = GetKind(fieldType);

            if (kind == KindOfType.Date)
            {
                var unquoted = QueryTransformer.QueryBuilder.SyntaxProvider.GetDate(exressionConstant) ??
                               Helpers.SQLUnquoteString(exressionConstant.GetSQL(QueryTransformer.QueryBuilder.SQLContext.SQLBuilderExpression));
                DateTime dt;
                // TryParse keeps a malformed date literal from throwing; the branch simply ends
                // and the method reaches its null result.
                if (unquoted != null && DateTime.TryParse(unquoted, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                    return dt.ToString(_info.ShortDatePattern);
            }
            else if (kind == KindOfType.DateTime)
            {
                var unquoted = QueryTransformer.QueryBuilder.SyntaxProvider.GetDateTime(exressionConstant) ??
                               Helpers.SQLUnquoteString(exressionConstant.GetSQL(QueryTransformer.QueryBuilder.SQLContext.SQLBuilderExpression));
                DateTime dt;
                if (unquoted != null && DateTime.TryParse(unquoted, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                    return dt.ToString(_info.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern);
            }
            else if (kind == KindOfType.Time)
            {
                var unquoted = QueryTransformer.QueryBuilder.SyntaxProvider.GetDateTime(exressionConstant) ??
                               Helpers.SQLUnquoteString(exressionConstant.GetSQL(QueryTransformer.QueryBuilder.SQLContext.SQLBuilderExpression));
                DateTime dt;
                if (unquoted != null && DateTime.TryParse(unquoted, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                    return dt.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern);
            }
            else if (kind == KindOfType.Boolean)
            {
                // Boolean values are passed through as unquoted SQL text, with no mapping to true
                // or false words.
                var unquoted = Helpers.SQLUnquoteString(exressionConstant.GetSQL(QueryTransformer.QueryBuilder.SQLContext.SQLBuilderExpression));
                return unquoted;
            }
            else
            {
                return Helpers.SQLUnquoteString(exressionConstant.GetSQL(QueryTransformer.QueryBuilder.SQLContext.SQLBuilderExpression));
            }
            // Only reached when a Date, DateTime or Time value failed to parse.
            return null;
        }

        /// <summary>
        /// Parses the condition text and strips any outer brackets. It then tests the shapes in
        /// this order: binary comparison, LIKE, BETWEEN, IN and IS NULL. Every shape needs a bare
        /// column on the left that matches one of the transformer's columns. It returns true once
        /// the row holds a column, an operator and its values. A binary comparison whose value does
        /// not parse falls through the later checks, which cannot match it, and ends false.
        /// </summary>
        private bool ParseCondition(CriteriaBuilderItemRowDto conditionItem, string condition)
        {
            var expresionItem = QueryTransformer.QueryBuilder.SQLContext.ParseLogicalExpression(condition, true, true);
            expresionItem = Helpers.ExpressionRemoveBrackets(expresionItem);

            // *some* = 123
            var expressionOperatorBinary = expresionItem as SQLExpressionOperatorBinary;
            if (expressionOperatorBinary != null)
            {
                SQLExpressionItem leftItem = expressionOperatorBinary.LExpression;
                SQLExpressionItem rightItem = expressionOperatorBinary.RExpression;
                SQLOperator sqlOperator = expressionOperatorBinary.OperatorObj;

                // column_name
                if (!(leftItem is SQLExpressionColumn)) return false;

                OutputColumn column = null;
                var columnName = leftItem.GetSQL(QueryTransformer.QueryBuilder.SQLContext.SQLBuilderExpression);
                // A left side like a + 1 is rejected before this point; here the column text must
                // match a transformer column exactly.
                column = FindColumn(leftItem);
                if (column == null) return false;

                conditionItem.SetColumn(column);
                conditionItem.Operator = ParseOperator(sqlOperator.OperatorName);

                // The right side is formatted for the matched column's type, so a date column
                // shows its value in the dd-MM-yyyy pattern.
                var value = ParseValue(columnName, rightItem, column.DataType);
                if (value != null)
                {
                    conditionItem.Value1 = value;
                    return true;
                }
            }
            // *some* LIKE '%123%'
            var expressionLikeTemplate = expresionItem as SQLExpressionLikeTemplate;
            // Only column LIKE constant is accepted; a pattern built from a parameter or an
            // expression leaves this block and the method ends false.
            if (expressionLikeTemplate != null)
            {
                SQLExpressionItem leftItem = expressionLikeTemplate.LExpression;
                if (leftItem is SQLExpressionColumn && expressionLikeTemplate.Like is SQLExpressionConstant)
                {
                    var column = FindColumn(leftItem);
                    if (column == null) return false;
                    var unquotedValue = Helpers.SQLUnquoteString(expressionLikeTemplate.Like.GetSQL(QueryTransformer.QueryBuilder.SQLContext.SQLBuilderExpression));

                    conditionItem.SetColumn(column);

                    // Classified by leading and trailing percent signs: '%ab%' gives Contains ab,
                    // '%ab' gives EndsWith ab and 'ab%' gives StartsWith ab. A pattern with no
                    // percent sign at either end, such as 'ab' or 'a%b', is not matched and the
                    // method returns false. Inner wildcards stay in Value1 as plain text.
                    if (unquotedValue.StartsWith("%"))
                    {
                        if (unquotedValue.EndsWith("%"))
                        {
                            // LIKE '%...%'
                            conditionItem.Operator = expressionLikeTemplate.HaveNot ? ConditionOperator.DoesNotContain : ConditionOperator.Contains;
                            // Example: %abc% has length 5, so Substring(1, 3) gives abc.
                            conditionItem.Value1 = unquotedValue.Substring(1, unquotedValue.Length - 2);
                        }
                        else
                        {
                            // LIKE '%...'
                            conditionItem.Operator = expressionLikeTemplate.HaveNot ? ConditionOperator.DoesNotEndWith : ConditionOperator.EndsWith;
                            conditionItem.Value1 = unquotedValue.Substring(1);
                        }
                        return true;
                    }
                    else if (unquotedValue.EndsWith("%"))
                    {
                        // LIKE '...%'
                        conditionItem.Operator = expressionLikeTemplate.HaveNot ? ConditionOperator.DoesNotStartWith : ConditionOperator.StartsWith;
                        // Example: ab% has length 3, so Substring(0, 2) gives ab.
                        conditionItem.Value1 = unquotedValue.Substring(0, unquotedValue.Length - 1);
                        return true;
                    }
                }
            }

            // BETWEEN 123 and 456
            var expressionBetween = expresionItem as SQLExpressionBetween;
            // BETWEEN fills both Value1 and Value2; NOT BETWEEN flips only the operator.
            if (expressionBetween != null)
            {
                var leftItem = expressionBetween.LExpression;
                if (leftItem is SQLExpressionColumn)
                {
                    var columnName = leftItem.GetSQL(QueryTransformer.QueryBuilder.SQLContext.SQLBuilderExpression);
                    OutputColumn column = FindColumn(leftItem);
                    if (column == null) return false;

                    conditionItem.SetColumn(column);
                    conditionItem.Operator = expressionBetween.HaveNot ? ConditionOperator.IsNotBetween : ConditionOperator.IsBetween;
                    var value1 = ParseValue(columnName, expressionBetween.Min, column.DataType);
                    var value2 = ParseValue(columnName, expressionBetween.Max, column.DataType);
                    // Both bounds must parse; if either is null the row is left with a column and
                    // operator set, and the method goes on to return false.
                    if (value1 != null && value2 != null)
                    {
                        conditionItem.Value1 = value1;
                        conditionItem.Value2 = value2;
                        return true;
                    }
                }
            }

            // IN (123, 456)
            var expressionInSet = expresionItem as SQLExpressionInSet;
            if (expressionInSet != null)
            {
                var leftItem = expressionInSet.LExpression;
                if (leftItem is SQLExpressionColumn)
                {
                    var columnName = leftItem.GetSQL(QueryTransformer.QueryBuilder.SQLContext.SQLBuilderExpression);
                    var column = FindColumn(leftItem);
                    if (column == null) return false;

                    // Every set item must parse, and a single failure rejects the whole IN
                    // condition before the column or operator is set on the row.
                    var valueArr = new string[expressionInSet.SetItems.Count];
                    for (var i = 0; i < expressionInSet.SetItems.Count; i++)
                    {
                        SQLExpressionItem set_item = expressionInSet.SetItems[i];
                        var value = ParseValue(columnName, set_item, column.DataType);
                        if (value== null) return false;
                        valueArr[i] = value;
                    }

                    conditionItem.SetColumn(column);
                    conditionItem.Operator = expressionInSet.HaveNot ? ConditionOperator.IsNotInList : ConditionOperator.IsInList;
                    conditionItem.Value1 = String.Join(Environment.NewLine, valueArr);
                    return true;
                }
            }

            // IS (NOT) NULL
            var expressionIsNull = expresionItem as SQLExpressionIsNull;
            // IS NULL and IS NOT NULL carry no value; only the column and operator are set.
            if (expressionIsNull != null)
            {
                var leftItem = expressionIsNull.LExpression;
                if (leftItem is SQLExpressionColumn)
                {
                    var column = FindColumn(leftItem);
                    if (column == null) return false;
                    conditionItem.SetColumn(column);
                    conditionItem.Operator = expressionIsNull.HaveNot ? ConditionOperator.IsNotNull : ConditionOperator.IsNull;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Matches by exact, case-sensitive comparison of the expression's SQL text against each
        /// column's filtration expression. The first match wins, and null means the condition
        /// cannot become a row.
        /// </summary>
        private OutputColumn FindColumn(SQLExpressionItem leftItem)
        {
            var text = leftItem.GetSQL(QueryTransformer.QueryBuilder.SQLContext.SQLBuilderExpression);
            
            OutputColumn column = null;
            foreach (var c in QueryTransformer.Columns)
            {
                if (c.GetStatisticsColumnExpressionForFiltration() == text)
                {
                    column = c;
                    break;
                }
            }
            return column;
        }

        /// <summary>
        /// Or maps to Any, NOT Or to None, And to All and NOT And to NotAll.
        /// </summary>
        private JunctionItemType ConvertFilterConditionJunctionType(FilterConditionJunctionType filterConditionJunctionType, bool not)
        {
            switch (filterConditionJunctionType)
            {
                case FilterConditionJunctionType.Or:
                    if (!not)
                        return JunctionItemType.Any;
                    return JunctionItemType.None;
                case FilterConditionJunctionType.And:
                    if (!not)
                        return JunctionItemType.All;
                    return JunctionItemType.NotAll;
            }
            // Any other junction operator value ends the load with this exception.
            throw new System.ArgumentOutOfRangeException("filterConditionJunctionType");
        }
        /// <summary>
        /// Rebuilds the transformer's filters from the DTO tree. The root junction is set from this
        /// group's JunctionType, and then Collect adds the children in their listed order.
        /// </summary>
        public void Update()
        {
            if (QueryTransformer == null) return;

            try
            {
                // BeginUpdate and EndUpdate bracket the whole rebuild; EndUpdate sits in finally
                // so it runs even when building a condition throws.
                QueryTransformer.BeginUpdate();
                // The old filters are cleared first, so the tree fully replaces them rather than
                // merging with them.
                QueryTransformer.Filters.Clear();

                switch (JunctionType)
                {
                    case JunctionItemType.All:
                        QueryTransformer.Filters.Operator = FilterConditionJunctionType.And;
                        QueryTransformer.Filters.Not = false;
                        break;
                    case JunctionItemType.NotAll:
                        QueryTransformer.Filters.Operator = FilterConditionJunctionType.And;
                        QueryTransformer.Filters.Not = true;
                        break;
                    case JunctionItemType.Any:
                        QueryTransformer.Filters.Operator = FilterConditionJunctionType.Or;
                        QueryTransformer.Filters.Not = false;
                        break;
                    case JunctionItemType.None:
                        QueryTransformer.Filters.Operator = FilterConditionJunctionType.Or;
                        QueryTransformer.Filters.Not = true;
                        break;

                }
                Collect(this, QueryTransformer.Filters);
            }
            catch (System.Exception ex)
            {
                // Errors such as an empty value rejected by PrepareValue go to the current
                // session's error handler and are not rethrown. Filters added before the failure
                // stay in place.
                SessionStore.Current.OnCriteriaBuilderError(ex);
            }
            finally
            {
                QueryTransformer.EndUpdate();
            }
        }

        /// <summary>
        /// Reverse of LoadFilters. A group becomes a new junction of the matching AND/OR and NOT
        /// kind, and it is added to its parent before recursing so its children attach to it. Rows
        /// go through CreateCondition, and general items are re-added as column-less conditions
        /// holding their raw text. Other item types are skipped.
        /// </summary>
        private void Collect(CriteriaBuilderItemDto parent, FilterConditionJunction parentJunction)
        {
            foreach (var _item in parent.Items)
            {
                // Groups are tested first; the root CriteriaBuilderDto is itself a group type, but
                // only its children are visited here.
                var childGroup = _item as CriteriaBuilderItemGroupDto;
                if (childGroup != null)
                {
                    FilterConditionJunction childJunction = null;
                    switch (childGroup.JunctionType)
                    {
                        case JunctionItemType.All:
                            childJunction = new FilterConditionJunction(FilterConditionJunctionType.And);
                            break;
                        case JunctionItemType.NotAll:
                            childJunction = new FilterConditionJunction(FilterConditionJunctionType.And) {Not = true};
                            break;
                        case JunctionItemType.Any:
                            childJunction = new FilterConditionJunction(FilterConditionJunctionType.Or);
                            break;
                        case JunctionItemType.None:
                            childJunction = new FilterConditionJunction(FilterConditionJunctionType.Or) {Not = true};
                            break;
                    }
                    parentJunction.Add(childJunction);
                    Collect(_item, childJunction);
                }
                else
                {
                    if (_item is CriteriaBuilderItemRowDto)
                    {
                        parentJunction.Add(CreateCondition(_item as CriteriaBuilderItemRowDto));
                    }
                    else
                    {
                        if (_item is CriteriaBuilderItemGeneralDto)
                        {
                            // The null column marks free-text conditions, matching how LoadFilters
                            // recognised them.
                            parentJunction.Add(new FilterColumnCondition(null, (_item as CriteriaBuilderItemGeneralDto).Condition));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one transformer condition from a row. The live column is found by the DTO's name,
        /// and values are formatted by the type stored in the DTO. LIKE-style operators wrap the
        /// quote-escaped value in a pattern. Comparisons go through PrepareValue, and lists go
        /// through PrepareList.
        /// </summary>
        private FilterCondition CreateCondition(CriteriaBuilderItemDto item)
        {
            var outputColumn = this.QueryTransformer.Columns.FindColumn(item.Column.Name);
            // The stored field type, not the live column's type, decides how values are quoted or
            // converted.
            var columnType = item.Column.FieldType;

            switch (item.Operator)
            {
                case ConditionOperator.StartsWith:
                {
                    // Example: StartsWith with O'Brien gives the pattern 'O''Brien%'.
                    return outputColumn.Like("'" + EscapeQuotes(item.Value1) + "%'");
                }
                case ConditionOperator.Contains:
                {
                    return outputColumn.Like("'%" + EscapeQuotes(item.Value1) + "%'");
                }
                case ConditionOperator.EndsWith:
                {
                    return outputColumn.Like("'%" + EscapeQuotes(item.Value1) + "'"); 
                }
                case ConditionOperator.IsEqualTo:
                {
                    // PrepareValue throws on an empty value, so an incomplete comparison row stops
                    // the whole Update.
                    var value = PrepareValue(columnType, item.Value1);
                    return outputColumn.Equal(value);
                }
                case ConditionOperator.DoesNotStartWith:
                {
                    return outputColumn.Not_Like("'" + EscapeQuotes(item.Value1) + "%'");
                }
                case ConditionOperator.DoesNotContain:
                {
                    return outputColumn.Not_Like("'%" + EscapeQuotes(item.Value1) + "%'");
                }
                case ConditionOperator.DoesNotEndWith:
                {
                    return outputColumn.Not_Like("'%" + EscapeQuotes(item.Value1) + "'");
                }
                case ConditionOperator.IsInList:
                {
                    // Value1 holds one list entry per line.
                    var list = PrepareList(columnType, item.Value1);
                    return outputColumn.In(list);
                }
                case ConditionOperator.IsNotInList:
                {
                    var list = PrepareList(columnType, item.Value1);
                    return outputColumn.Not_In(list);
                }
                case ConditionOperator.IsNotEqualTo:
                {
                    var value = PrepareValue(columnType, item.Value1);
                    return outputColumn.Not_Equal(value);

                }
                case ConditionOperator.IsNull:
                {
                    return outputColumn.IsNull();
                }
                case ConditionOperator.IsNotNull:
                {
                    return outputColumn.IsNotNull();
                }
                case ConditionOperator.IsBetween:
                {
                    return outputColumn.Between(PrepareValue(columnType, item.Value1), PrepareValue(columnType, item.Value2));
                }
                case ConditionOperator.IsLessThan:
                {
                    var value = PrepareValue(columnType, item.Value1);
                    return outputColumn.Less(value);
                }
                case ConditionOperator.IsLessThanOrEqualTo:
                {
                    var value = PrepareValue(columnType, item.Value1);
                    return outputColumn.LessEqual(value);
                }
                case ConditionOperator.IsGreaterThan:
                {
                    var value = PrepareValue(columnType, item.Value1);
                    return outputColumn.Greater(value);
                }
                case ConditionOperator.IsGreaterThanOrEqualTo:
                {
                    var value = PrepareValue(columnType, item.Value1);
                    return outputColumn.GreaterEqual(value);
                }
                case ConditionOperator.IsNotBetween:
                {
                    return outputColumn.Not_Between(PrepareValue(columnType, item.Value1), PrepareValue(columnType, item.Value2));
                }
            }
            // Reached only for an operator value with no case above.
            throw new System.ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its SQL literal: it's becomes it''s.
        /// Null passes through as null.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Keeps text that parses as an invariant-culture decimal, with sign, decimal point and
        /// exponent allowed, exactly as typed; 1.5e3 stays 1.5e3. Anything else, such as 1,5, is
        /// quoted.
        /// </summary>
        private static string QuoteIfNotNumeric(string value)
        {
            decimal number;
            if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return value;
            return Helpers.SQLQuoteString(value);
        }

        private string PrepareList(DbType columnType, string rawValue)
        {
            var kind = GetKind(columnType);
            // Splitting on both CR and LF and dropping empty entries turns CRLF endings and blank
            // lines into nothing; an all-blank input gives ().
            var values = rawValue.Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
            var preparedList = new StringBuilder("(");
            // quote string in case of string type list
            for (var i = 0; i < values.Length; i++)
            {
                if (kind == KindOfType.String)
                    values[i] = Helpers.SQLQuoteString(values[i]);
                else if (kind == KindOfType.DateTime)
                {
                    // Parsed with the shared day-month-year format, the form ParseValue produced
                    // when loading.
                    var dt = DateTime.Parse(values[i], _info);
                    values[i] = QueryTransformer.QueryBuilder.SyntaxProvider.GetDateTimeString(dt);
                }
                else if (kind == KindOfType.Date)
                {
                    var dt = DateTime.Parse(values[i], _info);
                    values[i] = QueryTransformer.QueryBuilder.SyntaxProvider.GetDateString(dt);
                }
                else if (kind == KindOfType.Time)
                {
                    // Time values are parsed with the current culture, matching the short time
                    // pattern ParseValue uses for display.
                    var dt = DateTime.Parse(values[i]);
                    values[i] = QueryTransformer.QueryBuilder.SyntaxProvider.GetTimeString(dt);
                }
                else
                    values[i] = QuoteIfNotNumeric(values[i]);
            }
            preparedList.Append(String.Join(", ", values));
            preparedList.Append(")");
            return preparedList.ToString();
        }

        /// <summary>
        /// Groups DbType values into the kinds that drive formatting. OutputColumnDto.Kind holds
        /// the same table. Binary and Guid are treated as strings, and any unlisted type is
        /// Unknown.
        /// </summary>
        public static KindOfType GetKind(DbType columnType)
        {
            switch (columnType)
            {
                //available string db types
                case DbType.AnsiString:
                case DbType.String:
                case DbType.AnsiStringFixedLength:
                case DbType.StringFixedLength:
                case DbType.Xml:
                // Binary and Guid values are therefore quoted as text when filters are rebuilt.
                case DbType.Binary:
                case DbType.Guid:
                    return KindOfType.String;
                // available int or decimal db types
                case DbType.Currency:
                case DbType.Decimal:
                case DbType.Double:
                case DbType.Single:
                    return KindOfType.NumericFrac;
                // available int or decimal db types
                case DbType.Byte:
                case DbType.Int16:
                case DbType.Int32:
                case DbType.Int64:
                case DbType.SByte:
                case DbType.UInt16:
                case DbType.UInt32:
                case DbType.UInt64:
                case DbType.VarNumeric:
                    return KindOfType.NumericInt;
                // available bool
                case DbType.Boolean:
                    return KindOfType.Boolean;
                // available datetime
                case DbType.Date:
                    return KindOfType.Date;
                case DbType.DateTime:
                case DbType.DateTime2:
                case DbType.DateTimeOffset:
                    return KindOfType.DateTime;
                case DbType.Time:
                    return KindOfType.Time;
                default:
                    {
                        return KindOfType.Unknown;
                    }
            }
        }

        /// <summary>
        /// Converts one display value to an SQL literal for the column's kind. Null or empty text
        /// throws, and Update reports the error. Strings are quoted, and dates are parsed and
        /// written by the syntax provider. A Boolean is 1 when the text is True in any case,
        /// Constants.strTrue or 1, and 0 for anything else. Time and unknown or numeric kinds are
        /// kept if numeric and quoted otherwise.
        /// </summary>
        private string PrepareValue(DbType columnType, string rawValue)
        {
            if (string.IsNullOrEmpty(rawValue))
            {
                throw new QueryBuilderException("Invalid value");
            }

            var kind = GetKind(columnType);
            if (kind == KindOfType.String)
            {
                return Helpers.SQLQuoteString(rawValue);
            }
            else if (kind == KindOfType.DateTime)
            {
                try
                {
                    // Parsed with the shared day-month-year format, the same one ParseValue
                    // writes.
                    var dt = DateTime.Parse(rawValue, _info);
                    return QueryTransformer.QueryBuilder.SyntaxProvider.GetDateTimeString(dt);
                }
                catch (System.Exception)
                {
                    // If parsing fails, the raw text is used instead. For an
                    // MSAccessSyntaxProvider it is wrapped in # after its own # signs are removed,
                    // so x#y becomes #xy#. Other providers get it quoted as a string.
                    if (QueryTransformer.QueryBuilder.SyntaxProvider is MSAccessSyntaxProvider)
                        return string.Format("#{0}#", rawValue.Replace("#", ""));
                    return Helpers.SQLQuoteString(rawValue);
                }
            }
            else if (kind == KindOfType.Date)
            {
                try
                {
                    var dt = DateTime.Parse(rawValue, _info);
                    return QueryTransformer.QueryBuilder.SyntaxProvider.GetDateString(dt);
                }
                catch (System.Exception)
                {
                    if (QueryTransformer.QueryBuilder.SyntaxProvider is MSAccessSyntaxProvider)
                        return string.Format("#{0}#", rawValue.Replace("#", ""));
                    return Helpers.SQLQuoteString(rawValue);
                }
            }
            else if (kind == KindOfType.Time)
            {
                // Time text is not parsed here; a value like 10:30 is not numeric and is sent
                // quoted.
                return QuoteIfNotNumeric(rawValue);
            }
            else if (kind == KindOfType.Boolean)
            {
                // system-provided boolean representation
                if (string.Compare(rawValue, "True", StringComparison.InvariantCultureIgnoreCase) == 0 ||
                    string.Compare(rawValue, Constants.strTrue, StringComparison.InvariantCultureIgnoreCase) == 0 || rawValue == "1")
                    return "1";
                else
                    return "0";
            }
            // Numeric and unknown kinds: 42 stays 42, while abc is quoted.
            return QuoteIfNotNumeric(rawValue);
        }
    }

    /// <summary>
    /// Row node holding one column condition: a column, an operator, and Value1 with Value2 for the
    /// range operators.
    /// </summary>
    public class CriteriaBuilderItemRowDto : CriteriaBuilderItemDto
    {
        public CriteriaBuilderItemType Type = CriteriaBuilderItemType.Column;
        /// <summary>
        /// Used by Json.NET; it leaves Column, Operator and the values to be set from the JSON
        /// properties.
        /// </summary>
        [JsonConstructor]
        public CriteriaBuilderItemRowDto(CriteriaBuilderItemDto parent)
            : base(parent)
        {
        }
        /// <summary>
        /// Used while loading filters so the row already names its column before ParseCondition
        /// fills the rest.
        /// </summary>
        public CriteriaBuilderItemRowDto(CriteriaBuilderDto parent, OutputColumn column)
            : base(parent)
        {
            SetColumn(column);
        }
    }

    /// <summary>
    /// Node for a condition kept as raw SQL text because it has no column or could not be parsed
    /// into a row; Collect writes it back unchanged.
    /// </summary>
    public class CriteriaBuilderItemGeneralDto : CriteriaBuilderItemDto
    {
        public string Condition;
        public CriteriaBuilderItemType Type = CriteriaBuilderItemType.General;

        public CriteriaBuilderItemGeneralDto(CriteriaBuilderItemDto parent)
            : base(parent)
        { }

        /// <summary>
        /// Json.NET picks this constructor and fills condition from the serialized Condition value,
        /// matching parameter names to properties without regard to case.
        /// </summary>
        [JsonConstructor]
        public CriteriaBuilderItemGeneralDto(CriteriaBuilderDto parent, string condition)
            : base(parent)
        {
            Condition = condition;
        }
    }
}
