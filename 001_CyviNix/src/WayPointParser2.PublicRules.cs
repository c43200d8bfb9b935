internal partial class WayPointParser2 : CyviNix.SyveVio.BaseParser {
    public void ParseQuery(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseSelectBody(wayPoints);
        ParseOptionalEndMarker(wayPoints);
    }

    public void ParseSelectBody(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseOptionalGroupSuffix(wayPoints);
        ParseSelectItems2(wayPoints);
        ParseOptionalQualifierA(wayPoints);
        ParseOptionalQualifierB(wayPoints);
        ParseOptionalSeparatorA(wayPoints);
        ParseOptionalSeparatorB(wayPoints);
        ParseOptionalEndMarkerB(wayPoints);
    }

    public void ParseSelectColumns(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 403);
        ParseParenthesizedList(wayPoints);
        ParseRepeatedListItem(wayPoints);
    }

    public void ParseSelectItems2(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseColumnReference(wayPoints);
        ParseRepeatedAlternatives(wayPoints);
    }

    public void ParseJoinClause(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 274);
        Expect(wayPoints, 64);
        ParseCaseExpression(wayPoints);
        ParseRepeatedListItemB(wayPoints);
    }

    public void ParseGroupByClause(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 167);
        Expect(wayPoints, 385);
        ParseOptionalBlock(wayPoints);
    }

    public void ParseHavingClause(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 167);
        ParseChoicePairA(wayPoints);
        Expect(wayPoints, 470);
    }

    public void ParseLimitClause(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 271);
        Expect(wayPoints, 167);
        Expect(wayPoints, 1);
        ParseChoicePairB(wayPoints);
    }

    public void ParseUnionClause(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 403);
        ParseChoiceFour(wayPoints);
        ParseBracketedStatement(wayPoints);
    }

    public void ParseWindowClause(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseChoiceLargeSet(wayPoints);
    }

    public void ParseSelectListWithFrom(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseSelectItems2(wayPoints);
        ParseLevelFive(wayPoints);
    }

    public void ParseOuterJoin(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 391);
        ParseTableSource(wayPoints);
        ParseSelectItemList(wayPoints);
    }

    public void ParseTableSource(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseParenthesizedGroup(wayPoints);
    }

    public void ParseExpressionTerm(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseSimpleExpression(wayPoints);
    }

    public void ParseParenthesizedList(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseOperand2(wayPoints);
        ParseOptionalPrefixedItem(wayPoints);
        Expect(wayPoints, 49);
        Expect(wayPoints, 523);
        ParseSelectListWithFrom(wayPoints);
        Expect(wayPoints, 524);
    }

    public void ParseCondition(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseValue(wayPoints);
        ParseExpressionCommaList(wayPoints);
    }

    public void ParseValue(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseOperand2(wayPoints);
    }

    public void ParseOperand2(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseOperatorChoice(wayPoints);
    }

    public void ParseCaseExpression(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseExpressionTerm(wayPoints);
        ParseOptionalSignedTerm(wayPoints);
        ParseOptionalKeywordClause(wayPoints);
    }

    public void ParseColumnReference(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseAlternativeClauses(wayPoints);
    }

    public void ParseSubqueryPredicate(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseAliasClause2(wayPoints);
        ParseCastType(wayPoints);
        ParseOptionalClauseA(wayPoints);
        ParseClauseB(wayPoints);
        ParseClauseC(wayPoints);
        ParseClauseD(wayPoints);
    }

    public void ParseAliasClause2(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 343);
        ParseChoiceWithDefault(wayPoints);
        ParseLiteral(wayPoints);
    }

    public void ParseCastType(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 170);
        ParseOptionalJoinOrAlias(wayPoints);
    }

    public void ParseIdentifierPath(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseTableName(wayPoints);
        ParseRepeatedMarkedItems(wayPoints);
    }

    public void ParseSearchCondition(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 181);
        Expect(wayPoints, 64);
        ParseExpressionTerm(wayPoints);
        ParseItemCommaList(wayPoints);
    }

    public void ParseComparison(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 163);
        Expect(wayPoints, 527);
        ParseSignedPrefixes(wayPoints);
        ParseOptionalKeywordPair(wayPoints);
        Expect(wayPoints, 470);
    }

    public void ParseLiteral(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseExpressionList(wayPoints);
    }

    public void ParseNumberLiteral(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseTrailingModifiers(wayPoints);
    }

    public void ParseStringLiteral(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseWayPointGroup(wayPoints);
    }

    public void ParseDateLiteral(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseNullLiteral(wayPoints);
        ParseWayPointRepeat(wayPoints);
    }

    public void ParseNullLiteral(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseWayPoints(wayPoints);
    }

    public void ParseBoolLiteral(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseAlternativeClauses2(wayPoints);
    }

    public void ParseNamedArgument(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 321);
        Expect(wayPoints, 105);
        Expect(wayPoints, 384);
        ParseInPredicate(wayPoints);
        ParseRepeatedCommaList(wayPoints);
    }

    public void ParseTypeName(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseOptionalBracketed(wayPoints);
        ParseOperand2(wayPoints);
    }

    public void ParseParameterMarker(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseOptionalExpressionList(wayPoints);
    }

    public void ParseBetweenPredicate(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 493);
        ParseOptionalNumericTerms(wayPoints);
        Expect(wayPoints, 523);
        ParseExpressionTerm(wayPoints);
        Expect(wayPoints, 524);
        ParseParenthesizedClause(wayPoints);
    }

    public void ParseInPredicate(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 533);
        Expect(wayPoints, 486);
        ParseOptionalDotTerm(wayPoints);
        ParseStarSelection(wayPoints);
        ParseOptionalIntoClause(wayPoints);
    }

    public void ParseStarSelection(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 11);
    }

    public void ParseQualifiedName(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseExpressionTerm(wayPoints);
        ParseRepeatedExpressionList(wayPoints);
    }

    public void ParseTableName(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseSchemaName(wayPoints);
        ParseRepeatedSlashList(wayPoints);
    }

    public void ParseSchemaName(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseSelectItemSuffix(wayPoints);
    }

    public void ParseIdentifierChain(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseFunctionCall(wayPoints);
    }

    public void ParseAliasName(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseComparisonOperators(wayPoints);
    }

    public void ParseLikePredicate(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseJoinKeywords(wayPoints);
        Expect(wayPoints, 523);
        ParseSelectListWithFrom(wayPoints);
        Expect(wayPoints, 524);
    }

    public void ParseSimpleExpression(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseTermExpression(wayPoints);
        ParseRepeatedSeparatedList(wayPoints);
    }

    public void ParseTermExpression(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseFactor(wayPoints);
        ParseRepeatedKeywordList(wayPoints);
    }

    public void ParseFactor(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseAlternativeSuffix(wayPoints);
    }

    public void ParseUnaryExpression(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseSignedNumber(wayPoints);
        ParseOptionalTail2(wayPoints);
    }

    public void ParseSignedNumber(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseSelectItems(wayPoints);
    }

    public void ParseParenExpression(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseFirstWayPointSet(wayPoints);
    }

    public void ParseIsNullPredicate(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseRepeatedWayPoints(wayPoints);
        Expect(wayPoints, 523);
        ParseTrailingWayPoints(wayPoints);
        Expect(wayPoints, 524);
    }

    public void ParseExistsPredicate(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseIsNullPredicate(wayPoints);
        Expect(wayPoints, 277);
        Expect(wayPoints, 523);
        ParseBracketedRangeExpression(wayPoints);
        ParseOptionalBindingThenArrow(wayPoints);
        Expect(wayPoints, 524);
    }

    public void ParseFetchClause(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 71);
        ParseQualifiedOperatorAlternatives(wayPoints);
        ParseOptionalPrefixPair(wayPoints);
        Expect(wayPoints, 146);
    }

    public void ParseWithOptions(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 72);
        Expect(wayPoints, 523);
        ParseExpressionTerm(wayPoints);
        Expect(wayPoints, 49);
        ParseFunctionName(wayPoints);
        Expect(wayPoints, 524);
    }

    public void ParseCollateClause(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 161);
        Expect(wayPoints, 523);
        ParseCursorName(wayPoints);
        Expect(wayPoints, 170);
        ParseExpressionTerm(wayPoints);
        Expect(wayPoints, 524);
    }

    public void ParseTimestampClause(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 366);
        Expect(wayPoints, 523);
        ParseExpressionTerm(wayPoints);
        Expect(wayPoints, 170);
        ParseExpressionTerm(wayPoints);
        ParseOptional524Then167(wayPoints);
        Expect(wayPoints, 524);
    }

    public void ParseOffsetClause(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 292);
        Expect(wayPoints, 523);
        ParseExpressionTerm(wayPoints);
        ParseKeywordAlternatives(wayPoints);
        Expect(wayPoints, 524);
    }

    public void ParseWindowFrame(CyviNix.SyveVio.WayPointList wayPoints) {
        Expect(wayPoints, 379);
        Expect(wayPoints, 523);
        ParseSevenWayChoice(wayPoints);
        ParseOptionalTokenGroup(wayPoints);
        Expect(wayPoints, 170);
        ParseExpressionTerm(wayPoints);
        Expect(wayPoints, 524);
    }

    public void ParseDataType(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseThreeSequentialOptions(wayPoints);
    }

    public void ParseCursorName(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseTwoOptionalAlternatives(wayPoints);
    }

    public void ParseHostVariable(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseKeywordOrTerm(wayPoints);
    }

    public void ParseRoutineCall(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseOrderedPair(wayPoints);
    }

    public void ParseTriggerName(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseKeywordChoice2(wayPoints);
    }

    public void ParseSequenceName(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseViewName(wayPoints);
    }

    public void ParseViewName(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseOptionalSelectSequence(wayPoints);
    }

    public void ParseFunctionName(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseOptionalClauseGroups(wayPoints);
    }

    public void ParseRowLimit(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseTriggerName(wayPoints);
        ParseRangeGroupEnd(wayPoints);
    }

    public void ParseJoinCondition(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseGroupedChoiceB(wayPoints);
    }

    public void ParseSortKey(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseTopLevelOptions2(wayPoints);
    }

    public void ParseOrderItem(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseKeywordOption(wayPoints);
    }

    public void ParseGroupItem(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseOperatorOption(wayPoints);
    }

    public void ParseHavingItem(CyviNix.SyveVio.WayPointList wayPoints) {
        ParseWayPointAlternatives(wayPoints);
    }

    public void ParseTopLevelStatement() {
        CyviNix.SyveVio.SQLSelectStatement statement;
        ParseSelectStatement(out statement);
        if (GetWayNode().Data == 1) {
            Get();
        }
    }

    public void ParseSelectStatement(out CyviNix.SyveVio.SQLSelectStatement statement) {
        statement = new CyviNix.SyveVio.SQLSelectStatement(SQLContext);
        CyviNix.SyveVio.DB2SQLSelectStatementExtender extender = (CyviNix.SyveVio.DB2SQLSelectStatementExtender) statement.Extender;
        int kind = GetWayNode().Data;
        if (kind == 1) {
            ref CyviNix.SyveVio.SQLWithClause withClause = ref statement.WithClause;
            ParseWithClause(out withClause);
        }
        ParseUnionItems(statement);
        if (GetWayNode().Data == 1) {
            ParseOrderByClause(out statement.OrderBy);
        }
        if (GetWayNode().Data == 1) {
            switch (GetWayNode().Data) {
                case 0:
                    ParseForUpdateClause(out extender.ForClause);
                    break;
                case 1:
                    ParseForReadOnlyOrFetch(out extender.ForClause);
                    break;
                default:
                    throw new System.Exception("P3002: Syntax error");
            }
        }
        if (GetWayNode().Data == 1) {
            ParseOptimizeForClause(out extender.OptimizeForClause);
        }
        if (GetWayNode().Data == 1) {
            ParseIsolationClause(out extender.IsolationClause);
        }
        if (GetWayNode().Data == 1) {
            Get();
        }
    }

    public void ParseWithClause(out CyviNix.SyveVio.SQLWithClause withClause) {
        withClause = new CyviNix.SyveVio.SQLWithClause(SQLContext);
        Get();
        CyviNix.SyveVio.SQLWithClauseItem item;
        ParseWithClauseItem(out item);
        withClause.Add(item);
        while (GetWayNode().Data == 1) {
            Get();
            ParseWithClauseItem(out item);
            withClause.Add(item);
        }
    }

    public void ParseUnionItems(CyviNix.SyveVio.SQLSubQueryExpressions expressions) {
        CyviNix.SyveVio.SQLSubQueryExpression expression;
        ParseSubQueryExpression(out expression);
        if (expression != null) {
            expressions.Add(expression);
        }
        while (GetWayNode().Data == 1) {
            int kind = GetWayNode().Data;
            string unionOperator;
            switch (kind) {
                case 0:
                    Get();
                    unionOperator = currentToken.Text2;
                    break;
                case 1:
                    Get();
                    unionOperator = currentToken.Text2;
                    break;
                case 2:
                    Get();
                    unionOperator = "";
                    break;
                case 3:
                    Get();
                    unionOperator = currentToken.Text2;
                    break;
                default:
                    throw new System.Exception("P3002: Syntax error");
            }
            bool all = false;
            if (GetWayNode().Data == 1) {
                Get();
                all = true;
            }
            ParseSubQueryExpression(out expression);
            if (expression == null) {
                continue;
            }
            expressions.Add(expression);
            expression.UnionOperator = unionOperator;
            expression.All = all;
        }
    }

    public void ParseOrderByClause(out CyviNix.SyveVio.SQLOrderByClause orderByClause) {
        Get();
        Get();
        orderByClause = new CyviNix.SyveVio.SQLOrderByClause(SQLContext);
        CyviNix.SyveVio.SQLOrderByItem item;
        ParseOrderByItem(out item);
        orderByClause.Add(item);
        while (GetWayNode().Data == 1) {
            Get();
            ParseOrderByItem(out item);
            orderByClause.Add(item);
        }
    }

    public void ParseForUpdateClause(out CyviNix.SyveVio.AstNode clause) {
        clause = new CyviNix.SyveVio.DB2SQLForUpdateClause(SQLContext);
        Get();
        Get();
        if (GetWayNode().Data == 1) {
            Get();
            CyviNix.SyveVio.SQLObjectColumn column;
            ParseColumnReference(out column);
            ((CyviNix.SyveVio.DB2SQLForUpdateClause) clause).Add(column);
            while (GetWayNode().Data == 1) {
                Get();
                ParseColumnReference(out column);
                ((CyviNix.SyveVio.DB2SQLForUpdateClause) clause).Add(column);
            }
        }
    }

    public void ParseForReadOnlyOrFetch(out CyviNix.SyveVio.AstNode clause) {
        Get();
        switch (GetWayNode().Data) {
            case 0:
                Get();
                clause = new CyviNix.SyveVio.DB2SQLForReadOnlyClause(SQLContext);
                break;
            case 1:
                Get();
                clause = new CyviNix.SyveVio.DB2SQLForFetchOnlyClause(SQLContext);
                break;
            default:
                throw new System.Exception("P3002: Syntax error");
        }
        Get();
    }

    public void ParseOptimizeForClause(out CyviNix.SyveVio.DB2SQLOptimizeForClause clause) {
        Get();
        Get();
        Get();
        clause = new CyviNix.SyveVio.DB2SQLOptimizeForClause(SQLContext);
        clause.Count = new CyviNix.SyveVio.AstTokenNumber(SQLContext, currentToken.Text2);
        switch (GetWayNode().Data) {
            case 0:
                Get();
                break;
            case 1:
                Get();
                break;
            default:
                throw new System.Exception("P3002: Syntax error");
        }
    }
}
