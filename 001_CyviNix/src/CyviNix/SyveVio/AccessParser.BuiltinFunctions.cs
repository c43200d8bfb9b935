/*
 * Parses function calls and built-in function names into expression objects, and links
 * BaseParser's public parse entry points to this parser's grammar rules. Every rule picks its
 * branch from GetWayNode().Data and consumes tokens with Get(), so the case numbers in each switch
 * decide which input maps to which result. SQLFunction reads a name through builtInFunctionName or
 * qualifiedName, then an optional DISTINCT-style prefix and a parameter list. It then asks
 * SQLContext whether the name is an aggregate, and builds either an SQLExpressionAggregate or an
 * SQLExpressionFunction. The override pairs at the end each forward one WayCalc call and one Parse
 * call to the matching grammar rule.
 */
namespace CyviNix.SyveVio
{
    using System;





    internal partial class AccessParser : BaseParser
    {
        /// <summary>
        /// Builds the expression for one function call in four steps: read the name, consume one
        /// token, pick a branch from a second way value, and consume a closing token. The result is
        /// an SQLExpressionAggregate when the branch has no parameter list, or when SQLContext
        /// recognises the name as an aggregate of any kind. Otherwise the result is an
        /// SQLExpressionFunction. A way value outside 0 or 1 at either decision point throws, which
        /// leaves ei unassigned.
        /// </summary>
        public void SQLFunction(out SQLExpressionItem ei){
            SQLQualifiedName qn;
            SQLExpressionList el;
            // srp changes only on the Distinct branch below, and it is stored only when the
            // aggregate branch with a parameter list is taken; the function branch and the
            // no-parameter branch ignore it.
            SQLAggregateParamPrefix srp = SQLAggregateParamPrefix.All; // init
            // Way value 0 reads the name from the fixed built-in list, which yields keyword or
            // built-in entries. Way value 1 reads a general qualified name. Either way qn is
            // assigned before the tokens after the name are consumed.
            switch(GetWayNode().Data){
                case 0: 
                    builtInFunctionName(out qn); 
                     break;
                case 1: 
                    qualifiedName(out qn); 
                     break;
                default:
                    throw new Exception("Inadmissible value.");
            }// switch
            // Consumes the token that follows the name, in both name branches, before the decision
            // about what comes next.
            Get();
            // Way value 0 is the form with no parameter list; way value 1 reads an optional prefix
            // and then a parameter list.
            switch(GetWayNode().Data){
                case 0: 
                    // This branch consumes one more token and skips both functionParametersList
                    // and the aggregate-name checks, so any name reaching here becomes an
                    // aggregate.
                    Get(); 
                    // Only Name is assigned here: Prefix and Params are not set on the object in
                    // this branch, so they keep whatever SQLExpressionAggregate starts with.
                    ei=new SQLExpressionAggregate(SQLContext); ((SQLExpressionAggregate)ei).Name=qn; 
                     break;
                case 1: 
                    // The prefix is optional: a way value of 1 means a prefix token is present,
                    // and any other value goes straight to the parameter list with srp still All.
                    if(GetWayNode().Data==1){
                        // This switch makes its own GetWayNode call to choose which prefix was
                        // written. Case 0 consumes the token and leaves srp as All, while case 1
                        // consumes it and switches srp to Distinct.
                        switch(GetWayNode().Data){
                            case 0: 
                                Get(); 
                                break;
                            case 1: 
                                Get(); 
                                srp=SQLAggregateParamPrefix.Distinct; 
                                break;
                            default:
                                throw new Exception("Inadmissible value.");
                        }// switch
                    }
                    // The parameter list is parsed after any prefix token has been consumed, so el
                    // starts at the first argument.
                    functionParametersList(out el); 
                    // Any one of the three SQLContext checks is enough to make the call an
                    // aggregate. For example, a DISTINCT prefix on a name that IsNameOfAggregate
                    // accepts gives an aggregate with Prefix Distinct and Params el. The same
                    // input with a name none of the checks accept gives a plain function, and the
                    // Distinct setting is not kept.
                    if( SQLContext.IsNameOfPrefixedAggregate(qn) || SQLContext.IsNameOfAggregate(qn) || SQLContext.IsNameOfCustomAggregate(qn) ){
                        // AggregateNormalize is passed the Name already stored on the new
                        // aggregate, and it runs before Prefix and Params are assigned.
                        ei=new SQLExpressionAggregate(SQLContext); ((SQLExpressionAggregate)ei).Name=qn; SQLContext.AggregateNormalize(((SQLExpressionAggregate)ei).Name); ((SQLExpressionAggregate)ei).Prefix=srp; ((SQLExpressionAggregate)ei).Params=el;  
                    }else{
                        // The function object only takes the name and the parameter list, so srp
                        // is not carried over even when it was set to Distinct above.
                        ei=new SQLExpressionFunction(SQLContext); 
                        ((SQLExpressionFunction)ei).Name=qn; 
                        ((SQLExpressionFunction)ei).Params=el;
                    }
                     break;
                default:
                    // Reached when the second way value is neither 0 nor 1.
                    throw new Exception("Inadmissible value.");
            }// switch
            // This final Get runs after both branches, so both the bare aggregate form and the
            // parameter-list form consume one closing token after their body.
            Get();
        }

        /// <summary>
        /// Maps one way value to one fixed function name. Cases 0 to 5 add the name as a keyword,
        /// and cases 6 to 118 add it as a built-in. Every valid case first consumes exactly one
        /// token with Get(), so the name comes from the case number and never from the token text.
        /// Any value outside 0 to 118 throws.
        /// </summary>
        public void builtInFunctionName(out SQLQualifiedName qn){
            // qn is created before the switch, so the out parameter is assigned even if the
            // default case throws; the exception still leaves the caller without a usable name.
            qn= new SQLQualifiedName(SQLContext);
            switch(GetWayNode().Data){
                case 0: 
                    Get(); 
                    // The six keyword cases all pass the same false and 0x2 arguments to
                    // AddKeyword and differ only in the name. For example, way value 3 consumes
                    // one token and adds the keyword First.
                    qn.AddKeyword("All",false,0x2); 
                     break;
                case 1: 
                    Get(); 
                    qn.AddKeyword("BNot",false,0x2); 
                     break;
                case 2: 
                    Get(); 
                    qn.AddKeyword("Distinct",false,0x2); 
                     break;
                case 3: 
                    Get(); 
                    qn.AddKeyword("First",false,0x2); 
                     break;
                case 4: 
                    Get(); 
                    qn.AddKeyword("Last",false,0x2); 
                     break;
                case 5: 
                    Get(); 
                    qn.AddKeyword("Not",false,0x2); 
                     break;
                case 6: 
                    Get(); 
                    // From here on, each case adds its name with AddBuiltin and no extra
                    // arguments. For example, way value 6 consumes one token and records Abs.
                    qn.AddBuiltin("Abs"); 
                     break;
                case 7: 
                    Get(); 
                    qn.AddBuiltin("Asc"); 
                     break;
                case 8: 
                    Get(); 
                    qn.AddBuiltin("Atn"); 
                     break;
                case 9: 
                    Get(); 
                    qn.AddBuiltin("CBool"); 
                     break;
                case 10: 
                    Get(); 
                    qn.AddBuiltin("CByte"); 
                     break;
                case 11: 
                    Get(); 
                    qn.AddBuiltin("CCur"); 
                     break;
                case 12: 
                    Get(); 
                    qn.AddBuiltin("CDate"); 
                     break;
                case 13: 
                    Get(); 
                    qn.AddBuiltin("CDbl"); 
                     break;
                case 14: 
                    Get(); 
                    qn.AddBuiltin("Chr"); 
                     break;
                case 15: 
                    Get(); 
                    qn.AddBuiltin("ChrB"); 
                     break;
                case 16: 
                    Get(); 
                    qn.AddBuiltin("ChrW"); 
                     break;
                case 17: 
                    Get(); 
                    // Names with a trailing $ have their own case numbers, separate from the plain
                    // form. For example, Chr is 14, ChrB is 15, ChrW is 16, Chr$ is 17 and ChrB$
                    // is 18, so inserting or removing a name shifts every later number.
                    qn.AddBuiltin("Chr$"); 
                     break;
                case 18: 
                    Get(); 
                    qn.AddBuiltin("ChrB$"); 
                     break;
                case 19: 
                    Get(); 
                    qn.AddBuiltin("CInt"); 
                     break;
                case 20: 
                    Get(); 
                    qn.AddBuiltin("CLng"); 
                     break;
                case 21: 
                    Get(); 
                    qn.AddBuiltin("Cos"); 
                     break;
                case 22: 
                    Get(); 
                    qn.AddBuiltin("CSng"); 
                     break;
                case 23: 
                    Get(); 
                    qn.AddBuiltin("CStr"); 
                     break;
                case 24: 
                    Get(); 
                    qn.AddBuiltin("Cvar"); 
                     break;
                case 25: 
                    Get(); 
                    qn.AddBuiltin("CVDate"); 
                     break;
                case 26: 
                    Get(); 
                    qn.AddBuiltin("CVErr"); 
                     break;
                case 27: 
                    Get(); 
                    qn.AddBuiltin("Date"); 
                     break;
                case 28: 
                    Get(); 
                    qn.AddBuiltin("Date$"); 
                     break;
                case 29: 
                    Get(); 
                    qn.AddBuiltin("DateAdd"); 
                     break;
                case 30: 
                    Get(); 
                    qn.AddBuiltin("DateDiff"); 
                     break;
                case 31: 
                    Get(); 
                    qn.AddBuiltin("DatePart"); 
                     break;
                case 32: 
                    Get(); 
                    qn.AddBuiltin("DateSerial"); 
                     break;
                case 33: 
                    Get(); 
                    qn.AddBuiltin("DateValue"); 
                     break;
                case 34: 
                    Get(); 
                    qn.AddBuiltin("Day"); 
                     break;
                case 35: 
                    Get(); 
                    qn.AddBuiltin("DDB"); 
                     break;
                case 36: 
                    Get(); 
                    qn.AddBuiltin("Error"); 
                     break;
                case 37: 
                    Get(); 
                    qn.AddBuiltin("Error$"); 
                     break;
                case 38: 
                    Get(); 
                    qn.AddBuiltin("Exp"); 
                     break;
                case 39: 
                    Get(); 
                    qn.AddBuiltin("Fix"); 
                     break;
                case 40: 
                    Get(); 
                    qn.AddBuiltin("Format"); 
                     break;
                case 41: 
                    Get(); 
                    qn.AddBuiltin("Format$"); 
                     break;
                case 42: 
                    Get(); 
                    qn.AddBuiltin("FV"); 
                     break;
                case 43: 
                    Get(); 
                    qn.AddBuiltin("Hex"); 
                     break;
                case 44: 
                    Get(); 
                    qn.AddBuiltin("Hex$"); 
                     break;
                case 45: 
                    Get(); 
                    qn.AddBuiltin("Hour"); 
                     break;
                case 46: 
                    Get(); 
                    // IIF is handled like every other entry in this list, as a plain built-in
                    // name; its arguments are read afterwards by SQLFunction's parameter list.
                    qn.AddBuiltin("IIF"); 
                     break;
                case 47: 
                    Get(); 
                    qn.AddBuiltin("InStr"); 
                     break;
                case 48: 
                    Get(); 
                    qn.AddBuiltin("Int"); 
                     break;
                case 49: 
                    Get(); 
                    qn.AddBuiltin("IPmt"); 
                     break;
                case 50: 
                    Get(); 
                    qn.AddBuiltin("IRR"); 
                     break;
                case 51: 
                    Get(); 
                    qn.AddBuiltin("IsDate"); 
                     break;
                case 52: 
                    Get(); 
                    qn.AddBuiltin("IsEmpty"); 
                     break;
                case 53: 
                    Get(); 
                    qn.AddBuiltin("IsError"); 
                     break;
                case 54: 
                    Get(); 
                    qn.AddBuiltin("IsNull");
                     break;
                case 55: 
                    Get(); 
                    qn.AddBuiltin("IsNumeric"); 
                     break;
                case 56: 
                    Get(); 
                    qn.AddBuiltin("IsObject"); 
                     break;
                case 57: 
                    Get(); 
                    qn.AddBuiltin("LCase"); 
                     break;
                case 58: 
                    Get(); 
                    qn.AddBuiltin("LCase$"); 
                     break;
                case 59: 
                    Get(); 
                    qn.AddBuiltin("Left"); 
                     break;
                case 60: 
                    Get(); 
                    qn.AddBuiltin("LeftB"); 
                     break;
                case 61: 
                    Get(); 
                    qn.AddBuiltin("Left$"); 
                     break;
                case 62: 
                    Get(); 
                    qn.AddBuiltin("LeftB$"); 
                     break;
                case 63: 
                    Get(); 
                    qn.AddBuiltin("Len"); 
                     break;
                case 64: 
                    Get(); 
                    qn.AddBuiltin("Log"); 
                     break;
                case 65: 
                    Get(); 
                    qn.AddBuiltin("LTrim"); 
                     break;
                case 66: 
                    Get(); 
                    qn.AddBuiltin("LTrim$"); 
                     break;
                case 67: 
                    Get(); 
                    qn.AddBuiltin("Mid"); 
                     break;
                case 68: 
                    Get(); 
                    qn.AddBuiltin("Mid$"); 
                     break;
                case 69: 
                    Get(); 
                    qn.AddBuiltin("Minute"); 
                     break;
                case 70: 
                    Get(); 
                    qn.AddBuiltin("MIRR"); 
                     break;
                case 71: 
                    Get(); 
                    qn.AddBuiltin("Month"); 
                     break;
                case 72: 
                    Get(); 
                    qn.AddBuiltin("Now"); 
                     break;
                case 73: 
                    Get(); 
                    qn.AddBuiltin("NPer"); 
                     break;
                case 74: 
                    Get(); 
                    qn.AddBuiltin("NPV"); 
                     break;
                case 75: 
                    Get(); 
                    qn.AddBuiltin("Oct"); 
                     break;
                case 76: 
                    Get(); 
                    qn.AddBuiltin("Oct$"); 
                     break;
                case 77: 
                    Get(); 
                    qn.AddBuiltin("Pmt"); 
                     break;
                case 78: 
                    Get(); 
                    qn.AddBuiltin("PPmt"); 
                     break;
                case 79: 
                    Get(); 
                    qn.AddBuiltin("PV"); 
                     break;
                case 80: 
                    Get(); 
                    qn.AddBuiltin("QBColor"); 
                     break;
                case 81: 
                    Get(); 
                    qn.AddBuiltin("Rate"); 
                     break;
                case 82: 
                    Get(); 
                    qn.AddBuiltin("RGB"); 
                     break;
                case 83: 
                    Get(); 
                    qn.AddBuiltin("Right"); 
                     break;
                case 84: 
                    Get(); 
                    qn.AddBuiltin("RightB"); 
                     break;
                case 85: 
                    Get(); 
                    qn.AddBuiltin("Right$"); 
                     break;
                case 86: 
                    Get(); 
                    qn.AddBuiltin("RightB$"); 
                     break;
                case 87: 
                    Get(); 
                    qn.AddBuiltin("Rnd"); 
                     break;
                case 88: 
                    Get(); 
                    qn.AddBuiltin("RTrim"); 
                     break;
                case 89: 
                    Get(); 
                    qn.AddBuiltin("RTrim$"); 
                     break;
                case 90: 
                    Get(); 
                    qn.AddBuiltin("Second"); 
                     break;
                case 91: 
                    Get(); 
                    qn.AddBuiltin("Sgn"); 
                     break;
                case 92: 
                    Get(); 
                    qn.AddBuiltin("Sin"); 
                     break;
                case 93: 
                    Get(); 
                    qn.AddBuiltin("SLN"); 
                     break;
                case 94: 
                    Get(); 
                    qn.AddBuiltin("Space"); 
                     break;
                case 95: 
                    Get(); 
                    qn.AddBuiltin("Space$"); 
                     break;
                case 96: 
                    Get(); 
                    qn.AddBuiltin("Sqr"); 
                     break;
                case 97: 
                    Get(); 
                    qn.AddBuiltin("Str"); 
                     break;
                case 98: 
                    Get(); 
                    qn.AddBuiltin("Str$"); 
                     break;
                case 99: 
                    Get(); 
                    qn.AddBuiltin("StrComp"); 
                     break;
                case 100: 
                    Get(); 
                    qn.AddBuiltin("StrConv"); 
                     break;
                case 101: 
                    Get(); 
                    // String and String$ are separate entries, 101 and 102. The case number alone
                    // decides which one is recorded.
                    qn.AddBuiltin("String"); 
                     break;
                case 102: 
                    Get(); 
                    qn.AddBuiltin("String$"); 
                     break;
                case 103: 
                    Get(); 
                    qn.AddBuiltin("SYD"); 
                     break;
                case 104: 
                    Get(); 
                    qn.AddBuiltin("Tan"); 
                     break;
                case 105: 
                    Get(); 
                    qn.AddBuiltin("Time"); 
                     break;
                case 106: 
                    Get(); 
                    qn.AddBuiltin("Time$"); 
                     break;
                case 107: 
                    Get(); 
                    qn.AddBuiltin("Timer"); 
                     break;
                case 108: 
                    Get(); 
                    qn.AddBuiltin("TimeSerial"); 
                     break;
                case 109: 
                    Get(); 
                    qn.AddBuiltin("TimeValue"); 
                     break;
                case 110: 
                    Get(); 
                    qn.AddBuiltin("Trim"); 
                     break;
                case 111: 
                    Get(); 
                    qn.AddBuiltin("Trim$"); 
                     break;
                case 112: 
                    Get(); 
                    qn.AddBuiltin("TypeName"); 
                     break;
                case 113: 
                    Get(); 
                    qn.AddBuiltin("UCase"); 
                     break;
                case 114: 
                    Get(); 
                    qn.AddBuiltin("UCase$"); 
                     break;
                case 115: 
                    Get(); 
                    qn.AddBuiltin("Val"); 
                     break;
                case 116: 
                    Get(); 
                    qn.AddBuiltin("VarType"); 
                     break;
                case 117: 
                    Get(); 
                    qn.AddBuiltin("Weekday"); 
                     break;
                case 118: 
                    Get(); 
                    qn.AddBuiltin("Year"); 
                     break;
                default:
                    // The valid range is 0 to 118, which covers 119 names. Any other way value
                    // stops parsing here.
                    throw new Exception("Inadmissible value.");
            }// switch
        }

        /// <summary>
        /// Accepts a keyword in a place where an identifier is expected. Each of the 14 valid way
        /// values, 0 to 13, does the same thing: it consumes exactly one token and builds nothing.
        /// The switch therefore only checks that the way value is in range, and any value outside 0
        /// to 13 throws.
        /// </summary>
        public void keywordAsIdentifier(){
            switch(GetWayNode().Data){
                case 0: 
                    Get();
                     break;
                case 1: 
                    Get();
                     break;
                case 2: 
                    Get();
                     break;
                case 3: 
                    Get();
                     break;
                case 4: 
                    Get();
                     break;
                case 5: 
                    Get();
                     break;
                case 6: 
                    Get();
                     break;
                case 7: 
                    Get();
                     break;
                case 8: 
                    Get();
                     break;
                case 9: 
                    Get();
                     break;
                case 10: 
                    Get();
                     break;
                case 11: 
                    Get();
                     break;
                case 12: 
                    Get();
                     break;
                case 13: 
                    Get();
                     break;
                // This is the only path that differs from the others: an out-of-range way value
                // throws instead of consuming a token.
                default:
                    throw new Exception("Inadmissible value.");
           }// switch
        }

        /// <summary>
        /// Each override pair below follows the same shape. The WayCalc method hands the caller's
        /// WayPointList to the matching rule's WayCalc method, and the Parse method runs the
        /// matching rule and returns its out value. This pair uses selectStatement.
        /// </summary>
        public override void ParseSelectWayCalc(WayPointList ways)
        {
            selectStatementWayCalc(ways);
        }
        /// <summary>
        /// Returns the statement that selectStatement assigned; any exception from the rule
        /// propagates to the caller unchanged.
        /// </summary>
        public override SQLSelectStatement ParseSelect()
        {
            SQLSelectStatement ss;
             selectStatement(out ss);
            return ss;
        }

        /// <summary>
        /// Uses the subSelectStatement rule rather than selectStatement, so way calculation follows
        /// the nested-query grammar.
        /// </summary>
        public override void ParseSubQueryWayCalc(WayPointList ways)
        {
            subSelectStatementWayCalc(ways);
        }
        /// <summary>
        /// Returns an SQLSubSelectStatement built by subSelectStatement, not a full
        /// SQLSelectStatement.
        /// </summary>
        public override SQLSubSelectStatement ParseSubQuery()
        {
            SQLSubSelectStatement	ss;
             subSelectStatement(out ss);
            return ss;
        }

        /// <summary>
        /// Way calculation for a database object name goes through dbObjectWayCalc.
        /// </summary>
        public override void ParseObjectNameWayCalc(WayPointList ways)
        {
            dbObjectWayCalc(ways);
        }
        /// <summary>
        /// Runs dbObject and returns the SQLDatabaseObject it produced.
        /// </summary>
        public override SQLDatabaseObject ParseObjectName()
        {
            SQLDatabaseObject	ss;
             dbObject(out ss);
            return ss;
        }

        /// <summary>
        /// Way calculation for a general expression goes through expressionWayCalc, which is a
        /// separate rule from the logical-expression rule below.
        /// </summary>
        public override void ParseExpressionWayCalc(WayPointList ways)
        {
            expressionWayCalc(ways);
        }
        /// <summary>
        /// Runs the general expression rule. Function calls can appear in what it returns, because
        /// SQLFunction builds SQLExpressionItem values.
        /// </summary>
        public override SQLExpressionItem ParseExpression()
        {
            SQLExpressionItem e;
             expression(out e);
            return e;
        }

        /// <summary>
        /// Way calculation for a single select-list entry goes through selectItemWayCalc.
        /// </summary>
        public override void ParseSelectItemWayCalc(WayPointList ways)
        {
            selectItemWayCalc(ways);
        }
        /// <summary>
        /// Runs selectItem and returns one SQLSelectItem.
        /// </summary>
        public override SQLSelectItem ParseSelectItem()
        {
            SQLSelectItem e;
             selectItem(out e);
            return e;
        }

        /// <summary>
        /// Uses expressionLogicalWayCalc, so the way values here come from the logical-expression
        /// grammar and not from expressionWayCalc.
        /// </summary>
        public override void ParseLogicalExpressionWayCalc(WayPointList ways)
        {
            expressionLogicalWayCalc(ways);
        }
        /// <summary>
        /// The return type is the same SQLExpressionItem as ParseExpression, but the value is
        /// produced by the expressionLogical rule.
        /// </summary>
        public override SQLExpressionItem ParseLogicalExpression()
        {
            SQLExpressionItem e;
             expressionLogical(out e);
            return e;
        }

        /// <summary>
        /// Way calculation for a FROM source goes through subTableSourceWayCalc.
        /// </summary>
        public override void ParseFromSourceWayCalc(WayPointList ways)
        {
            subTableSourceWayCalc(ways);
        }
        /// <summary>
        /// Runs subTableSource and returns its SQLFromSource.
        /// </summary>
        public override SQLFromSource ParseFromSource()
        {
            SQLFromSource e;
             subTableSource(out e);
            return e;
        }

        /// <summary>
        /// Way calculation for a standalone identifier goes through identifierWayCalc.
        /// </summary>
        public override void ParseIdentifierWayCalc(WayPointList ways)
        {
            identifierWayCalc(ways);
        }
        /// <summary>
        /// Runs the identifier rule and returns its AstTokenIdentifier directly, without wrapping
        /// it in an expression object.
        /// </summary>
        public override AstTokenIdentifier ParseIdentifier()
        {
            AstTokenIdentifier ident;
             identifier(out ident);
            return ident;
        }
    } // class
}
