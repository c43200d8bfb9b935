/*
 * Supplies the dialect rules for one SQL syntax to a query builder framework: function and
 * aggregate lists, identifier quoting, literal formats, capability flags, metadata loading, and
 * how row limits are read from and written into a parsed query. AdvantageSyntaxProvider overrides
 * hooks of BaseSyntaxProvider. Most hooks return fixed values or strings from ResourceStrings, and
 * the rest defer to the base class when their own helper yields nothing. Its constructor registers
 * AdvantageSubQuerySelectExpressionExtender for SQLSubQuerySelectExpression nodes; that extender
 * holds the Top and Into parts and writes the statement text in its own clause order.
 * GetQueryLimits and TransformQueryLimits read and replace the extender's Top, so they depend on
 * that registration.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Drawing;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Provider for one SQL dialect. Most overrides return fixed values, while the metadata and
	/// literal hooks try dialect-specific code first and fall back to BaseSyntaxProvider.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]
	[System.Drawing.ToolboxBitmap(typeof(AdvantageSyntaxProvider), "Syntax.AdvantageSyntaxProvider.bmp")]
	public class AdvantageSyntaxProvider : BaseSyntaxProvider
	{
		/// <summary>
		/// Registering the extender here gives parsed select expressions an
		/// AdvantageSubQuerySelectExpressionExtender, which GetQueryLimits and TransformQueryLimits
		/// cast to without a type check. Identifiers are set to be compared case-insensitively.
		/// </summary>
		public AdvantageSyntaxProvider() : base()
		{
			RegisterExtender(typeof(SQLSubQuerySelectExpression), typeof(AdvantageSubQuerySelectExpressionExtender));

			IdentCaseSens = IdentCaseSensitivity.Insensitive;
		}
		/// <summary>
		/// Chains to the parameterless constructor first, so the extender registration and the case
		/// setting are in place before the instance is added to the container.
		/// </summary>
		public AdvantageSyntaxProvider(System.ComponentModel.IContainer container) : this()
		{
			container.Add(this);
		}

		/// <summary>
		/// The cast requires base.Clone to produce an AdvantageSyntaxProvider instance; any other
		/// runtime type throws InvalidCastException.
		/// </summary>
		public override BaseSyntaxProvider Clone()
		{
			return (AdvantageSyntaxProvider)base.Clone();
		}

		protected override System.Type GetScannerClass()
		{
			return typeof(QueryScanner5);
		}

		protected override System.Type GetParserClass()
		{
			return typeof(BaseQueryParser);
		}

		public override string GetSyntaxProviderDescription()
		{
			return ResourceStrings.GetInternedString("", 59711);
		}

		public override void GetStarAggregateNames(SQLQualifiedNameList names)
		{
			// Clearing first makes the list hold exactly this one name, whatever the caller passed
			// in. GetPrefixed1ParamAggregateNames registers the same resource string.
			names.Clear();
			
			names.AddIdentifier(ResourceStrings.GetInternedString("", 59601), false);
		}

		public override void Get1ParamAggregateNames(SQLQualifiedNameList names)
		{
			// Replaces any earlier contents with four names, each added with false as the second
			// argument.
			names.Clear();

			names.AddIdentifier(ResourceStrings.GetInternedString("", 59920), false);
			names.AddIdentifier(ResourceStrings.GetInternedString("", 62000), false);
			names.AddIdentifier(ResourceStrings.GetInternedString("", 62312), false);
			names.AddIdentifier(ResourceStrings.GetInternedString("", 57466), false);
		}

		public override void GetPrefixed1ParamAggregateNames(SQLQualifiedNameList names)
		{
			names.Clear();
			
			names.AddIdentifier(ResourceStrings.GetInternedString("", 59601), false);
		}

		public override void GetComparisonOperators(IList<string> list)
		{
			// The list is emptied and refilled with six operator strings in this fixed order.
			list.Clear();
			
			list.Add(ResourceStrings.GetInternedString("", 63182));
			list.Add(ResourceStrings.GetInternedString("", 58123));
			list.Add(ResourceStrings.GetInternedString("", 60133));
			list.Add(ResourceStrings.GetInternedString("", 62684));
			list.Add(ResourceStrings.GetInternedString("", 59334));
			list.Add(ResourceStrings.GetInternedString("", 57819));
		}

		public override string GetQuoteBegin()
		{
			// Begin and end use the same resource string, so identifiers are wrapped with one
			// identical delimiter on both sides.
			return ResourceStrings.GetInternedString("", 61008);
		}

		public override string GetQuoteEnd()
		{
			return ResourceStrings.GetInternedString("", 61008);
		}

		/// <summary>
		/// Capability flags: schemas are not supported, but databases and both parts of a row limit
		/// (count and offset) are, and object names double as default aliases.
		/// </summary>
		public override bool IsSupportSchemas()
		{
			return false;
		}

		public override bool IsSupportDatabases()
		{
			return true;
		}
		
		public override bool IsSupportLimitCount()
		{
			return true;
		}

		public override bool IsSupportLimitOffset()
		{
			return true;
		}

		public override bool GetUseObjectNamesAsDefaultAliases()
		{
			return true;
		}

		/// <summary>
		/// Checks run in the order Link, DataSource, UnionSubQuery. A null forObj or any other type
		/// fails every as-test and is handed to the base class.
		/// </summary>
		public override Type GetEditPropsFormClass(Object forObj)
		{
			if (forObj as Link != null)
				return ControlFactory.GetLinkPropertiesFormType();
			else if (forObj as DataSource != null)
				return ControlFactory.GetDataSourcePropertiesFormType();
			else if (forObj as UnionSubQuery != null)
				return ControlFactory.GetQueryPropertiesAdvantageFormType();
			return base.GetEditPropsFormClass(forObj);
		}

		public override void GetBuiltinFunctionNames(SQLQualifiedNameList names)
		{
			// Unlike the aggregate lists, this does not clear the list: the base class fills it
			// first and the dialect's names are appended after its entries.
			base.GetBuiltinFunctionNames(names);

			names.AddBuiltin(ResourceStrings.GetInternedString("", 61920));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 59648));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 63700));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 58312));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 58781));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 62801));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 60348));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 61338));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 61746));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 61957));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 59629));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 62594));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 60540));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 61717));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 58214));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 63515));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 61507));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 58632));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 61629));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 62360));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 61756));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 61151));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 59087));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 61202));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 60279));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 63678));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 61027));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 58338));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 62001));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 58791));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 60682));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 59668));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 62048));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 59301));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 62115));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 57674));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 57948));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 61299));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 63031));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 63689));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 57678));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 60460));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 57517));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 62435));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 62973));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 63612));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 62730));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 59671));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 60712));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 58601));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 60342));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 57733));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 59943));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 61858));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 60194));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 58676));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 62571));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 57565));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 63277));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 58113));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 61888));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 62819));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 57829));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 60503));

			names.AddBuiltin(ResourceStrings.GetInternedString("", 59497));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 59113));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 61237));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 61634));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 62419));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 58634));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 59213));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 58153));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 57735));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 60841));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 62014));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 58143));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 62957));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 61654));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 57770));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 57562));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 60173));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 57803));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 60079));

			names.AddBuiltin(ResourceStrings.GetInternedString("", 61915));

			names.AddBuiltin(ResourceStrings.GetInternedString("", 61452));
			names.AddBuiltin(ResourceStrings.GetInternedString("", 61405));
		}

		/// <summary>
		/// GetQueryToLoadFieldsForObject
		/// </summary>
		/// <param name="fieldName">Field name</param>
		/// <param name="objectExpression">objectExpression name</param>
		/// <returns>SQL query</returns>
		public override string GetQueryToLoadFieldsForObject(string fieldName, string objectExpression)
		{
			// A null or empty fieldName is replaced by a default resource string. The query is
			// then built by concatenation, with ptn and objectExpression inserted between three
			// fixed pieces.
			string ptn = String.IsNullOrEmpty(fieldName) ? ResourceStrings.GetInternedString("", 58768) : fieldName;
			return ResourceStrings.GetInternedString("", 58472) + ptn + ResourceStrings.GetInternedString("", 57607) + objectExpression + ResourceStrings.GetInternedString("", 61907);
		}
		
		public override SyntaxSupportsConectedServer IsSupportConectedServer(BaseMetadataProvider metadataProvider)
		{
			// The helper decides from the metadata provider whether the connected server matches
			// this dialect. Only an Unknown answer defers to the base implementation; any other
			// answer is returned as is.
			SyntaxSupportsConectedServer result = LoadMetadataHelpers.IsConnectedServerIsAdvantage(metadataProvider);
			return result == SyntaxSupportsConectedServer.Unknown ? base.IsSupportConectedServer(metadataProvider) : result;
		}

		public override bool IsFixedSizeType(string type)
		{
			// Four type names, compared case-insensitively with ordinal rules, are reported as not
			// fixed size; every other string returns true.
			return !(string.Compare(type, ResourceStrings.GetInternedString("", 62909), StringComparison.OrdinalIgnoreCase) == 0 ||
				string.Compare(type, ResourceStrings.GetInternedString("", 63124), StringComparison.OrdinalIgnoreCase) == 0 ||
				string.Compare(type, ResourceStrings.GetInternedString("", 61813), StringComparison.OrdinalIgnoreCase) == 0 ||
				string.Compare(type, ResourceStrings.GetInternedString("", 61590), StringComparison.OrdinalIgnoreCase) == 0);
		}
		
		public override bool GetQueryLimits(SQLSubSelectStatement query, out string limitOffset, out string limitCount)
		{
			// Both outputs start empty so they are set on every return path.
			limitOffset = String.Empty;
			limitCount = String.Empty;
			
			// Only a query made of exactly one plain select expression is inspected. Unions and
			// other shapes return false with both limits empty.
			if (query != null && query.Count == 1 && query[0] is SQLSubQuerySelectExpression)
			{
				// The direct cast relies on the extender registered in the constructor.
				var top = ((AdvantageSubQuerySelectExpressionExtender)((SQLSubQuerySelectExpression)query[0]).Extender).Top;
				if (top != null)
				{
					// A Top part of another kind still leads to a true result but leaves both
					// strings empty.
					SQLSubQueryTopRows topRows = top as SQLSubQueryTopRows;
					if (topRows != null)
					{
						// Count and Start are each rendered as SQL text through the context's
						// server expression builder, but only if present. For example, a Top with
						// a Count and no Start gives a count string and an empty offset.
						var SQLBuilder = query.SQLContext.SQLBuilderExpressionForServer;
						if (topRows.Count != null)
						{
							limitCount = topRows.Count.GetSQL(SQLBuilder);
						}

						if (topRows.Start != null)
						{
							limitOffset = topRows.Start.GetSQL(SQLBuilder);
						}
					}

					// True means a Top part exists, not that both strings were filled.
					return true;
				}
			}

			return false;
		}
		
		public override SQLSubSelectStatement TransformQueryLimits(SQLSubSelectStatement query, string limitOffset, string limitCount)
		{
			if (query == null)
				throw new ArgumentNullException(ResourceStrings.GetInternedString("", 61224));

			var SQLContext = query.SQLContext;

			// Works on a clone, so the caller's query is left unchanged.
			var result = query.Clone(SQLContext);
			result.RestoreColumnPrefixRecursive(true);
			// A union, or a first item that is not a plain select, cannot carry the limit
			// directly. The first union subquery's columns are expanded and the whole query is
			// wrapped, and the cast below assumes result[0] is then a plain select expression.
			if (result.Count > 1 || !(result[0] is SQLSubQuerySelectExpression))
			{
				var unionSubQuery = result.FirstUnionSubQuery();
				ExpandQueryColumns(unionSubQuery);
				result = WrapQuery(result);
			}

			var extender = (AdvantageSubQuerySelectExpressionExtender)((SQLSubQuerySelectExpression)result[0]).Extender;
			// Any existing Top is freed before a new one is set, so the old limit never carries
			// over.
			Helpers.Free(ref extender.Top);

			// When both strings are null or empty, no Top is created and the limit is removed.
			// Otherwise a TopRows is built and each non-empty string is parsed. Example:
			// limitCount "10" with an empty limitOffset gives a Top whose Count is parsed from
			// "10" and whose Start stays unset.
			if (!(string.IsNullOrEmpty(limitCount) && string.IsNullOrEmpty(limitOffset)))
			{
				var topRows = new SQLSubQueryTopRows(SQLContext);
				extender.Top = topRows;
				if (!string.IsNullOrEmpty(limitCount))
					topRows.Count = SQLContext.ParseExpression(limitCount);
				if (!string.IsNullOrEmpty(limitOffset))
					topRows.Start = SQLContext.ParseExpression(limitOffset);
			}
			// Runs after the Top change so the modified tree is prepared again before it is
			// returned.
			result.PrepareAndFixupRecursive(true);

			return result;
		}

		public override bool LoadDatabases(MetadataList databases, MetadataLoadingOptions loadingOptions)
		{
			// The || short-circuits: the dialect-specific loader runs first, and the base loader
			// runs only when it returns false. LoadFields, LoadForeignKeys and LoadObjects follow
			// the same pattern.
			return LoadMetadataHelpers.LoadDatabasesAdvantage(databases, loadingOptions, ServerProps) || base.LoadDatabases(databases, loadingOptions);
		}

		public override bool LoadFields(MetadataList fields, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadFieldsAdvantage(fields, loadingOptions, ServerProps) || base.LoadFields(fields, loadingOptions);
		}

		public override bool LoadForeignKeys(MetadataList foreignKeys, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadForeignKeysAdvantage(foreignKeys, loadingOptions, ServerProps) || base.LoadForeignKeys(foreignKeys, loadingOptions);
		}

		public override bool LoadObjects(MetadataList objects, MetadataLoadingOptions loadingOptions)
		{
			return LoadMetadataHelpers.LoadObjectsAdvantage(objects, loadingOptions, ServerProps) || base.LoadObjects(objects, loadingOptions);
		}

		/// <summary>
		/// Always returns false, produces no referencing object names and leaves the list
		/// untouched.
		/// </summary>
		public override bool GetReferencingObjectNames(UpdatableObjectList<MetadataQualifiedName> list, MetadataObject forObject, MetadataLoadingOptions loadingOptions)
		{
			return false;
		}

		/// <summary>
		/// Extracts the unquoted string literal from a convert expression whose target type is a
		/// single token equal to typeName, ignoring case. Brackets around the expression and around
		/// its operand are stripped first, and the type may be a bare token or a one-part qualified
		/// name. Any other shape, including a null expression or a non-string constant, returns
		/// null, which lets GetDate, GetTime and GetDateTime fall back to the base class through
		/// ??.
		/// </summary>
		private string getConstantForConvert(SQLExpressionItem expression, string typeName)
		{
			if (expression == null)
				return null;

			SQLExpressionConvert convert = Helpers.ExpressionRemoveBrackets(expression) as SQLExpressionConvert;
			if (convert != null)
			{
				if (convert.LExpression != null && convert.CastToType != null)
				{
					SQLTypeStandard konverToType = convert.CastToType as SQLTypeStandard;
					if (konverToType != null &&
					    konverToType.Tokens != null && konverToType.Tokens.Count == 1)
					{
						AstToken token = konverToType.Tokens[0] as AstToken;
						SQLQualifiedName qName = konverToType.Tokens[0] as SQLQualifiedName;
						if ((token != null && String.Compare(token.Token, typeName, StringComparison.OrdinalIgnoreCase) == 0) ||
						    (qName != null && qName.Count == 1 && String.Compare(qName[0].Token, typeName, StringComparison.OrdinalIgnoreCase) == 0))
						{
							SQLExpressionConstant constant = Helpers.ExpressionRemoveBrackets(convert.LExpression) as SQLExpressionConstant;
							if (constant != null && constant.Count == 1)
							{
								AstTokenString expr = constant[0] as AstTokenString;
								if (expr != null)
									return Helpers.SQLUnquoteString(expr.Token);
							}
						}
					}
				}
			}
			return null;
		}

		public override string GetDateString(DateTime date)
		{
			// Formats the date with one resource format string and places it between a fixed
			// prefix and suffix. GetDateTimeString reuses the same format for values at midnight.
			return ResourceStrings.GetInternedString("", 63512) + date.ToString(ResourceStrings.GetInternedString("", 60402)) + ResourceStrings.GetInternedString("", 61004);
		}

		public override string GetDate(SQLExpressionItem parsedExpression)
		{
			return getConstantForConvert(parsedExpression, ResourceStrings.GetInternedString("", 58629)) ?? base.GetDate(parsedExpression);
		}

		public override string GetTimeString(DateTime time)
		{
			return ResourceStrings.GetInternedString("", 61543) + time.ToString(ResourceStrings.GetInternedString("", 59521)) + ResourceStrings.GetInternedString("", 57886);
		}

		public override string GetTime(SQLExpressionItem parsedExpression)
		{
			return getConstantForConvert(parsedExpression, ResourceStrings.GetInternedString("", 59705)) ?? base.GetTime(parsedExpression);
		}

		public override string GetDateTimeString(DateTime dateTime)
		{
			// A value whose time of day is exactly zero uses the format from GetDateString, and
			// any other value uses a second format. For example, a value at 00:00:00 takes the
			// first branch and one at 00:00:01 the second. The formatted text is then placed into
			// a template at {0}.
			string dateTimeFormat = dateTime.TimeOfDay == TimeSpan.Zero ? ResourceStrings.GetInternedString("", 60402) : ResourceStrings.GetInternedString("", 58762);
			var dateString = dateTime.ToString(dateTimeFormat);
			return string.Format(ResourceStrings.GetInternedString("", 61239), dateString);
		}

		public override string GetDateTime(SQLExpressionItem parsedExpression)
		{
			// Uses the same cast type name as GetDate, so both recognize the same convert
			// expressions.
			return getConstantForConvert(parsedExpression, ResourceStrings.GetInternedString("", 58629)) ?? base.GetDateTime(parsedExpression);
		}
	}

	/// <summary>
	/// Per-node extension data for a select expression. It holds the limit part and the target
	/// name, and writes the statement text for that node.
	/// </summary>
	public class AdvantageSubQuerySelectExpressionExtender : AstExtender
	{
		/// <summary>
		/// Limit part written right after the select mode; null means no limit.
		/// TransformQueryLimits replaces it and GetQueryLimits reads it.
		/// </summary>
		public SQLSubQueryTopPart Top;

		/// <summary>
		/// Optional target name written between the select list and the FROM clause; null leaves it
		/// out.
		/// </summary>
		public SQLQualifiedName Into;

		public AdvantageSubQuerySelectExpressionExtender(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		/// The two fields are looked up by name through reflection, using resource strings, and
		/// added to the field list after the base class's fields.
		/// </summary>
		protected override void GetASTFields(AstFieldList fields)
		{
			base.GetASTFields(fields);
			fields.Add(GetType().GetField(ResourceStrings.GetInternedString("", 59760), Helpers.ReflectionBindingFlags));
			fields.Add(GetType().GetField(ResourceStrings.GetInternedString("", 60972), Helpers.ReflectionBindingFlags));
		}
		
		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// The node is cast directly, so this builder must only receive
			// SQLSubQuerySelectExpression nodes. Parts are written in a fixed order: keyword,
			// select mode, Top, select list, Into, then FROM, WHERE, GROUP BY, HAVING and ORDER
			// BY. Moving a call changes the statement text.
			var me = (SQLSubQuerySelectExpression)n;

			builder.WriteKeyword(ResourceStrings.GetInternedString("", 59869));
			// The indent opened here covers the select mode, Top and the select list, and it is
			// closed by EndIndent before Into is written.
			builder.AddIndent(format.IndentInPart);

			me.BuildSelectMode(builder, format);
			doTop(builder, format);

			if (format.NewLineAfterPartKeywords)
				builder.NewLine();

			me.BuildSelectListItems(builder, format);
			builder.EndIndent();

			doInto(builder, format);
			me.BuildFromClause(builder, format);
			me.BuildWhereClause(builder, format);
			me.BuildGroupByClause(builder, format);
			me.BuildHavingClause(builder, format);
			me.BuildOrderByClause(builder, format);
		}

		private void doInto(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (Into != null)
			{				
				// Starts on a new line or after a space, depending on the format, then writes the
				// keyword and indents the name under it.
				builder.NewLineOrSpace(format.MainPartsFromNewLine, 0);
				builder.WriteKeyword(ResourceStrings.GetInternedString("", 60972));
				builder.AddIndent(format.IndentInPart);
				builder.NewLineOrSpace(format.NewLineAfterPartKeywords);
				Into.BuildSQL(builder, format);
				builder.EndIndent();
			}
		}

		private void doTop(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// A leading space separates Top from the select mode written before it. Nothing is
			// written when Top is null.
			if (Top != null)
			{
				builder.Space();
				Top.BuildSQL(builder, format);
			}
		}
	}
}
