/*
 * Wraps an SQLBuilder as a Windows Forms component. It renders the query held by an attached
 * QueryBuilder into formatted SQL text and writes text back into it. Nearly every formatting
 * property is forwarded straight to the inner sqlBuilder, which a subclass supplies through
 * CreateSQLBuilder during construction. TargetQueryPart chooses whether the whole query, the
 * active subquery or its active union subquery is read and written. Changes from the attached
 * QueryBuilder, from the inner builder's format and from TargetQueryPart all go through
 * OnSQLUpdated, which re-syncs identifier quoting and then raises SQLUpdated so listeners re-read
 * SQL.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyviNix.SyveVio {
    /// <summary>
    /// ToolboxItem(false) keeps this class out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
	public class BaseSQLBuilder : Component {
        /// <summary>
        /// Created once in the constructor and never replaced; all forwarded properties and both
        /// node events read and write this one instance.
        /// </summary>
        private readonly SQLBuilder sqlBuilder;
        /// <summary>
        /// Changed only through SetQueryBuilder, so the event subscriptions on the old and new
        /// query builder stay paired with this field.
        /// </summary>
        private QueryBuilder queryBuilder;
        private QueryPart targetQueryPart;
        /// <summary>
        /// Kept apart from sqlBuilder.QuoteIdentifiers because AsInQueryBuilder is not a concrete
        /// quoting mode. The concrete mode is recomputed from this choice in
        /// SetQuoteAllIdentifiers, GetQuoteAllIdentifiers, ResetQuoteAllIdentifiers and
        /// OnSQLUpdated.
        /// </summary>
        private QuoteAllIdentifiersChoices quoteAllIdentifiers;
        /// <summary>
        /// Backing delegate for SQLUpdated, invoked by OnSQLUpdated.
        /// </summary>
        private EventHandler sqlUpdated;
        public event EventHandler SQLUpdated {
            // Lock-free add: combine with the list just read and publish it with CompareExchange.
            // If another thread swapped the field meanwhile, the returned value differs from what
            // was read, and the loop retries against that newer list.
            add {
                EventHandler current;
                EventHandler latest = sqlUpdated;
                do {
                    current = latest;
                    EventHandler expected;
                    EventHandler combined = (EventHandler)Delegate.Combine(expected = current, value);
                    latest = System.Threading.Interlocked.CompareExchange(ref sqlUpdated, combined, expected);
                } while (current != latest);
            }
            // Same retry loop as add, but using Delegate.Remove; removing a handler that is not
            // subscribed leaves the list unchanged.
            remove {
                EventHandler current;
                EventHandler latest = sqlUpdated;
                do {
                    current = latest;
                    EventHandler expected;
                    EventHandler reduced = (EventHandler)Delegate.Remove(expected = current, value);
                    latest = System.Threading.Interlocked.CompareExchange(ref sqlUpdated, reduced, expected);
                } while (current != latest);
            }
        }
        /// <summary>
        /// Hidden from designer serialization because the text is computed from the QueryBuilder on
        /// every read rather than stored in this component.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string SQL {
            get {
                return GetSQL();
            }
            set {
                SetSQL(value);
            }
        }
        [Browsable(false)]
        public SQLBuilder SQLBuilder {
            get {
                return sqlBuilder;
            }
        }
        /// <summary>
        /// Reports the inner builder's update state, which BeginUpdate and EndUpdate drive.
        /// </summary>
        [Browsable(false)]
        public bool IsUpdating {
            get {
                return GetIsUpdating();
            }
        }
        [DefaultValue(null)]
        public QueryBuilder QueryBuilder {
            get {
                return queryBuilder;
            }
            set {
                SetQueryBuilder(value);
            }
        }
        [DefaultValue(80)]
        public int RightMargin {
            get {
                return GetRightMargin();
            }
            set {
                SetRightMargin(value);
            }
        }
        [DefaultValue(KeywordFormat.FirstUpper)]
        public KeywordFormat KeywordFormat {
            get {
                return GetKeywordFormat();
            }
            set {
                SetKeywordFormat(value);
            }
        }
        /// <summary>
        /// Reading this property also refreshes the inner quoting mode while it follows the
        /// QueryBuilder; see GetQuoteAllIdentifiers.
        /// </summary>
        [DefaultValue(QuoteAllIdentifiersChoices.AsInQueryBuilder)]
        public QuoteAllIdentifiersChoices QuoteAllIdentifiers {
            get {
                return GetQuoteAllIdentifiers();
            }
            set {
                SetQuoteAllIdentifiers(value);
            }
        }
        [DefaultValue(ObjectPrefixSkippingEnum.SkipAll)]
        public ObjectPrefixSkippingEnum ObjectPrefixSkipping {
            get {
                return GetObjectPrefixSkipping();
            }
            set {
                SetObjectPrefixSkipping(value);
            }
        }
        /// <summary>
        /// Content serialization makes the designer write out the format object's own properties
        /// instead of assigning a new instance, and the converter lets the object expand in the
        /// property grid.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public SQLBuilderSelectFormat MainQueryFormat {
            get {
                return GetMainQueryFormat();
            }
            set {
                SetMainQueryFormat(value);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public SQLBuilderSelectFormat ExpressionSubqueryFormat {
            get {
                return GetExpressionSubqueryFormat();
            }
            set {
                SetExpressionSubqueryFormat(value);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public SQLBuilderSelectFormat DerievedQueryFormat {
            get {
                return GetDerievedQueryFormat();
            }
            set {
                SetDerievedQueryFormat(value);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public SQLBuilderSelectFormat CTESubQueryFormat {
            get {
                return GetCTESubQueryFormat();
            }
            set {
                SetCTESubQueryFormat(value);
            }
        }
        [DefaultValue(true)]
        public bool UseAltNames {
            get {
                return GetUseAltNames();
            }
            set {
                SetUseAltNames(value);
            }
        }
        [DefaultValue(SkipKeywordMode.DontCare)]
        public SkipKeywordMode OuterKeywordInLinks {
            get {
                return GetOuterKeywordInLinks();
            }
            set {
                SetOuterKeywordInLinks(value);
            }
        }
        [DefaultValue(SkipKeywordMode.DontCare)]
        public SkipKeywordMode InnerKeywordInLinks {
            get {
                return GetInnerKeywordInLinks();
            }
            set {
                SetInnerKeywordInLinks(value);
            }
        }
        [DefaultValue(SkipKeywordMode.DontCare)]
        public SkipKeywordMode AsKeywordInExpressionAlias {
            get {
                return GetAsKeywordInExpressionAlias();
            }
            set {
                SetAsKeywordInExpressionAlias(value);
            }
        }
        [DefaultValue(SkipKeywordMode.DontCare)]
        public SkipKeywordMode AsKeywordInObjectAlias {
            get {
                return GetAsKeywordInObjectAlias();
            }
            set {
                SetAsKeywordInObjectAlias(value);
            }
        }
        [DefaultValue(true)]
        public bool ParenthesizeANDGroups {
            get {
                return GetParenthesizeANDGroups();
            }
            set {
                SetParenthesizeANDGroups(value);
            }
        }
        [DefaultValue(false)]
        public bool ParenthesizeSingleCriterion {
            get {
                return GetParenthesizeSingleCriterion();
            }
            set {
                SetParenthesizeSingleCriterion(value);
            }
        }
        [DefaultValue(false)]
        public bool ExpandVirtualFields {
            get {
                return GetExpandVirtualFields();
            }
            set {
                SetExpandVirtualFields(value);
            }
        }
        [DefaultValue(false)]
        public bool ExpandVirtualObjects {
            get {
                return GetExpandVirtualObjects();
            }
            set {
                SetExpandVirtualObjects(value);
            }
        }
        /// <summary>
        /// Selects what GetSQL renders and what SetSQL writes. Changing it raises SQLUpdated,
        /// because the rendered text changes with it.
        /// </summary>
        [DefaultValue(QueryPart.Query)]
        public QueryPart TargetQueryPart {
            get {
                return targetQueryPart;
            }
            set {
                SetTargetQueryPart(value);
            }
        }
        /// <summary>
        /// Handlers are attached directly to the inner sqlBuilder; this component keeps no delegate
        /// of its own for these node events.
        /// </summary>
        public event BuildSQLForNodeEventHandler BeginBuildSQLForNode {
            add {
                sqlBuilder.BeginBuildSQLForNode += value;
            }
            remove {
                sqlBuilder.BeginBuildSQLForNode -= value;
            }
        }
        public event BuildSQLForNodeEventHandler EndBuildSQLForNode {
            add {
                sqlBuilder.EndBuildSQLForNode += value;
            }
            remove {
                sqlBuilder.EndBuildSQLForNode -= value;
            }
        }
        /// <summary>
        /// CreateSQLBuilder is a virtual call made from the constructor, so an override runs before
        /// the subclass constructor body. Its result must be non-null, because Updated is
        /// subscribed on it at once.
        /// </summary>
        public BaseSQLBuilder() {
            sqlBuilder = CreateSQLBuilder();
            // Format changes on the inner builder are rebroadcast as SQLUpdated through
            // SQLBuilder_FormatUpdated.
            sqlBuilder.Updated += new EventHandler(this.SQLBuilder_FormatUpdated);
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
                // Removal works because a delegate built from the same instance method and target
                // compares equal to the one that was added.
                sqlBuilder.Updated -= new EventHandler(this.SQLBuilder_FormatUpdated);
                base.Dispose(disposing);
            }
        }
        ~BaseSQLBuilder() {
        }
        /// <summary>
        /// Makes quoting follow the QueryBuilder again. With no QueryBuilder attached, the inner
        /// QuoteIdentifiers keeps its current value until the next OnSQLUpdated.
        /// </summary>
        public void ResetQuoteAllIdentifiers() {
            quoteAllIdentifiers = QuoteAllIdentifiersChoices.AsInQueryBuilder;
            if (this.QueryBuilder != null) {
                sqlBuilder.QuoteIdentifiers = this.QueryBuilder.otq();
            }
        }
        /// <summary>
        /// A getter with a side effect: while the choice is AsInQueryBuilder and a QueryBuilder is
        /// attached, it copies otq() into sqlBuilder.QuoteIdentifiers before returning the stored
        /// choice.
        /// </summary>
        private QuoteAllIdentifiersChoices GetQuoteAllIdentifiers() {
            QueryBuilder owner;
            owner = this.QueryBuilder;
            if (owner != null) {
                if (quoteAllIdentifiers == QuoteAllIdentifiersChoices.AsInQueryBuilder) {
                    sqlBuilder.QuoteIdentifiers = this.QueryBuilder.otq();
                }
            }
            return quoteAllIdentifiers;
        }
        private ObjectPrefixSkippingEnum GetObjectPrefixSkipping() {
            return sqlBuilder.ObjectPrefixSkipping;
        }
        private void SetObjectPrefixSkipping(ObjectPrefixSkippingEnum value) {
            sqlBuilder.ObjectPrefixSkipping = value;
        }
        /// <summary>
        /// Maps the choice to a concrete mode. AsInQueryBuilder copies otq() only when a
        /// QueryBuilder exists, Yes gives All, and any other value falls through to IfNeed.
        /// </summary>
        private void SetQuoteAllIdentifiers(QuoteAllIdentifiersChoices value) {
            quoteAllIdentifiers = value;
            if (quoteAllIdentifiers == QuoteAllIdentifiersChoices.AsInQueryBuilder) {
                if (this.QueryBuilder != null) {
                    sqlBuilder.QuoteIdentifiers = this.QueryBuilder.otq();
                }
                return;
            }
            if (quoteAllIdentifiers != QuoteAllIdentifiersChoices.Yes) {
                sqlBuilder.QuoteIdentifiers = IdentQuotation.IfNeed;
                return;
            }
            sqlBuilder.QuoteIdentifiers = IdentQuotation.All;
        }
        /// <summary>
        /// Returns an empty string when no QueryBuilder or syntax provider is attached, or when the
        /// chosen part yields no node.
        /// </summary>
        private string GetSQL() {
            QueryBuilder owner;
            owner = this.QueryBuilder;
            if (owner == null) {
                return "";
            }
            BaseSyntaxProvider syntaxProvider = this.QueryBuilder.SyntaxProvider;
            if (syntaxProvider == null) {
                return "";
            }
            // In sleep mode the QueryBuilder's own SQL text is returned as is, bypassing this
            // component's formatting and TargetQueryPart.
            bool sleepMode = this.QueryBuilder.SleepMode;
            if (sleepMode) {
                return this.QueryBuilder.SQL;
            }
            AstNode node;
            // Picks the AST root for the target part. SubQuery and UnionSubQuery read from the
            // active subquery, which is why the active-part change handlers below refresh only for
            // those targets.
            switch (TargetQueryPart) {
                case QueryPart.Query:
                    SQLSelectStatement statement;
                    statement = this.QueryBuilder.ResultQueryAST;
                    // A statement that Helpers.IsQueryEmpty reports as empty renders as an empty
                    // string instead of being built.
                    if (Helpers.IsQueryEmpty(statement)) {
                        statement = null;
                    }
                    node = statement;
                    break;
                case QueryPart.SubQuery:
                    node = this.QueryBuilder.ActiveSubQuery.ResultASTInternal;
                    break;
                case QueryPart.UnionSubQuery:
                    node = this.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery.ResultASTInternal;
                    break;
                default:
                    node = null;
                    break;
            }
            if(node != null) {
                // BeginBuild and EndBuild bracket the build. The finally block makes sure EndBuild
                // runs even if BuildSQL throws, and Result is read only after EndBuild.
                sqlBuilder.BeginBuild();
                try {
                    // The root node is formatted with MainQueryFormat for every target part,
                    // including subquery and union subquery targets.
                    node.BuildSQL(sqlBuilder, sqlBuilder.MainQueryFormat);
                }
                finally {
                    sqlBuilder.EndBuild();
                }
                return sqlBuilder.Result;
            }
            return "";
        }
        /// <summary>
        /// Moves the four subscriptions from the old QueryBuilder to the new one; assigning the
        /// instance already held does nothing.
        /// </summary>
        private void SetQueryBuilder(QueryBuilder value) {
            QueryBuilder previous = queryBuilder;
            if (previous != value) {
                if (queryBuilder != null) {
                    queryBuilder.ActiveUnionSubQueryChanged -= new EventHandler(this.QueryBuilder_ActiveUnionSubQueryChanged);
                    queryBuilder.ActiveSubQueryChanged -= new EventHandler(this.QueryBuilder_ActiveSubQueryChanged);
                    queryBuilder.SQLUpdated -= new EventHandler(this.QueryBuilder_SQLUpdated);
                    queryBuilder.Destroying -= new EventHandler(this.QueryBuilder_Destroying);
                }
                queryBuilder = value;
                if (queryBuilder != null) {
                    queryBuilder.Destroying += new EventHandler(this.QueryBuilder_Destroying);
                    queryBuilder.SQLUpdated += new EventHandler(this.QueryBuilder_SQLUpdated);
                    queryBuilder.ActiveSubQueryChanged += new EventHandler(this.QueryBuilder_ActiveSubQueryChanged);
                    queryBuilder.ActiveUnionSubQueryChanged += new EventHandler(this.QueryBuilder_ActiveUnionSubQueryChanged);
                    // Raised only when a QueryBuilder is attached. Detaching, including from
                    // QueryBuilder_Destroying, raises nothing.
                    OnSQLUpdated();
                }
            }
        }
        private SQLBuilderSelectFormat GetDerievedQueryFormat() {
            return sqlBuilder.FromSubQueryFormat;
        }
        private SQLBuilderSelectFormat GetMainQueryFormat() {
            return sqlBuilder.MainQueryFormat;
        }
        private int GetRightMargin() {
            return sqlBuilder.RightMargin;
        }
        private SQLBuilderSelectFormat GetExpressionSubqueryFormat() {
            return sqlBuilder.ExpressionsSubQueryFormat;
        }
        private SQLBuilderSelectFormat GetCTESubQueryFormat() {
            return sqlBuilder.CTESubQueryFormat;
        }
        private void SetDerievedQueryFormat(SQLBuilderSelectFormat value) {
            sqlBuilder.FromSubQueryFormat = value;
        }
        private void SetMainQueryFormat(SQLBuilderSelectFormat value) {
            sqlBuilder.MainQueryFormat = value;
        }
        private void SetRightMargin(int value) {
            sqlBuilder.RightMargin = value;
        }
        private void SetExpressionSubqueryFormat(SQLBuilderSelectFormat value) {
            sqlBuilder.ExpressionsSubQueryFormat = value;
        }
        private void SetCTESubQueryFormat(SQLBuilderSelectFormat value) {
            sqlBuilder.CTESubQueryFormat = value;
        }
        private bool GetIsUpdating() {
            return sqlBuilder.IsUpdating;
        }
        private KeywordFormat GetKeywordFormat() {
            return sqlBuilder.KeywordFormat;
        }
        private void SetKeywordFormat(KeywordFormat value) {
            sqlBuilder.KeywordFormat = value;
        }
        /// <summary>
        /// Re-derives the quoting mode before notifying, so listeners that read SQL see current
        /// quoting. Unlike SetQuoteAllIdentifiers, AsInQueryBuilder with no QueryBuilder falls to
        /// IfNeed here.
        /// </summary>
        public void OnSQLUpdated() {
            if (quoteAllIdentifiers == QuoteAllIdentifiersChoices.AsInQueryBuilder && queryBuilder != null) {
                sqlBuilder.QuoteIdentifiers = queryBuilder.otq();
            }
            else if (quoteAllIdentifiers == QuoteAllIdentifiersChoices.Yes) {
                sqlBuilder.QuoteIdentifiers = IdentQuotation.All;
            }
            else {
                sqlBuilder.QuoteIdentifiers = IdentQuotation.IfNeed;
            }
            if (sqlUpdated != null) {
                sqlUpdated(this, EventArgs.Empty);
            }
        }
        protected void SQLBuilder_FormatUpdated(object Sender, EventArgs e) {
            OnSQLUpdated();
        }
        /// <summary>
        /// BeginUpdate and EndUpdate pass straight to the inner builder, and the inner builder
        /// decides whether its Updated event is held back between them.
        /// </summary>
        public void BeginUpdate() {
            sqlBuilder.BeginUpdate();
        }
        public void EndUpdate() {
            sqlBuilder.EndUpdate();
        }
        private bool GetUseAltNames() {
            return sqlBuilder.UseAltNames;
        }
        private void SetUseAltNames(bool value) {
            sqlBuilder.UseAltNames = value;
        }
        private SkipKeywordMode GetOuterKeywordInLinks() {
            return sqlBuilder.OuterKeywordInLinks;
        }
        private void SetOuterKeywordInLinks(SkipKeywordMode value) {
            sqlBuilder.OuterKeywordInLinks = value;
        }
        private SkipKeywordMode GetInnerKeywordInLinks() {
            return sqlBuilder.InnerKeywordInLinks;
        }
        private void SetInnerKeywordInLinks(SkipKeywordMode value) {
            sqlBuilder.InnerKeywordInLinks = value;
        }
        /// <summary>
        /// Factory for the inner builder, called once from the constructor; a subclass overrides it
        /// to supply the concrete builder.
        /// </summary>
        protected virtual SQLBuilder CreateSQLBuilder() {
            return null;
        }
        private bool GetParenthesizeANDGroups() {
            return sqlBuilder.ParenthesizeANDGroups;
        }
        private bool GetParenthesizeSingleCriterion() {
            return sqlBuilder.ParenthesizeSingleCriterion;
        }
        private void SetParenthesizeANDGroups(bool value) {
            sqlBuilder.ParenthesizeANDGroups = value;
        }
        private void SetParenthesizeSingleCriterion(bool value) {
            sqlBuilder.ParenthesizeSingleCriterion = value;
        }
        private SkipKeywordMode GetAsKeywordInExpressionAlias() {
            return sqlBuilder.AsKeywordInExpressionAlias;
        }
        private void SetAsKeywordInExpressionAlias(SkipKeywordMode value) {
            sqlBuilder.AsKeywordInExpressionAlias = value;
        }
        private SkipKeywordMode GetAsKeywordInObjectAlias() {
            return sqlBuilder.AsKeywordInObjectAlias;
        }
        private void SetAsKeywordInObjectAlias(SkipKeywordMode value) {
            sqlBuilder.AsKeywordInObjectAlias = value;
        }
        private bool GetExpandVirtualFields() {
            return sqlBuilder.ExpandVirtualFields;
        }
        private void SetExpandVirtualFields(bool value) {
            sqlBuilder.ExpandVirtualFields = value;
        }
        private bool GetExpandVirtualObjects() {
            return sqlBuilder.ExpandVirtualObjects;
        }
        private void SetExpandVirtualObjects(bool value) {
            sqlBuilder.ExpandVirtualObjects = value;
        }
        /// <summary>
        /// Throws QueryBuilderException when no QueryBuilder is attached. In sleep mode the text
        /// replaces the whole query whatever the target part. Otherwise it goes to the query, the
        /// active subquery or that subquery's active union subquery, and an unlisted part is
        /// ignored.
        /// </summary>
        private void SetSQL(string value) {
            QueryBuilder owner;
            owner = this.QueryBuilder;
            if (owner == null) {
                throw new QueryBuilderException(StringResolver.Decode("", 58151));
            }
            if (this.QueryBuilder.SleepMode) {
                this.QueryBuilder.SQL = value;
                return;
            }
            QueryPart part;
            part = TargetQueryPart;
            switch (part) {
                case QueryPart.Query:
                    this.QueryBuilder.SQL = value;
                    return;
                case QueryPart.SubQuery:
                    this.QueryBuilder.ActiveSubQuery.SQL = value;
                    return;
                case QueryPart.UnionSubQuery:
                    this.QueryBuilder.ActiveSubQuery.ActiveUnionSubquery.SQL = value;
                    return;
                default:
                    return;
            }
        }
        /// <summary>
        /// Raises SQLUpdated only when the value actually changes.
        /// </summary>
        private void SetTargetQueryPart(QueryPart value) {
            QueryPart current;
            current = TargetQueryPart;
            if (current != value) {
                targetQueryPart = value;
                OnSQLUpdated();
            }
        }
		/// <summary>
		/// Active-part changes matter only when the target tracks that part; other targets ignore
		/// them.
		/// </summary>
		private void QueryBuilder_ActiveUnionSubQueryChanged(object sender, EventArgs e) {
			if (TargetQueryPart == QueryPart.UnionSubQuery) {
				OnSQLUpdated();
			}
		}
        private void QueryBuilder_ActiveSubQueryChanged(object sender, EventArgs e) {
            if (TargetQueryPart == QueryPart.SubQuery) {
                OnSQLUpdated();
            }
		}
        /// <summary>
        /// Every SQL change in the QueryBuilder is rebroadcast, whatever the target part.
        /// </summary>
        private void QueryBuilder_SQLUpdated(object sender, EventArgs e) {
            OnSQLUpdated();
		}
        /// <summary>
        /// Going through the property setter unsubscribes all four handlers from the dying
        /// QueryBuilder and clears the reference.
        /// </summary>
        private void QueryBuilder_Destroying(object sender, EventArgs e) {
            this.QueryBuilder = null;
		}
	}
}
