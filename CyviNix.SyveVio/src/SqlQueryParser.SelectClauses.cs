/*
 * Turns the parser's recorded grammar choices and tokens into syntax-tree nodes for the select
 * list, the FROM clause with its joins, and the boolean conditions used in WHERE and ON. Each
 * method reads a choice with GetWayNode().Data, consumes tokens with Get(), and builds nodes bound
 * to SQLContext. Select items, FROM sources and predicates call shared helpers such as
 * ReadExpressionItem, ReadIdentifier, ReadSubSelectStatement and ReadWhereCondition. Conditions
 * nest from ParseAndExpression through ParseNotExpression into ParsePredicate, which can go back
 * to ReadWhereCondition for bracketed subconditions. Any choice value outside the handled cases
 * raises a generic Exception with a resource message.
 */
using System;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal partial class SqlQueryParser : CyviNix.SyveVio.BaseParser
{
    /// <summary>
    /// Fills a new SQLSelectItems collection: choice 0 leaves it empty, and choice 1 parses one
    /// item, then keeps adding further items for as long as the next choice is 1, consuming the
    /// list separator before each one.
    /// </summary>
    public void ParseSelectItems(out CyviNix.SyveVio.SQLSelectItems items)
    { items=new CyviNix.SyveVio.SQLSelectItems(SQLContext);
      CyviNix.SyveVio.SQLSelectItem item;

      //<SelectItems> ::=
      switch(GetWayNode().Data) {
          case 0:
            break;
          //<SelectItem> <List>
          case 1:
            ParseSelectItem(out item);		//<SelectItem>
            items.Add(item);
            while(GetWayNode().Data==1) {
                Get();	//<List>
                ParseSelectItem(out item);	//<SelectItem>
                items.Add(item);
            }

            break;
          default:
            throw new Exception(ResourceStrings.GetInternedString("",63448));
      }
    }

    /// <summary>
    /// Returns one select item, picked by the choice: all columns, alias-equals-expression, all
    /// columns of a qualified object, or an expression with an optional alias. The item starts as
    /// null, and every handled case assigns it before the break.
    /// </summary>
    public void ParseSelectItem(out CyviNix.SyveVio.SQLSelectItem item)
    { item=null; //Инициализация
      CyviNix.SyveVio.SQLAliasExpression alias;
      //<SelectItem> ::=
      switch(GetWayNode().Data) {
          //'*'
          case 0:
            Get();		//'*'
            item=new CyviNix.SyveVio.SQLSelectItemAllColumns(SQLContext);
            break;
          //<AliasEqualsExpression> '=' <Expression>
          case 1:
            // The alias is read before the '=' and the expression, but it is attached only after
            // the expression has been parsed into the new item.
            alias=new CyviNix.SyveVio.SQLAliasEqualsExpression(SQLContext);
            ReadAliasExpression(alias);	//<AliasEqualsExpression>
            Get();		//'='
            item=new CyviNix.SyveVio.SQLSelectItemExpression(SQLContext);
            ReadExpressionItem(out ((CyviNix.SyveVio.SQLSelectItemExpression)(item)).Expression);	//<Expression>
            ((CyviNix.SyveVio.SQLSelectItemExpression)item).Alias=alias;
            break;
          //<SelectItem.Qualified.Identifier> '.' '*'
          case 2:
            // Builds the "all columns of one object" item; the qualified name is parsed into the
            // item's DatabaseObject before the trailing token is consumed.
            item=new CyviNix.SyveVio.SQLSelectItemAllTableColumns(SQLContext);
            ParseDatabaseObject(out ((CyviNix.SyveVio.SQLSelectItemAllTableColumns)(item)).DatabaseObject);	//<SelectItem.Qualified.Identifier>
            Get();
            break;
          //<Expression> [ [ <as> ] <AliasExpressionAlias> ]
          case 3:
            item=new CyviNix.SyveVio.SQLSelectItemExpression(SQLContext);
            ReadExpressionItem(out ((CyviNix.SyveVio.SQLSelectItemExpression)(item)).Expression);	//<Expression>

            // The alias part is optional: choice 1 means an alias follows, and a further choice 1
            // inside it means the optional AS keyword is present and is recorded as AsKeyword.
            if(GetWayNode().Data==1) {
                alias=new CyviNix.SyveVio.SQLAliasExpressionAlias(SQLContext);
                // [ <as> ]
                if(GetWayNode().Data==1) {
                    Get();	//<as>
                    ((CyviNix.SyveVio.SQLAliasExpressionAlias)alias).AsKeyword=true;
                }
                ReadAliasExpression(alias);	//<AliasExpressionAlias>

                ((CyviNix.SyveVio.SQLSelectItemExpression)item).Alias=alias;
            }
            break;
          default:
            throw new Exception(ResourceStrings.GetInternedString("",63448));
      }
    }

    /// <summary>
    /// Reads a dotted name of one to four identifiers, and each nested choice of 1 adds one more
    /// leading part. Every identifier is inserted at index 0, so the stored order is the reverse of
    /// the reading order: "a.b.c" is read as a, b, c and is stored as [c, b, a].
    /// </summary>
    public void ParseDatabaseObject(out CyviNix.SyveVio.SQLDatabaseObject databaseObject)
    { databaseObject=new CyviNix.SyveVio.SQLDatabaseObject(SQLContext);
      CyviNix.SyveVio.AstTokenIdentifier identifier;
      // Each nesting level covers one more optional identifier-plus-dot prefix; the identifier
      // after the last dot is read unconditionally below.
      if(GetWayNode().Data==1) {
          if(GetWayNode().Data==1) {
              if(GetWayNode().Data==1) {
                  ReadIdentifier(out identifier);		//<Identifier>
                  databaseObject.Insert(0, identifier);
                  Get();		//'.'
              }

              ReadIdentifier(out identifier);		//<Identifier>
              databaseObject.Insert(0, identifier);
              Get();		//'.'
          }

          ReadIdentifier(out identifier);		//<Identifier>
          databaseObject.Insert(0, identifier);
          Get();		//'.'
      }

      // This last identifier is always present and, because of the front insertion, ends up at
      // index 0.
      ReadIdentifier(out identifier);		//<Identifier>
      databaseObject.Insert(0, identifier);
    }

    /// <summary>
    /// Appends the first source to the caller's group, then one joined source for each following
    /// choice of 1. Comma-separated sources and joined sources therefore sit side by side in the
    /// same group, each carrying its own JoinKind.
    /// </summary>
    public void ParseFromSources(CyviNix.SyveVio.SQLFromGroup group)
    {
      CyviNix.SyveVio.SQLFromSource source;
      //<FromList.FromSource>
      ParseFromSource(out source);		//<FromSource>
      group.Add(source);

      //	[ <FromListList> ]
      while(GetWayNode().Data==1) {
            ParseJoinedSource(out source);
            group.Add(source);
      }
    }

    /// <summary>
    /// Builds one FROM source: a bracketed source list or subquery, a table function call, or a
    /// plain table with optional placeholders. Every variant may end with an alias, and the
    /// subquery variant may also carry a column-name list.
    /// </summary>
    public void ParseFromSource(out CyviNix.SyveVio.SQLFromSource source)
    {
      CyviNix.SyveVio.AstNodeWithList placeholders;
      //<FromSource>::=
      switch(GetWayNode().Data) {
          case 0:
            Get();		//'('
            switch(GetWayNode().Data) {
                //<FromList>
                case 0:
                    // A bracketed list of sources becomes a nested SQLFromGroup, filled by the
                    // same ParseFromSources used at the top level.
                    source=new CyviNix.SyveVio.SQLFromGroup(SQLContext);
                    ParseFromSources((CyviNix.SyveVio.SQLFromGroup)source);		//<FromList>
                    Get();		//')'
                    break;
                //<FromSource.Query>
                case 1:
                    source=new CyviNix.SyveVio.SQLFromQuery(SQLContext);
                    ReadSubSelectStatement(out ((CyviNix.SyveVio.SQLFromQuery)(source)).SubQuery);		//<SelectQueryWrap>
                    Get();		//')'

                    //[ <FromSource.Alias> ]
                    if(GetWayNode().Data==1) {
                        ParseAliasObject(out source.Alias);	//<FromSource.Alias>
                    }

                    //[ <FromSource.Query.ColumnList> ]
                    if(GetWayNode().Data==1) {
                        // This consumes the opening bracket of the optional column list; the
                        // matching closing bracket is consumed after ReadColumnAliasList.
                        Get();

                        ReadColumnAliasList(out ((CyviNix.SyveVio.SQLFromQuery)(source)).ColumnNamesList);
                        Get();		//')'
                    }
                    break;
                default:
                    throw new Exception(ResourceStrings.GetInternedString("",63448));
            }
            break;
          //<FromSource.TableFunction>
          case 1:
            // A table function is a qualified name followed by a bracketed parameter list. Params
            // can be null when the brackets are empty, because ParseFunctionParams creates a list
            // only when there is at least one argument.
            source=new CyviNix.SyveVio.SQLFromFunction(SQLContext);
            ParseDatabaseObject(out ((CyviNix.SyveVio.SQLFromFunction)(source)).Name);		//<SchRef>
            Get();		//'('
            ParseFunctionParams(out ((CyviNix.SyveVio.SQLFromFunction)(source)).Params);
            Get();		//')'

            //[ <FromSource.Alias> ]
            if(GetWayNode().Data==1) {
                ParseAliasObject(out source.Alias);	//<FromSource.Alias>
            }
            break;
          //<FromSource.Table>
          case 2:
            source=new CyviNix.SyveVio.SQLFromObject(SQLContext);
            ParseDatabaseObject(out ((CyviNix.SyveVio.SQLFromObject)(source)).Name);	//<SelectItem.Qualified.Identifier>
            if(GetWayNode().Data==1) {
                // The placeholder node is attached to the source's extender before it is filled,
                // so everything written into it below becomes part of that source. The code
                // expects the extender to be a SapHanaFromObjectExtender.
                placeholders=new CyviNix.SyveVio.AstNodeWithList(SQLContext);
                (source.Extender as CyviNix.SyveVio.SapHanaFromObjectExtender).PlaceholderPart=placeholders;
                Get();
                // The placeholder text is built by hand: one symbol before the first assignment, a
                // symbol and a space between assignments, and a symbol after the last one, each
                // taken from a resource string.
                placeholders.Symbol(ResourceStrings.GetInternedString("",57973));
                ParseAssignmentList(placeholders);		//<PLACEHOLDER LIST item>
                while(GetWayNode().Data==1) {
                    Get();		//List
                    placeholders.Symbol(ResourceStrings.GetInternedString("",62373)).Space();
                    ParseAssignmentList(placeholders);
                }
                Get();
                placeholders.Symbol(ResourceStrings.GetInternedString("",62372));
            }

            //[ <FromSource.Alias> ]
            if(GetWayNode().Data==1) {
                ParseAliasObject(out source.Alias);	//<FromSource.Alias>
            }
            break;
          default:
            throw new Exception(ResourceStrings.GetInternedString("",63448));
      }
    }

    /// <summary>
    /// Parses what follows the first FROM source: a comma source with no join kind, a CROSS JOIN,
    /// or a typed join that needs an ON condition. The result's JoinKind tells the three apart:
    /// null for a comma, a cross kind, or the parsed join kind.
    /// </summary>
    public void ParseJoinedSource(out CyviNix.SyveVio.SQLFromSource source)
    {
      CyviNix.SyveVio.SQLJoinKind joinKind;
      CyviNix.SyveVio.SQLFromGroup group;
      CyviNix.SyveVio.SQLFromSource joinedSource;
      //<FromListList> ::=
      switch(GetWayNode().Data) {
          case 0:
            Get();		//','
            ParseFromSource(out source);
            // A null JoinKind marks a source that was joined with a plain comma.
            source.JoinKind=null;
            break;

          //<JoinType.Cross>
          case 1:
            Get();		//cross
            Get();		//Join
            ParseFromSource(out source);		//<FromSource>
            source.JoinKind=new CyviNix.SyveVio.SQLJoinKindCross(SQLContext);
            break;

          //<JoinType> <FromSource> On <Condition>
          case 2:
            joinKind=null;  // Инициализация
            // Choice 0 means an explicit join keyword follows, and choice 1 means JOIN appears
            // alone, which is stored as an inner join.
            switch(GetWayNode().Data) {

                case 0:
                    switch (GetWayNode().Data)
                    {
                        case 0:
                            Get();		//innerJoin
                            joinKind=new CyviNix.SyveVio.SQLJoinKindInner(SQLContext);
                            break;
                        case 1:
                            // LEFT, RIGHT and FULL share the optional OUTER keyword, so their join
                            // kinds are cast to SQLJoinKindOuter to set the flag.
                            switch (GetWayNode().Data)
                            {
                                case 0:
                                    Get();		//leftJoin
                                    joinKind=new CyviNix.SyveVio.SQLJoinKindLeft(SQLContext);
                                    break;
                                case 1:
                                    Get();		//rightJoin
                                    joinKind=new CyviNix.SyveVio.SQLJoinKindRight(SQLContext);
                                    break;
                                case 2:
                                    Get();		//fullJoin
                                    joinKind=new CyviNix.SyveVio.SQLJoinKindFull(SQLContext);
                                    break;
                                default:
                                    throw new Exception(ResourceStrings.GetInternedString("",63448));
                            }

                            // [ outer ]
                            if (GetWayNode().Data == 1)
                            {
                                Get();		//outer
                                ((CyviNix.SyveVio.SQLJoinKindOuter)joinKind).Outer=true;
                            }

                            break;
                        default:
                            throw new Exception(ResourceStrings.GetInternedString("",63448));
                    }
                    break;

                case 1:
                    // With no join keyword, the join is recorded as inner, but no token is
                    // consumed because nothing was written before JOIN.
                    joinKind=new CyviNix.SyveVio.SQLJoinKindInner(SQLContext);
                    break;

                default:
                    throw new Exception(ResourceStrings.GetInternedString("",63448));
            }

            Get();		//Join
            ParseFromSource(out source);		//<FromSource>

            // Further joins that come before this join's ON are wrapped together with the
            // right-hand source into a new group. For "A JOIN B JOIN C ON x ON y", B and the inner
            // join to C go into one group, and that group takes the outer join kind and the ON y
            // condition. Each recursive call consumes its own ON.
            if(GetWayNode().Data==1) {
                group=new CyviNix.SyveVio.SQLFromGroup(SQLContext);
                group.Add(source);
                source=group;

                // do-while is enough here because the choice just tested was already 1, so at
                // least one nested join is present.
                do {
                    ParseJoinedSource(out joinedSource);
                    group.Add(joinedSource);
                } while(GetWayNode().Data==1);
            }
            // The join kind and the ON condition are set on the final source, which is the group
            // when one was built above, not the first parsed source.
            source.JoinKind=joinKind;

            Get();		//On
            ReadWhereCondition(out source.JoinOn);		//<Expression>
            break;
          default:
            throw new Exception(ResourceStrings.GetInternedString("",63448));
      }
    }

    /// <summary>
    /// Builds an object alias: a choice of 1 means the optional AS keyword was written, which is
    /// kept in AsKeyword, and an identifier always follows.
    /// </summary>
    public void ParseAliasObject(out CyviNix.SyveVio.SQLAliasObjectAlias alias)
    { alias=new CyviNix.SyveVio.SQLAliasObjectAlias(SQLContext);

      if(GetWayNode().Data==1) {
          Get();	//<as>
          alias.AsKeyword=true;
      }

      ReadIdentifier(out alias.Alias);	//<Identifier>
    }

    /// <summary>
    /// Parses comma-separated call arguments. The list is created only when at least one expression
    /// is present, so an empty argument list gives null rather than an empty list.
    /// </summary>
    public void ParseFunctionParams(out CyviNix.SyveVio.SQLExpressionList list)
    { list=null; //Инициализация
      CyviNix.SyveVio.SQLExpressionItem item;
      //<ListItems> ::=
      //<Expression> { ',' <Expression> }
      if(GetWayNode().Data==1) {
            ReadExpressionItem(out item);		//<Expression>
            list=new CyviNix.SyveVio.SQLExpressionList(SQLContext);
            list.Add(item);
            while(GetWayNode().Data==1) {
                Get();		//','
                ReadExpressionItem(out item);		//<Expression>
                list.Add(item);
            }
      }
    }

    /// <summary>
    /// Appends one placeholder assignment to the given node as formatted text, using two grammar
    /// forms. The parsed expressions are embedded as child nodes, while keywords and punctuation
    /// are written out from resource strings instead of being copied from the tokens.
    /// </summary>
    public void ParseAssignmentList(CyviNix.SyveVio.AstNodeWithList node)
    {
      CyviNix.SyveVio.AstTokenIdentifier identifier;
      CyviNix.SyveVio.SQLExpressionItem expression;
      switch(GetWayNode().Data) {
          // The first form consumes three tokens and then writes a fixed string, a symbol and an
          // opening symbol, so the written text does not depend on how those tokens were spelled.
          case 0:
            Get();
            Get();
            Get();
            node.String_(ResourceStrings.GetInternedString("",61666)).Space().Symbol(ResourceStrings.GetInternedString("",63182)).Space().Symbol(ResourceStrings.GetInternedString("",57973));

            ReadExpressionItem(out expression);		//<Expression>
            node.Node(expression);

            // The separator between the two expressions is rewritten as one of two fixed symbols,
            // depending on which token was consumed.
            switch(GetWayNode().Data) {
                case 0:
                    Get();
                    node.Symbol(ResourceStrings.GetInternedString("",62373));
                    break;
                case 1:
                    Get();
                    node.Space().Symbol(ResourceStrings.GetInternedString("",63182));
                    break;
                default:
                    throw new Exception(ResourceStrings.GetInternedString("",63448));
            }

            // The second expression is parsed and its closing ')' consumed before anything is
            // written, then it is appended with the closing symbol, which keeps the node's text in
            // source order.
            ReadExpressionItem(out expression);		//<Expression>

            Get();		//')'

            node.Space().Node(expression).Symbol(ResourceStrings.GetInternedString("",62372));

            break;
          case 1:
            // The second form consumes two tokens, reads an identifier, consumes one more token
            // before the expression, and writes a built-in word, a symbol, the identifier, a
            // spaced symbol and the expression.
            Get();
            Get();
            ReadIdentifier(out identifier);		//<Identifier>
            node.Builtin(ResourceStrings.GetInternedString("",60161)).Symbol(ResourceStrings.GetInternedString("",59902)).Node(identifier);
            Get();
            ReadExpressionItem(out expression);		//<Expression>
            node.Space().Symbol(ResourceStrings.GetInternedString("",60508)).Space().Node(expression);
            break;
          default:
            throw new Exception(ResourceStrings.GetInternedString("",63448));
      }
    }

    /// <summary>
    /// Wraps the just-consumed token's text in an AstTokenString. Identifiers, numbers, the
    /// asterisk and string constants are all accepted, and each is stored as raw text with no
    /// conversion, since t holds the token that Get() consumed.
    /// </summary>
    public void ParseStringToken(out CyviNix.SyveVio.AstTokenString token)
    { token=null; //Инициализация
      switch(GetWayNode().Data) {
          //Identifier
          case 0:
            Get();		///
            token=new CyviNix.SyveVio.AstTokenString(SQLContext,t.val);	/*Identifier*/
            break;
          //Number
          case 1:
            Get();		//Number
            token=new CyviNix.SyveVio.AstTokenString(SQLContext,t.val);	/*IntegerConst*/
            break;
          //<Asterisk>
          case 2:
            Get();		//<Asterisk>
            token=new CyviNix.SyveVio.AstTokenString(SQLContext,t.val);		/***/
            break;
          //StringConst
          case 3:
            Get();		//StringConst
            token=new CyviNix.SyveVio.AstTokenString(SQLContext,t.val);	/*StringConst*/
            break;
          default:
            throw new Exception(ResourceStrings.GetInternedString("",63448));
      }
    }

    /// <summary>
    /// Always creates the list and reads at least one expression, then one more after each
    /// separator while the choice stays 1. IN value sets are parsed this way.
    /// </summary>
    public void ParseExpressionList(out CyviNix.SyveVio.SQLExpressionList list)
    { CyviNix.SyveVio.SQLExpressionItem item;
      //<SetItems> ::=
      list=new CyviNix.SyveVio.SQLExpressionList(SQLContext);

      ReadExpressionItem(out item);		//<Expression>
      list.Add(item);

      //<List>
      if(GetWayNode().Data==1)
          do {
              Get();		//List
              ReadExpressionItem(out item);		//<Expression>
              list.Add(item);
          } while(GetWayNode().Data==1);
    }

    /// <summary>
    /// Combines conditions joined by the logical operator into a single flat SQLExpressionAnd. The
    /// AND node is created only when the first operator appears, so a lone condition is returned as
    /// it is. "a AND b AND c" gives one node with three operands, not nested pairs.
    /// </summary>
    public void ParseAndExpression(out CyviNix.SyveVio.SQLExpressionItem expression)
    {
      CyviNix.SyveVio.SQLExpressionAnd andExpression=null;

      ParseNotExpression(out expression);		//<ConditionExpression>

      //{ <LogicalOperator> <ConditionExpression> }
      while(GetWayNode().Data==1) {
          Get();		//<LogicalOperator>

          if(andExpression==null) {
              andExpression=new CyviNix.SyveVio.SQLExpressionAnd(SQLContext);
              // The first operand, already parsed, is moved into the new node so that it keeps its
              // leftmost position.
              andExpression.Add(expression);
          }

          ParseNotExpression(out expression);		//<ConditionExpression>
          andExpression.Add(expression);
      }

      if(andExpression!=null)
          expression=andExpression;
    }

    /// <summary>
    /// Each NOT wraps the result of a recursive call, so "NOT NOT x" becomes Not(Not(x)); with no
    /// NOT, the predicate is returned without a wrapper.
    /// </summary>
    public void ParseNotExpression(out CyviNix.SyveVio.SQLExpressionItem expression)
    { switch(GetWayNode().Data) {
          //<UNARYLOGOP> <ConditionExpression>
          case 0:
            Get();			//not
            ParseNotExpression(out expression);		//<ConditionExpression>
            expression=new CyviNix.SyveVio.SQLExpressionNot(SQLContext,expression);
            break;
          //<SubClauseItem>
          case 1:
            ParsePredicate(out expression);		//<SubClauseItem>
            break;
          default:
            throw new Exception(ResourceStrings.GetInternedString("",63448));
      }
    }

    /// <summary>
    /// Parses one predicate: a bracketed condition, a test on an optional left expression, EXISTS,
    /// or an overlaps predicate. For the tests, the left expression is parsed first and then
    /// wrapped by the node of whichever operator follows.
    /// </summary>
    public void ParsePredicate(out CyviNix.SyveVio.SQLExpressionItem expression)
    { CyviNix.SyveVio.SQLExpressionLikeTemplate like;
      CyviNix.SyveVio.SQLExpressionBetween between;
      CyviNix.SyveVio.SQLExpressionIn inExpression;
      CyviNix.SyveVio.SQLOperator op;
      CyviNix.SyveVio.SQLExpressionConstant constant;
      bool haveNot;
      switch(GetWayNode().Data) {
          //'(' <Condition> ')'
          case 0:
            Get();		//'('
            ReadWhereCondition(out expression);
            Get();		//')'
            // The bracket node is kept so that the grouping written in the source is preserved in
            // the tree.
            expression = new CyviNix.SyveVio.SQLExpressionBrackets(SQLContext,expression);
            break;
          //[ <Expression> ] <SubClauseOp>
          case 1:
            // Choice 0 leaves the left operand null, so the operator nodes built below can receive
            // a null left expression.
            switch(GetWayNode().Data) {
                case 0:
                  expression=null;
                  break;
                case 1:
                  ReadExpressionItem(out expression);		//<Expression>
                  break;
                default:
                  throw new Exception(ResourceStrings.GetInternedString("",63448));
            }

            // haveNot is reset here because the IS and IN branches both read it, and it must be
            // false when no NOT was written.
            haveNot=false;
            switch(GetWayNode().Data) {
                case 0:
                  // This branch consumes one token, then builds a binary expression whose operator
                  // and right-hand keyword constant come from resource strings, with the keyword
                  // depending on which of the two following tokens was read.
                  Get();
                  op=new CyviNix.SyveVio.SQLOperator(SQLContext, ResourceStrings.GetInternedString("",63182));
                  constant=new CyviNix.SyveVio.SQLExpressionConstant(SQLContext);
                  switch(GetWayNode().Data) {
                      case 0:
                        Get();
                        constant.AddKeyword(ResourceStrings.GetInternedString("",61645), false, 2);
                        break;
                      case 1:
                        Get();
                        constant.AddKeyword(ResourceStrings.GetInternedString("",58449), false, 2);
                        break;
                      default:
                        throw new Exception(ResourceStrings.GetInternedString("",63448));
                  }
                  expression=new CyviNix.SyveVio.SQLExpressionOperatorBinary(SQLContext,expression,op,constant);
                  break;
                //<BinaryComparisonOperator> <Expression> | <QuantifiedComparison>
                case 1:
                  // The binary node is created with only the operator and left side; its
                  // RExpression is filled afterwards by either a plain expression or a quantified
                  // subquery comparison.
                  ParseComparisonOperator(out op);		//<BinaryComparisonOperator>
                  expression=new CyviNix.SyveVio.SQLExpressionOperatorBinary(SQLContext,expression,op);

                  switch(GetWayNode().Data) {
                      //<Expression>
                      case 0:
                      ReadExpressionItem(out ((CyviNix.SyveVio.SQLExpressionOperatorBinary)(expression)).RExpression);		//<Expression>
                      break;

                      case 1:
                      ParseQuantifiedComparison(out ((CyviNix.SyveVio.SQLExpressionOperatorBinary)(expression)).RExpression);
                      break;
                      default:
                        throw new Exception(ResourceStrings.GetInternedString("",63448));
                  }
                  break;
                //'IS' [ not ] 'NULL'
                case 2:
                  Get();		//'IS'
                  if(GetWayNode().Data==1) {
                      Get();		//not
                      haveNot=true;
                  }
                  Get();		//'NULL'
                  // HaveNot is applied after the node is built, because the NOT keyword was
                  // consumed before NULL.
                  expression = new CyviNix.SyveVio.SQLExpressionIsNull(SQLContext,expression);
                  ((CyviNix.SyveVio.SQLExpressionIs)(expression)).HaveNot=haveNot;
                  break;
                //[ not ] 'LIKE' <Expression> [ 'ESCAPE' <Expression> ]
                case 3:
                  // The LIKE node is created before the optional NOT is read, so that NOT can be
                  // stored directly on it; the LIKE operator text is set from a fixed resource
                  // string, and Escape stays unset when no ESCAPE follows.
                  like=new CyviNix.SyveVio.SQLExpressionLikeTemplate(SQLContext,expression);
                  expression=like;

                  if(GetWayNode().Data==1) {
                      Get();		//not
                      like.HaveNot=true;
                  }

                  Get();		//'LIKE'
                  like.LikeOperator=ResourceStrings.GetInternedString("",61178);
                  ReadExpressionItem(out like.Like);		//<Expression>
                  if(GetWayNode().Data==1) {
                      Get();		//'escape'
                      ReadExpressionItem(out like.Escape);		//<Expression>
                  }

                  break;
                //[ not ] 'BETWEEN' <Expression> 'AND' <Expression>
                case 4:
                  between=new CyviNix.SyveVio.SQLExpressionBetween(SQLContext,expression);
                  // LExpression is set from the same left expression that was passed to the
                  // constructor, then the node replaces it as the result.
                  between.LExpression=expression;
                  expression=between;

                  if(GetWayNode().Data==1) {
                      Get();		//not
                      between.HaveNot=true;
                  }

                  Get();		//'BETWEEN'
                  ReadExpressionItem(out between.Min);		//<Expression>
                  Get();		//'AND'
                  ReadExpressionItem(out between.Max);

                  break;
                //[ not ] 'IN' '(' <InSubQuery>|<InSet> ')'
                case 5:
                  // Unlike LIKE and BETWEEN, the IN node is not built until after the bracket, so
                  // the NOT flag is held in haveNot and copied on afterwards.
                  if(GetWayNode().Data==1) {
                      Get();		//not
                      haveNot=true;
                  }
                  Get();		//'IN'
                  Get();		//'('
                  inExpression=null;
                  switch(GetWayNode().Data) {
                      case 0:
                      inExpression=new CyviNix.SyveVio.SQLExpressionInSubQuery(SQLContext,expression);
                      ReadSubSelectStatement(out ((CyviNix.SyveVio.SQLExpressionInSubQuery)(inExpression)).SubQuery);		//<SelectQueryWrap>
                      break;
                      case 1:
                      inExpression=new CyviNix.SyveVio.SQLExpressionInSet(SQLContext,expression);
                      ParseExpressionList(out ((CyviNix.SyveVio.SQLExpressionInSet)(inExpression)).SetItems);		//<SetItems>
                      break;
                      default:
                        throw new Exception(ResourceStrings.GetInternedString("",63448));
                  }
                  // Every path that reaches here has assigned inExpression, because any other
                  // choice throws first.
                  inExpression.HaveNot=haveNot;

                  expression=inExpression;
                  Get();		//')'
                  break;
                default:
                  throw new Exception(ResourceStrings.GetInternedString("",63448));
            }

            break;
          //'EXISTS' '(' <SelectQuery> ')'
          case 2:
            Get();		//'EXISTS'
            Get();		//'('
            expression=new CyviNix.SyveVio.SQLExpressionExists(SQLContext);
            ReadSubSelectStatement(out ((CyviNix.SyveVio.SQLExpressionExists)(expression)).SubQuery);		//<SelectQueryWrap>
            Get();		//')'
            break;
          case 3:
            ParseOverlapsPredicate(out expression);
            break;
          default:
            throw new Exception(ResourceStrings.GetInternedString("",63448));
      }
    }

    /// <summary>
    /// Every branch only consumes the operator token. The SQLOperator is built afterwards from
    /// t.val, so it keeps the operator exactly as written; a new operator case must consume exactly
    /// one token for this to stay correct.
    /// </summary>
    public void ParseComparisonOperator(out CyviNix.SyveVio.SQLOperator op)
    { switch(GetWayNode().Data) {
          //=
          case 0:
            Get();
            break;
          //<>
          case 1:
            Get();
            break;
          //<
          case 2:
            Get();
            break;
          //>
          case 3:
            Get();
            break;
          //<=
          case 4:
            Get();
            break;
          //>=
          case 5:
            Get();
            break;
          //!
          case 6:
            Get();
            break;
          default:
            throw new Exception(ResourceStrings.GetInternedString("",63448));
      }
      op = new CyviNix.SyveVio.SQLOperator(SQLContext, t.val);
    }

    /// <summary>
    /// Maps ALL, SOME or ANY to SQLCompareWithSet, then parses the bracketed subquery into a new
    /// comparison node. The compare type is stored after the closing bracket has been consumed,
    /// through a cast to SQLExpressionCompWithSet.
    /// </summary>
    public void ParseQuantifiedComparison(out CyviNix.SyveVio.SQLExpressionItem expression)
    { CyviNix.SyveVio.SQLCompareWithSet compareType;
      switch(GetWayNode().Data) {
          case 0:
            Get();			//all
            compareType=CyviNix.SyveVio.SQLCompareWithSet.All;
            break;
          case 1:
            Get();			//some
            compareType=CyviNix.SyveVio.SQLCompareWithSet.Some;
            break;
          case 2:
            Get();			//any
            compareType=CyviNix.SyveVio.SQLCompareWithSet.Any;
            break;
          default:
            throw new Exception(ResourceStrings.GetInternedString("",63448));
      }

      Get();			//'('
      expression=new CyviNix.SyveVio.SQLExpressionCompWithSubQuery(SQLContext);
      ReadSubSelectStatement(out ((CyviNix.SyveVio.SQLExpressionCompWithSubQuery)(expression)).SubQuery);		//<SelectQueryWrap>
      Get();			//')'
      ((CyviNix.SyveVio.SQLExpressionCompWithSet)(expression)).CompareType=compareType;
    }
}
}
