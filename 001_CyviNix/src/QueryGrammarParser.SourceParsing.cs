using System;

internal partial class QueryGrammarParser : CyviNix.SyveVio.BaseParser
    {
        public void ParseTokenString(out CyviNix.SyveVio.AstTokenString result)
        {
            result = new CyviNix.SyveVio.AstTokenString(SQLContext);
            CyviNix.SyveVio.MySQLastTokenStringExtender mySQLastTokenStringExtender = (CyviNix.SyveVio.MySQLastTokenStringExtender)result.Extender;
            if (base.GetWayNode().Data == 1)
            {
                this.ParseIdentifier9(out mySQLastTokenStringExtender.Charset);
            }
            this.Get();
            result.Token = this.currentToken.val;
            if (base.GetWayNode().Data == 1)
            {
                this.Get();
                this.ParseIdentifier9(out mySQLastTokenStringExtender.Collation);
            }
        }

        public void ParseSelectItem10(out CyviNix.SyveVio.SQLSelectItem result)
        {
            result = null;
            int data = base.GetWayNode().Data;
            if (data == 0)
            {
                this.Get();
                result = new CyviNix.SyveVio.SQLSelectItemAllColumns(this.SQLContext);
                return;
            }
            if (data == 1)
            {
                result = new CyviNix.SyveVio.SQLSelectItemAllTableColumns(this.SQLContext);
                this.ParseDatabaseObject(out ((CyviNix.SyveVio.SQLSelectItemAllTableColumns)result).DatabaseObject);
                this.Get();
                return;
            }
            if (data != 2)
            {
                throw new Exception("Unknown RULE Number.");
            }
            result = new CyviNix.SyveVio.SQLSelectItemExpression(this.SQLContext);
            this.ParseConditionOr(out ((CyviNix.SyveVio.SQLSelectItemExpression)result).Expression);
            if (base.GetWayNode().Data == 1)
            {
                CyviNix.SyveVio.SQLAliasExpression sQLAliasExpression = new CyviNix.SyveVio.SQLAliasExpressionAlias(this.SQLContext);
                if (base.GetWayNode().Data == 1)
                {
                    this.Get();
                    ((CyviNix.SyveVio.SQLAliasExpressionAlias)sQLAliasExpression).AsKeyword = true;
                }
                this.ParseExpressionAlias(sQLAliasExpression);
                ((CyviNix.SyveVio.SQLSelectItemExpression)result).Alias = sQLAliasExpression;
            }
        }

        public void ParseDatabaseObject(out CyviNix.SyveVio.SQLDatabaseObject result)
        {
            result = new CyviNix.SyveVio.SQLDatabaseObject(this.SQLContext);
            if (base.GetWayNode().Data == 1)
            {
                int data = base.GetWayNode().Data;
                if (data == 0)
                {
                    CyviNix.SyveVio.AstTokenIdentifier qualifier;
                    this.ParseIdentifier9(out qualifier);
                    result.Insert(0, qualifier);
                }
                else if (data == 1)
                {
                    result.InsertIdentifier(0, "", false, CyviNix.SyveVio.DatabaseObjectType.Alias);
                }
                else
                {
                    throw new Exception("Unknown RULE Number.");
                }
                this.Get();
            }
            CyviNix.SyveVio.AstTokenIdentifier name;
            this.ParseIdentifier9(out name);
            result.Insert(0, name);
        }

        public void ParseExpressionAlias(CyviNix.SyveVio.SQLAliasExpression aliasExpression)
        {
            CyviNix.SyveVio.AstTokenIdentifier identifier;
            CyviNix.SyveVio.AstTokenString tokenString;
            switch (base.GetWayNode().Data)
            {
                case 0:
                    this.ParseIdentifier9(out identifier);
                    aliasExpression.Alias = identifier;
                    return;
                case 1:
                    this.ParseTokenString(out tokenString);
                    aliasExpression.Alias = tokenString;
                    return;
                default:
                    throw new Exception("Unknown RULE Number.");
            }
        }

        public void ParseFromGroup(CyviNix.SyveVio.SQLFromGroup group)
        {
            this.ParseFromSource9(out CyviNix.SyveVio.SQLFromSource sQLFromSource);
            if (sQLFromSource != null)
            {
                group.Add(sQLFromSource);
            }
            while (base.GetWayNode().Data == 1)
            {
                this.ParseJoinedSource(out sQLFromSource);
                if (sQLFromSource != null)
                {
                    group.Add(sQLFromSource);
                }
            }
        }

        public void ParseFromSource9(out CyviNix.SyveVio.SQLFromSource result)
        {
            switch (base.GetWayNode().Data)
            {
                case 1:
                    result = new CyviNix.SyveVio.SQLFromFunction(this.SQLContext);
                    this.ParseDatabaseObject(out ((CyviNix.SyveVio.SQLFromFunction)result).Name);
                    this.Get();
                    this.ParseFunctionArguments(out ((CyviNix.SyveVio.SQLFromFunction)result).Params);
                    this.Get();
                    if (base.GetWayNode().Data == 1)
                    {
                        this.ParseObjectAlias(out result.Alias);
                        return;
                    }
                    break;
                case 2:
                    result = new CyviNix.SyveVio.SQLFromObject(this.SQLContext);
                    this.ParseDatabaseObject(out ((CyviNix.SyveVio.SQLFromObject)result).FromObj);
                    if (base.GetWayNode().Data == 1)
                    {
                        this.ParseObjectAlias(out result.Alias);
                    }
                    return;
                case 0:
                    {
                        this.Get();
                        switch (base.GetWayNode().Data)
                        {
                            case 0:
                                result = new CyviNix.SyveVio.SQLFromGroup(this.SQLContext);
                                this.ParseFromGroup((CyviNix.SyveVio.SQLFromGroup)result);
                                this.Get();
                                return;
                            case 1:
                                result = new CyviNix.SyveVio.SQLFromQuery(this.SQLContext);
                                this.ParseSubSelect(out ((CyviNix.SyveVio.SQLFromQuery)result).SubQuery);
                                this.Get();
                                if (base.GetWayNode().Data == 1)
                                {
                                    this.ParseObjectAlias(out result.Alias);
                                    return;
                                }
                                break;
                            default:
                                throw new Exception("Unknown RULE Number.");
                        }
                        break;
                    }
                default:
                    throw new Exception("Unknown RULE Number.");
            }
        }

        public void ParseJoinedSource(out CyviNix.SyveVio.SQLFromSource result)
        {
            switch (base.GetWayNode().Data)
            {
                case 0:
                    this.Get();
                    this.ParseFromSource9(out result);
                    result.JoinKind = null;
                    return;
                case 1:
                    this.Get();
                    this.Get();
                    this.ParseFromSource9(out result);
                    result.JoinKind = new CyviNix.SyveVio.SQLJoinKindCross(this.SQLContext);
                    return;
                case 2:
                    {
                        CyviNix.SyveVio.SQLJoinKind sQLJoinKind = null;
                        switch (base.GetWayNode().Data)
                        {
                            case 0:
                                switch (base.GetWayNode().Data)
                                {
                                    case 0:
                                        this.Get();
                                        sQLJoinKind = new CyviNix.SyveVio.SQLJoinKindInner(this.SQLContext);
                                        break;
                                    case 1:
                                        switch (base.GetWayNode().Data)
                                        {
                                            case 0:
                                                this.Get();
                                                sQLJoinKind = new CyviNix.SyveVio.SQLJoinKindLeft(this.SQLContext);
                                                break;
                                            case 1:
                                                this.Get();
                                                sQLJoinKind = new CyviNix.SyveVio.SQLJoinKindRight(this.SQLContext);
                                                break;
                                            case 2:
                                                this.Get();
                                                sQLJoinKind = new CyviNix.SyveVio.SQLJoinKindFull(this.SQLContext);
                                                break;
                                            default:
                                                throw new Exception("Unknown RULE Number.");
                                        }
                                        if (base.GetWayNode().Data == 1)
                                        {
                                            this.Get();
                                            ((CyviNix.SyveVio.SQLJoinKindOuter)sQLJoinKind).Outer = true;
                                        }
                                        break;
                                    default:
                                        throw new Exception("Unknown RULE Number.");
                                }
                                break;
                            case 1:
                                sQLJoinKind = new CyviNix.SyveVio.SQLJoinKindInner(this.SQLContext);
                                ((CyviNix.SyveVio.SQLJoinKindInner)sQLJoinKind).Inner = false;
                                break;
                            default:
                                throw new Exception("Unknown RULE Number.");
                        }
                        this.Get();
                        this.ParseFromSource9(out result);
                        if (base.GetWayNode().Data == 1)
                        {
                            CyviNix.SyveVio.SQLFromGroup sQLFromGroup = new CyviNix.SyveVio.SQLFromGroup(this.SQLContext);
                            sQLFromGroup.Add(result);
                            result = sQLFromGroup;
                            this.ParseJoinedSource(out CyviNix.SyveVio.SQLFromSource joinedSource);
                            sQLFromGroup.Add(joinedSource);
                            while (base.GetWayNode().Data == 1)
                            {
                                this.ParseJoinedSource(out joinedSource);
                                sQLFromGroup.Add(joinedSource);
                            }
                        }
                        result.JoinKind = sQLJoinKind;
                        this.Get();
                        this.ParseOrExpression(out result.JoinOn);
                        return;
                    }
                default:
                    throw new Exception("Unknown RULE Number.");
            }
        }

        public void ParseObjectAlias(out CyviNix.SyveVio.SQLAliasObjectAlias result)
        {
            result = new CyviNix.SyveVio.SQLAliasObjectAlias(this.SQLContext);
            if (base.GetWayNode().Data == 1)
            {
                this.Get();
                result.AsKeyword = true;
            }
            this.ParseIdentifier9(out result.Alias);
        }

        public void ParseFunctionArguments(out CyviNix.SyveVio.SQLExpressionList result)
        {
            result = null;
            if (base.GetWayNode().Data == 1)
            {
                result = new CyviNix.SyveVio.SQLExpressionList(this.SQLContext);
                CyviNix.SyveVio.SQLExpressionItem item;
                this.ParseConditionOr(out item);
                result.Add(item);
                while (base.GetWayNode().Data == 1)
                {
                    this.Get();
                    this.ParseConditionOr(out item);
                    result.Add(item);
                }
            }
        }

        public void ParseIdentifier9(out CyviNix.SyveVio.AstTokenIdentifier result)
        {
            switch (base.GetWayNode().Data)
            {
                case 1:
                    this.Get();
                    result = new CyviNix.SyveVio.AstTokenIdentifier(this.SQLContext, CyviNix.SyveVio.Helpers.ExtractQuotedIdentifier(this.currentToken.val, "\"", "\""), true);
                    return;
                case 2:
                    this.ConsumeKeywordToken();
                    result = new CyviNix.SyveVio.AstTokenIdentifier(this.SQLContext, this.currentToken.val, false);
                    return;
                case 0:
                    this.Get();
                    result = new CyviNix.SyveVio.AstTokenIdentifier(this.SQLContext, this.currentToken.val, false);
                    return;
                default:
                    throw new Exception("Unknown RULE Number.");
            }
        }

        public void ParseSetItems(out CyviNix.SyveVio.SQLExpressionList result)
        {
            result = new CyviNix.SyveVio.SQLExpressionList(this.SQLContext);
            this.ParseConditionOr(out CyviNix.SyveVio.SQLExpressionItem item);
            result.Add(item);
            while (base.GetWayNode().Data == 1)
            {
                this.Get();
                this.ParseConditionOr(out item);
                result.Add(item);
            }
        }

        public void ParseOrExpression2(out CyviNix.SyveVio.SQLExpressionItem result)
        {
            CyviNix.SyveVio.SQLExpressionAnd sQLExpressionAnd = null;
            this.ParseNotExpression(out result);
            while (base.GetWayNode().Data == 1)
            {
                int data = base.GetWayNode().Data;
                if (data != 0)
                {
                    if (data != 1)
                    {
                        throw new Exception("Unknown RULE Number.");
                    }
                    this.Get();
                }
                else
                {
                    this.Get();
                }
                if (sQLExpressionAnd == null)
                {
                    sQLExpressionAnd = new CyviNix.SyveVio.SQLExpressionAnd(this.SQLContext);
                    sQLExpressionAnd.Add(result);
                }
                this.ParseNotExpression(out result);
                sQLExpressionAnd.Add(result);
            }
            if (sQLExpressionAnd != null)
            {
                result = sQLExpressionAnd;
            }
        }

        public void ParseNotExpression(out CyviNix.SyveVio.SQLExpressionItem result)
        {
            switch (base.GetWayNode().Data)
            {
                case 1:
                    this.ParsePredicate(out result);
                    return;
                case 0:
                    this.Get();
                    this.ParseNotExpression(out result);
                    result = new CyviNix.SyveVio.SQLExpressionNot(this.SQLContext, result);
                    return;
                default:
                    throw new Exception("Unknown RULE Number.");
            }
        }

        public void ParsePredicate(out CyviNix.SyveVio.SQLExpressionItem result)
        {
            switch (base.GetWayNode().Data)
            {
                case 1:
                    {
                        this.Get();
                        this.Get();
                        result = new CyviNix.SyveVio.SQLExpressionExists(this.SQLContext);
                        this.ParseSubSelect(out ((CyviNix.SyveVio.SQLExpressionExists)result).SubQuery);
                        this.Get();
                        return;
                    }
                case 0:
                    {
                        switch (base.GetWayNode().Data)
                        {
                            case 0:
                                result = null;
                                break;
                            case 1:
                                this.ParseBinaryExpression(out result);
                                break;
                            default:
                                throw new Exception("Unknown RULE Number.");
                        }
                        bool flag = false;
                        switch (base.GetWayNode().Data)
                        {
                            case 0:
                                return;
                            case 1:
                                {
                                    this.Get();
                                    CyviNix.SyveVio.SQLOperator data = new CyviNix.SyveVio.SQLOperator(this.SQLContext, "IS");
                                    CyviNix.SyveVio.SQLExpressionConstant sQLExpressionConstant = new CyviNix.SyveVio.SQLExpressionConstant(this.SQLContext);
                                    switch (base.GetWayNode().Data)
                                    {
                                        case 0:
                                            this.Get();
                                            sQLExpressionConstant.AddKeyword("FALSE");
                                            break;
                                        case 1:
                                            this.Get();
                                            sQLExpressionConstant.AddKeyword("TRUE");
                                            break;
                                        default:
                                            throw new Exception("Unknown RULE Number.");
                                    }
                                    result = new CyviNix.SyveVio.SQLExpressionOperatorBinary(this.SQLContext, result, data, sQLExpressionConstant);
                                    return;
                                }
                            case 2:
                                {
                                    this.ParseComparisonOperator(out CyviNix.SyveVio.SQLOperator data);
                                    switch (base.GetWayNode().Data)
                                    {
                                        case 0:
                                            result = new CyviNix.SyveVio.SQLExpressionOperatorBinary(this.SQLContext, result, data);
                                            this.ParseBinaryExpression(out ((CyviNix.SyveVio.SQLExpressionOperatorBinary)result).RExpression);
                                            return;
                                        case 1:
                                            this.ParseCompareWithSubQuery(result, data, out result);
                                            return;
                                        default:
                                            throw new Exception("Unknown RULE Number.");
                                    }
                                }
                            case 3:
                                this.Get();
                                if (base.GetWayNode().Data == 1)
                                {
                                    this.Get();
                                    flag = true;
                                }
                                this.Get();
                                result = new CyviNix.SyveVio.SQLExpressionIsNull(this.SQLContext, result);
                                ((CyviNix.SyveVio.SQLExpressionIs)result).HaveNot = flag;
                                return;
                            case 4:
                                {
                                    CyviNix.SyveVio.SQLExpressionLikeTemplate sQLExpressionLikeTemplate = new CyviNix.SyveVio.SQLExpressionLikeTemplate(this.SQLContext, result);
                                    result = sQLExpressionLikeTemplate;
                                    if (base.GetWayNode().Data == 1)
                                    {
                                        this.Get();
                                        sQLExpressionLikeTemplate.HaveNot = true;
                                    }
                                    this.Get();
                                    sQLExpressionLikeTemplate.LikeOperator = "LIKE";
                                    this.ParseBinaryExpression(out sQLExpressionLikeTemplate.Like);
                                    if (base.GetWayNode().Data == 1)
                                    {
                                        this.Get();
                                        this.ParseBinaryExpression(out sQLExpressionLikeTemplate.Escape);
                                        return;
                                    }
                                    return;
                                }
                            case 5:
                                {
                                    CyviNix.SyveVio.SQLExpressionLikeTemplate sQLExpressionLikeTemplate = new CyviNix.SyveVio.SQLExpressionLikeTemplate(this.SQLContext, result);
                                    result = sQLExpressionLikeTemplate;
                                    if (base.GetWayNode().Data == 1)
                                    {
                                        this.Get();
                                        sQLExpressionLikeTemplate.HaveNot = true;
                                    }
                                    switch (base.GetWayNode().Data)
                                    {
                                        case 0:
                                            this.Get();
                                            sQLExpressionLikeTemplate.LikeOperator = "ILIKE";
                                            break;
                                        case 1:
                                            this.Get();
                                            sQLExpressionLikeTemplate.LikeOperator = "RLIKE";
                                            break;
                                        default:
                                            throw new Exception("Unknown RULE Number.");
                                    }
                                    this.ParseBinaryExpression(out sQLExpressionLikeTemplate.Like);
                                    return;
                                }
                            case 6:
                                {
                                    CyviNix.SyveVio.SQLExpressionBetween sQLExpressionBetween = new CyviNix.SyveVio.SQLExpressionBetween(this.SQLContext, result);
                                    sQLExpressionBetween.LExpression = result;
                                    result = sQLExpressionBetween;
                                    if (base.GetWayNode().Data == 1)
                                    {
                                        this.Get();
                                        sQLExpressionBetween.HaveNot = true;
                                    }
                                    this.Get();
                                    this.ParseBinaryExpression(out sQLExpressionBetween.Min);
                                    this.Get();
                                    this.ParseBinaryExpression(out sQLExpressionBetween.Max);
                                    return;
                                }
                            case 7:
                                {
                                    if (base.GetWayNode().Data == 1)
                                    {
                                        this.Get();
                                        flag = true;
                                    }
                                    this.Get();
                                    this.Get();
                                    CyviNix.SyveVio.SQLExpressionIn sQLExpressionIn = null;
                                    switch (base.GetWayNode().Data)
                                    {
                                        case 0:
                                            sQLExpressionIn = new CyviNix.SyveVio.SQLExpressionInSubQuery(this.SQLContext, result);
                                            this.ParseSubSelect(out ((CyviNix.SyveVio.SQLExpressionInSubQuery)sQLExpressionIn).SubQuery);
                                            break;
                                        case 1:
                                            sQLExpressionIn = new CyviNix.SyveVio.SQLExpressionInSet(this.SQLContext, result);
                                            this.ParseSetItems(out ((CyviNix.SyveVio.SQLExpressionInSet)sQLExpressionIn).SetItems);
                                            break;
                                        default:
                                            throw new Exception("Unknown RULE Number.");
                                    }
                                    sQLExpressionIn.HaveNot = flag;
                                    result = sQLExpressionIn;
                                    this.Get();
                                    return;
                                }
                            default:
                                throw new Exception("Unknown RULE Number.");
                        }
                    }
                default:
                    throw new Exception("Unknown RULE Number.");
            }
        }

        public void ParseBinaryExpression(out CyviNix.SyveVio.SQLExpressionItem result)
        {
            this.ParseBinaryOperators(out result);
            while (base.GetWayNode().Data == 1)
            {
                int data = base.GetWayNode().Data;
                if (data != 0)
                {
                    if (data != 1)
                    {
                        throw new Exception("Unknown RULE Number.");
                    }
                    this.Get();
                }
                else
                {
                    this.Get();
                }
                CyviNix.SyveVio.SQLOperator data2 = new CyviNix.SyveVio.SQLOperator(this.SQLContext, this.currentToken.val);
                result = new CyviNix.SyveVio.SQLExpressionOperatorBinary(this.SQLContext, result, data2);
                this.ParseBinaryOperators(out ((CyviNix.SyveVio.SQLExpressionOperatorBinary)result).RExpression);
            }
        }

        public void ParseComparisonOperator(out CyviNix.SyveVio.SQLOperator result)
        {
            switch (base.GetWayNode().Data)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:
                    break;
                case 5:
                    break;
                case 6:
                    break;
                case 7:
                    break;
                case 8:
                    break;
                case 9:
                    break;
                default:
                    throw new Exception("Unknown RULE Number.");
            }
            this.Get();
            result = new CyviNix.SyveVio.SQLOperator(this.SQLContext, this.currentToken.val);
        }

        public void ParseCompareWithSubQuery(CyviNix.SyveVio.SQLExpressionItem left, CyviNix.SyveVio.SQLOperator compareOperator, out CyviNix.SyveVio.SQLExpressionItem result)
        {
            CyviNix.SyveVio.SQLCompareWithSet compareType = CyviNix.SyveVio.SQLCompareWithSet.All;
            int data = base.GetWayNode().Data;
            if (data != 0)
            {
                if (data != 1)
                {
                    if (data != 2)
                    {
                        throw new Exception("Unknown RULE Number.");
                    }
                    this.Get();
                    compareType = CyviNix.SyveVio.SQLCompareWithSet.Any;
                }
                else
                {
                    this.Get();
                    compareType = CyviNix.SyveVio.SQLCompareWithSet.Some;
                }
            }
            else
            {
                this.Get();
            }
            this.Get();
            CyviNix.SyveVio.SQLExpressionCompWithSubQuery sQLExpressionCompWithSubQuery = new CyviNix.SyveVio.SQLExpressionCompWithSubQuery(this.SQLContext, left, compareOperator);
            this.ParseSubSelect(out sQLExpressionCompWithSubQuery.SubQuery);
            this.Get();
            sQLExpressionCompWithSubQuery.CompareType = compareType;
            result = sQLExpressionCompWithSubQuery;
        }
    }
