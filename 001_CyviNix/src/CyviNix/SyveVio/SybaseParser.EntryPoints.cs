/*
 * Provides small grammar rules and the public entry points of the parser. Each entry point comes
 * as a pair. A WayCalc override passes a WayPointList on to the matching rule's way calculation. A
 * Parse override runs that rule and returns the value the rule writes to its out parameter.
 * Several rules consume a single token only after the current way node's Data lies in an inclusive
 * range, and throw otherwise.
 */
using System;

namespace CyviNix.SyveVio {
    internal partial class SybaseParser : BaseParser {

        /// <summary>
        /// Parse a comma separated list of function parameters
        /// </summary>
        public void functionParametersList(out SQLExpressionList parameters) {
            // With no parameters, the result stays null rather than an empty list, so callers must
            // test for null.
            parameters = null;

            if (GetWayNode().Data == 1) {
                SQLExpressionItem parameter;
                expression(out parameter);

                parameters = new SQLExpressionList(SQLContext);
                parameters.Add(parameter);

                // Each pass consumes the separating token before parsing the next expression. For
                // example, if Data reads 1, 1, then something else across the three checks, the
                // list holds three expressions.
                while (GetWayNode().Data == 1) {
                    Get();
                    expression(out parameter);
                    parameters.Add(parameter);
                }
            }
        }

        /// <summary>
        /// Parse a table hint
        /// </summary>
        public void tableHint() {
            // A Data of 0 means the hint is absent, so no token is consumed. Any other value must
            // fall in 1..14, or consumeWayInRange throws.
            if (GetWayNode().Data == 0) {
                return;
            }

            consumeWayInRange(1, 14);
        }

        /// <summary>
        /// Parse a join hint
        /// </summary>
        public void joinHint() {
            consumeWayInRange(0, 3);
        }

        /// <summary>
        /// Parse a string literal
        /// </summary>
        public void stringLiteral(out AstTokenString sl) {
            // The token is consumed without checking its kind. t.val is read after Get(), so the
            // literal holds the text of the token just consumed.
            Get();
            sl = new AstTokenString(SQLContext, t.val);
        }

        /// <summary>
        /// Parse a system variable
        /// </summary>
        public void systemVariable() {
            consumeWayInRange(0, 32);
        }

        /// <summary>
        /// Parse a keyword that is used as an identifier
        /// </summary>
        public void keywordAsIdentifier() {
            consumeWayInRange(0, 49);
        }

        /// <summary>
        /// Consume the current token when the way is one of the admissible alternatives
        /// </summary>
        private void consumeWayInRange(int first, int last) {
            // Both bounds are inclusive. With (0, 3), the values 0 through 3 pass, and 4 or -1
            // throws.
            int way = GetWayNode().Data;

            if (way < first || way > last) {
                throw new Exception("Inadmissible value.");
            }

            // The token is consumed only after the range check passes, so a thrown exception
            // leaves the token position unchanged.
            Get();
        }

        public override void ParseSelectWayCalc(WayPointList ways) {
            selectStatementWayCalc(ways);
        }

        /// <summary>
        /// The Parse overrides turn a rule's out parameter into a return value, so each one returns
        /// whatever the rule assigned.
        /// </summary>
        public override SQLSelectStatement ParseSelect() {
            SQLSelectStatement statement;
            selectStatement(out statement);
            return statement;
        }

        public override void ParseSubQueryWayCalc(WayPointList ways) {
            subSelectStatementWayCalc(ways);
        }

        public override SQLSubSelectStatement ParseSubQuery() {
            SQLSubSelectStatement subQuery;
            subSelectStatement(out subQuery);
            return subQuery;
        }

        public override void ParseObjectNameWayCalc(WayPointList ways) {
            dbObjectWayCalc(ways);
        }

        public override SQLDatabaseObject ParseObjectName() {
            SQLDatabaseObject databaseObject;
            dbObject(out databaseObject);
            return databaseObject;
        }

        public override void ParseExpressionWayCalc(WayPointList ways) {
            expressionWayCalc(ways);
        }

        public override SQLExpressionItem ParseExpression() {
            SQLExpressionItem item;
            expression(out item);
            return item;
        }

        public override void ParseSelectItemWayCalc(WayPointList ways) {
            selectItemWayCalc(ways);
        }

        public override SQLSelectItem ParseSelectItem() {
            SQLSelectItem selectItemResult;
            selectItem(out selectItemResult);
            return selectItemResult;
        }

        public override void ParseLogicalExpressionWayCalc(WayPointList ways) {
            expressionLogicalWayCalc(ways);
        }

        public override SQLExpressionItem ParseLogicalExpression() {
            SQLExpressionItem item;
            expressionLogical(out item);
            return item;
        }

        public override void ParseFromSourceWayCalc(WayPointList ways) {
            subTableSourceWayCalc(ways);
        }

        public override SQLFromSource ParseFromSource() {
            SQLFromSource source;
            subTableSource(out source);
            return source;
        }

        public override void ParseIdentifierWayCalc(WayPointList ways) {
            identifierWayCalc(ways);
        }

        public override AstTokenIdentifier ParseIdentifier() {
            AstTokenIdentifier identifierResult;
            identifier(out identifierResult);
            return identifierResult;
        }
    }
}
