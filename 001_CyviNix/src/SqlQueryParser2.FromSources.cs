/*
 * Parses Oracle SQL FROM-clause sources and several small token-level constructs into AST objects
 * created with SQLContext. Each method picks a branch from the Data value of GetWayNode(), calls
 * Get() for the tokens that branch accepts, and most switches throw on a Data value they do not
 * list. ParseFromSourceClause builds one of four source kinds and stores optional partition,
 * sample and subquery-restriction parts on the dialect-specific Extender of the new source.
 * ParseConstantExpression and ParseOptionalNodeList build a typed constant by appending keywords,
 * symbols, spaces and a nested list in source order. The overrides at the end pair a WayCalc
 * method that fills a WayPointList with a method that runs one parse routine and returns its out
 * result.
 */
using System;
using CyviNix.SyveVio;

/// <summary>
/// SQL parser for the Oracle database
/// </summary>
internal partial class SqlQueryParser2 : BaseParser
{
	/// <summary>
	/// Parses a FROM source for this dialect
	/// </summary>
	/// <param name="fromSource">SQL FROM-clause</param>
	public void ParseFromSourceClause(out SQLFromSource fromSource)
	{
		// res is returned through fromSource only at the end, so a throw in any branch leaves the
		// caller with no result.
		SQLFromSource res = null; 
		switch (GetWayNode().Data)
		{
			case 0:
				{
					// This branch differs from branch 1 by the source type it creates and by
					// calling Get() twice before the object name and once after it.
					OracleSQLFromObjectOnly resultTmp = new OracleSQLFromObjectOnly(SQLContext);
					res = resultTmp; 
					// The cast expects the new object's Extender to be an
					// OracleSQLFromSourceExtender; any other type throws InvalidCastException
					// here, before any token is read in this branch.
					OracleSQLFromSourceExtender extender = (OracleSQLFromSourceExtender)resultTmp.Extender; 
					
					Get();
					Get();
					ParseDatabaseObjectName(out resultTmp.FromObj);
					Get();
					// Partition and sample parts are each parsed only when GetWayNode() reports 1
					// at that point; otherwise the extender fields keep their defaults.
					if (GetWayNode().Data == 1)
					{
						ParsePartitionClause(out extender.Partition);
					}
					
					if (GetWayNode().Data == 1)
					{
						ParseSampleClause(out extender.Sample);
					}
					
					break;
				}

			case 1:
				{
					SQLFromObject resultTmp = new SQLFromObject(SQLContext);
					res = resultTmp; 
					OracleSQLFromSourceExtender extender = (OracleSQLFromSourceExtender)resultTmp.Extender; 
					
					// A plain object source takes no tokens around its name, unlike branch 0.
					ParseDatabaseObjectName(out resultTmp.FromObj);
					if (GetWayNode().Data == 1)
					{
						ParsePartitionClause(out extender.Partition);
					}
					
					if (GetWayNode().Data == 1)
					{
						ParseSampleClause(out extender.Sample);
					}
					
					break;
				}

			case 2:
				{
					Get();
					Get();
					// The function source is created only after its two leading tokens are
					// consumed; its name is parsed next.
					SQLFromFunction resultTmp = new SQLFromFunction(SQLContext);
					res = resultTmp; 
					ParseDatabaseObjectName(out resultTmp.Name);
					// Parameters are optional: when present, one Get() comes before the grouped
					// expression list and one after it, and Params stays at its default otherwise.
					if (GetWayNode().Data == 1)
					{
						Get();
						ParseGroupedExpressionList(out resultTmp.Params);
						Get();
					}
					
					// This final Get() runs whether or not parameters were present.
					Get();
					break;
				}

			case 3:
				{
					// One Get() comes before the subquery and one after it (the Get() below),
					// whether or not a restriction clause follows.
					Get();
					SQLFromQuery resultTmp = new SQLFromQuery(SQLContext);
					res = resultTmp; 
					ParseSubSelectStatement(out resultTmp.SubQuery);
					if (GetWayNode().Data == 1)
					{
						// The query extender is cast only when a restriction clause is present, so
						// a query without one never touches Extender.
						OracleSQLFromQueryExtender extender = (OracleSQLFromQueryExtender)resultTmp.Extender; 
						
						
						ParseSubQueryRestrictionClause(out extender.SubQueryRestriction);
					}
					
					Get();
					break;
				}

			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
		fromSource = res;
	}

	/// <summary>
	/// Parses an object alias for this dialect
	/// </summary>
	/// <param name="objectAlias">SQL Alias object clause</param>
	public void ParseAliasClause(out SQLAliasObjectAlias objectAlias)
	{
		// AsKeyword is set only when branch 1 is taken; any other Data value falls through with no
		// token consumed and AsKeyword left at its default, and the alias identifier is parsed in
		// both cases.
		objectAlias = new SQLAliasObjectAlias(SQLContext); 
		switch (GetWayNode().Data)
		{
			case 1:
				{
					Get();
					objectAlias.AsKeyword = true;
					break;
				}
		}
		ParseTokenIdentifier(out objectAlias.Alias);
	}

	/// <summary>
	/// Parses a PARTITION clause for this dialect
	/// </summary>
	/// <param name="partitionClause">SQL PARTITION clause</param>
	public void ParsePartitionClause(out OracleSQLPartitionClause partitionClause)
	{
		// The first token decides PartitionType; any value other than 0 or 1 throws before
		// anything else is consumed.
		partitionClause = new OracleSQLPartitionClause(SQLContext); 
		switch (GetWayNode().Data)
		{
			case 0:
				{
					Get();
					partitionClause.PartitionType = OraclePartitionType.Partition;
					break;
				}

			case 1:
				{
					Get();
					partitionClause.PartitionType = OraclePartitionType.SubPartition;
					break;
				}

			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
		// The partition name is parsed between these two Get() calls.
		Get();
		ParseTokenIdentifier(out partitionClause.Partition);
		Get();
	}

	/// <summary>
	/// Parses a SAMPLE clause for this dialect
	/// </summary>
	/// <param name="sampleClause">SQL SAMPLE clause</param>
	public void ParseSampleClause(out OracleSQLSampleClause sampleClause)
	{
		// The leading Get() always runs; Block is set only when the next Data value is 1, and
		// other values fall through without a throw.
		sampleClause = new OracleSQLSampleClause(SQLContext); 
		Get();
		switch (GetWayNode().Data)
		{
			case 1:
				{
					Get();
					sampleClause.Block = true;
					break;
				}
		}
		Get();
		// Both branches consume a single token and differ only in the branch taken; Percent is
		// then read from currentToken after that Get() call.
		switch (GetWayNode().Data)
		{
			case 0:
				{
					Get();
					break;
				}

			case 1:
				{
					Get();
					break;
				}

			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
		sampleClause.Percent = currentToken.Text2;
		Get();
		// Branch 0 parses a seed part (two Get() calls, one accepted token, then the Seed text);
		// branch 1 ends the clause with no seed and no tokens consumed, leaving Seed at its
		// default.
		switch (GetWayNode().Data)
		{
			case 0:
				{
					Get();
					Get();
					switch (GetWayNode().Data)
					{
						case 0:
							{
								Get();
								break;
							}

						case 1:
							{
								Get();
								break;
							}

						default:
							throw new Exception(StringResolver.Decode("", 61205));
					}
					// Seed is read from currentToken right after the accepted token's Get(), in
					// the same way as Percent above.
					sampleClause.Seed = currentToken.Text2;
					Get();
					break;
				}

			case 1:
				{
					break;
				}

			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	/// <summary>
	/// Parses a built-in qualified name for this dialect
	/// </summary>
	///<param name="qualifiedName">SQL name qualified with schema name</param>
	public void ParseBuiltinQualifiedName(out SQLQualifiedName qualifiedName)
	{
		qualifiedName = new SQLQualifiedName(SQLContext); 
		// Each of the five branches consumes one token and adds a different fixed builtin name, so
		// the result holds exactly one builtin part.
		switch (GetWayNode().Data)
		{
			case 0:
				{
					Get();
					qualifiedName.AddBuiltin(StringResolver.Decode("", 58783));
					break;
				}

			case 1:
				{
					Get();
					qualifiedName.AddBuiltin(StringResolver.Decode("", 58567));
					break;
				}

			case 2:
				{
					Get();
					qualifiedName.AddBuiltin(StringResolver.Decode("", 61626));
					break;
				}

			case 3:
				{
					Get();
					qualifiedName.AddBuiltin(StringResolver.Decode("", 58954));
					break;
				}

			case 4:
				{
					Get();
					qualifiedName.AddBuiltin(StringResolver.Decode("", 62848));
					break;
				}

			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	/// <summary>
	/// Skips a single keyword token
	/// </summary>
	public void SkipKeywordToken()
	{
		// Every accepted value from 0 to 67 (68 in all) consumes exactly one token and builds
		// nothing; any other value throws.
		switch (GetWayNode().Data)
		{
			case 0:
				{
					Get();
					break;
				}

			case 1:
				{
					Get();
					break;
				}

			case 2:
				{
					Get();
					break;
				}

			case 3:
				{
					Get();
					break;
				}

			case 4:
				{
					Get();
					break;
				}

			case 5:
				{
					Get();
					break;
				}

			case 6:
				{
					Get();
					break;
				}

			case 7:
				{
					Get();
					break;
				}

			case 8:
				{
					Get();
					break;
				}

			case 9:
				{
					Get();
					break;
				}

			case 10:
				{
					Get();
					break;
				}

			case 11:
				{
					Get();
					break;
				}

			case 12:
				{
					Get();
					break;
				}

			case 13:
				{
					Get();
					break;
				}

			case 14:
				{
					Get();
					break;
				}

			case 15:
				{
					Get();
					break;
				}

			case 16:
				{
					Get();
					break;
				}

			case 17:
				{
					Get();
					break;
				}

			case 18:
				{
					Get();
					break;
				}

			case 19:
				{
					Get();
					break;
				}

			case 20:
				{
					Get();
					break;
				}

			case 21:
				{
					Get();
					break;
				}

			case 22:
				{
					Get();
					break;
				}

			case 23:
				{
					Get();
					break;
				}

			case 24:
				{
					Get();
					break;
				}

			case 25:
				{
					Get();
					break;
				}

			case 26:
				{
					Get();
					break;
				}

			case 27:
				{
					Get();
					break;
				}

			case 28:
				{
					Get();
					break;
				}

			case 29:
				{
					Get();
					break;
				}

			case 30:
				{
					Get();
					break;
				}

			case 31:
				{
					Get();
					break;
				}

			case 32:
				{
					Get();
					break;
				}

			case 33:
				{
					Get();
					break;
				}

			case 34:
				{
					Get();
					break;
				}

			case 35:
				{
					Get();
					break;
				}

			case 36:
				{
					Get();
					break;
				}

			case 37:
				{
					Get();
					break;
				}

			case 38:
				{
					Get();
					break;
				}

			case 39:
				{
					Get();
					break;
				}

			case 40:
				{
					Get();
					break;
				}

			case 41:
				{
					Get();
					break;
				}

			case 42:
				{
					Get();
					break;
				}

			case 43:
				{
					Get();
					break;
				}

			case 44:
				{
					Get();
					break;
				}

			case 45:
				{
					Get();
					break;
				}

			case 46:
				{
					Get();
					break;
				}

			case 47:
				{
					Get();
					break;
				}

			case 48:
				{
					Get();
					break;
				}

			case 49:
				{
					Get();
					break;
				}

			case 50:
				{
					Get();
					break;
				}

			case 51:
				{
					Get();
					break;
				}

			case 52:
				{
					Get();
					break;
				}

			case 53:
				{
					Get();
					break;
				}

			case 54:
				{
					Get();
					break;
				}

			case 55:
				{
					Get();
					break;
				}

			case 56:
				{
					Get();
					break;
				}

			case 57:
				{
					Get();
					break;
				}

			case 58:
				{
					Get();
					break;
				}

			case 59:
				{
					Get();
					break;
				}

			case 60:
				{
					Get();
					break;
				}

			case 61:
				{
					Get();
					break;
				}

			case 62:
				{
					Get();
					break;
				}

			case 63:
				{
					Get();
					break;
				}

			case 64:
				{
					Get();
					break;
				}

			case 65:
				{
					Get();
					break;
				}

			case 66:
				{
					Get();
					break;
				}

			case 67:
				{
					Get();
					break;
				}

			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	/// <summary>
	/// Parses a string token for this dialect
	/// </summary>
	/// <param name="tokenString">SQL string token</param>
	public void ParseTokenString(out AstTokenString tokenString)
	{
		// Both branches build the token from currentToken after Get(), and the default throws, so
		// tokenString is assigned on every path that returns.
		switch (GetWayNode().Data)
		{
			case 0:
				{
					Get();
					tokenString = new AstTokenString(SQLContext, currentToken.Text2);
					break;
				}

			case 1:
				{
					Get();
					tokenString = new AstTokenString(SQLContext, currentToken.Text2);
					break;
				}

			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	/// <summary>
	/// Parses a typed constant expression for this dialect
	/// </summary>
	/// <param name="itemExpression">SQL expression item</param>
	public void ParseConstantExpression(SQLExpressionItem itemExpression)
	{
		// The caller must pass an SQLExpressionConstant; another type makes this cast throw before
		// any token is read.
		CyviNix.SyveVio.SQLExpressionConstant expressionConstant = (CyviNix.SyveVio.SQLExpressionConstant)itemExpression; 
		
		Get();
		expressionConstant.AddKeyword(StringResolver.Decode("", 59993));
		expressionConstant.AddSpace();
		// The symbol is appended only when GetWayNode() reports 1 here; the inner switch then
		// chooses which of two symbols to append.
		if (GetWayNode().Data == 1)
		{
			switch (GetWayNode().Data)
			{
				case 0:
					{
						Get();
						expressionConstant.AddSymbol(StringResolver.Decode("", 59237));
						break;
					}

				case 1:
					{
						Get();
						expressionConstant.AddSymbol(StringResolver.Decode("", 62475));
						break;
					}

				default:
					throw new Exception(StringResolver.Decode("", 61205));
			}
		}
		
		AstTokenString typeParameterName;
		ParseTokenString(out typeParameterName);
		expressionConstant.Add(typeParameterName);
		expressionConstant.AddSpace();
		// The list is added to itemExpression before it is filled, so it sits after the type name
		// and trailing space, and its content is appended in place by ParseOptionalNodeList.
		AstNodeWithList listOptions = new AstNodeWithList(SQLContext); 
		
		itemExpression.Add(listOptions);
		ParseOptionalNodeList(listOptions);
	}

	/// <summary>
	/// Parses the optional size and precision parts of a typed constant
	/// </summary>
	/// <param name="listOptions">List of another parameters</param>
	public void ParseOptionalNodeList(AstNodeWithList listOptions)
	{
		switch (GetWayNode().Data)
		{
			case 0:
				{
					// resultTmp is the same object as listOptions, so precision, space, keyword,
					// space and sized keyword all go into one list in that order.
					AstNodeWithList resultTmp = listOptions; 
					ParseOptionalPrecision(resultTmp);
					resultTmp.AddSpace();
					Get();
					listOptions.AddKeyword(StringResolver.Decode("", 57884));
					listOptions.AddSpace();
					ParseSizedKeyword(listOptions);
					break;
				}

			case 1:
				{
					// This branch delegates the whole list to ParseSizedKeywordWithScale without
					// adding anything itself.
					ParseSizedKeywordWithScale(listOptions);
					break;
				}

			default:
				throw new Exception(StringResolver.Decode("", 61205));
		}
	}

	/// <summary>
	/// Each override pair below connects the base parser to this dialect: the WayCalc method fills
	/// the given WayPointList, and the parse method runs one routine and returns the value it sets
	/// through its out parameter.
	/// </summary>
	public override void ParseSelectWayCalc(WayPointList ways)
	{
		ParseWayPointSequence2(ways);
	}

	public override SQLSelectStatement ParseSelect()
	{
		SQLSelectStatement result;
		ParseSelectStatement(out result);
		return result;
	}

	public override void ParseSubQueryWayCalc(WayPointList ways)
	{
		ParseWayPointOptional(ways);
	}

	public override SQLSubSelectStatement ParseSubQuery()
	{
		SQLSubSelectStatement result;
		ParseSubSelectStatement(out result);
		return result;
	}

	public override void ParseObjectNameWayCalc(WayPointList ways)
	{
		ParseOptionalFlag(ways);
	}

	public override SQLDatabaseObject ParseObjectName()
	{
		SQLDatabaseObject result;
		ParseDatabaseObjectName(out result);
		return result;
	}

	public override void ParseExpressionWayCalc(WayPointList ways)
	{
		ParseItem(ways);
	}

	public override SQLExpressionItem ParseExpression()
	{
		SQLExpressionItem result;
		ParseExpressionItem(out result);
		return result;
	}

	public override void ParseSelectItemWayCalc(WayPointList ways)
	{
		ParseDirectiveList(ways);
	}

	public override SQLSelectItem ParseSelectItem()
	{
		SQLSelectItem result;
		ParseSelectItem11(out result);
		return result;
	}

	public override void ParseLogicalExpressionWayCalc(WayPointList ways)
	{
		ParseTableReference2(ways);
	}

	public override SQLExpressionItem ParseLogicalExpression()
	{
		SQLExpressionItem result;
		ParseOrExpression(out result);
		return result;
	}

	public override void ParseFromSourceWayCalc(WayPointList ways)
	{
		ParseUnpivotPart(ways);
	}

	/// <summary>
	/// The override returns the result of ParseFromSource10, not of ParseFromSourceClause above.
	/// </summary>
	public override SQLFromSource ParseFromSource()
	{
		SQLFromSource result;
		ParseFromSource10(out result);
		return result;
	}

	public override void ParseIdentifierWayCalc(WayPointList ways)
	{
		ParseItemList(ways);
	}

	public override AstTokenIdentifier ParseIdentifier()
	{
		AstTokenIdentifier result;
		ParseTokenIdentifier(out result);
		return result;
	}
}
