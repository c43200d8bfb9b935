/*
 * Provides syntax-tree nodes for Oracle-only SQL: the FOR UPDATE clause, hierarchical START WITH /
 * CONNECT BY queries, and the parts of the MODEL clause. Each node writes its own SQL text through
 * BuildSQLDirect by emitting keywords, symbols and spaces on an SQLBuilder, and hands child nodes
 * to BuildSQL, BuildSQLCosmetic or BuildASTField. Child-node fields are registered in GetASTFields
 * by looking up their names through reflection, while plain enum, bool and int fields are copied
 * in Assign after base.Assign. The MODEL nodes nest: a main model holds column clauses, cell
 * reference options and a rules clause, and a rule item holds a cell assignment.
 */
using System.Xml.Serialization;

namespace CyviNix.SyveVio
{
	public class OracleSQLForUpdateClause : AstNodeWithList
	{
		/// <summary>
		/// Selects the lock suffix; Default, or any value other than NoWait and Wait, adds nothing
		/// after the column list.
		/// </summary>
		public OracleSQLForUpdateWaitMode WaitMode;
		/// <summary>
		/// Written only when WaitMode is Wait; the value is emitted as-is, with no range check.
		/// </summary>
		public int WaitTime;

		public OracleSQLForUpdateClause(BaseSQLContext sqlContext) : base(sqlContext)
		{
			WaitMode = OracleSQLForUpdateWaitMode.Default;
			WaitTime = 0;
		}

		/// <summary>
		/// The wait settings are plain values, not registered child fields, so they are copied
		/// here; a source of another type gets only the base copy.
		/// </summary>
		public override void Assign(object source)
		{
			base.Assign(source);
			if (source is OracleSQLForUpdateClause)
			{
				WaitMode = (source as OracleSQLForUpdateClause).WaitMode;
				WaitTime = (source as OracleSQLForUpdateClause).WaitTime;
			}
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// Example: two list items a and b with NoWait give "FOR UPDATE OF a, b NOWAIT",
			// because a space goes before each item and a comma after every item but the last; an
			// empty list omits OF.
			builder.WriteKeyword("FOR"); builder.Space(); builder.WriteKeyword("UPDATE"); if (Count > 0)
			{
				builder.Space(); builder.WriteKeyword("OF");
				for (int i = 0; i < Count; i++)
				{
					builder.Space();
					this[i].BuildSQL(builder, format);
					if (i < Count - 1)
						builder.WriteSymbol(",");
				}
			}
			switch (WaitMode)
			{
				case OracleSQLForUpdateWaitMode.NoWait:
					builder.Space();
					builder.WriteKeyword("NOWAIT");
					break;
				case OracleSQLForUpdateWaitMode.Wait:
					builder.Space();
					builder.WriteKeyword("WAIT");
					builder.Space();
					// For example, WaitTime 5 renders as "WAIT 5".
					builder.WriteNumber(WaitTime.ToString());
					break;
			}
		}
	}
	

	public class OracleSQLHierarchicalQueryClause : AstNode
	{
		public SQLExpressionItem StartWith;
		public SQLExpressionItem ConnectBy;
		/// <summary>
		/// Adds NOCYCLE after CONNECT BY; it is a plain flag and so is copied in Assign rather than
		/// registered as a child field.
		/// </summary>
		public bool NoCycle;

		public OracleSQLHierarchicalQueryClause(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			// GetField looks these up by name, so renaming a field without changing the string
			// makes the lookup return null.
			l.Add(GetType().GetField("StartWith", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("ConnectBy", Helpers.ReflectionBindingFlags));
		}

		public override void Assign(object source)
		{
			base.Assign(source);
			if (source is OracleSQLHierarchicalQueryClause)
				NoCycle = (source as OracleSQLHierarchicalQueryClause).NoCycle;
		}

		/// <summary>
		/// START WITH is written first; the separator is added only when it was written, so a query
		/// with only CONNECT BY has no leading blank or line break.
		/// </summary>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			BuildStartWith(builder, format);
			if (StartWith != null)
				builder.NewLineOrSpace(format.MainPartsFromNewLine); //Appends a new line or add delimiter if StartWith <> null
			BuildConnectBy(builder, format);
		}

		/// <summary>
		/// The CONNECT BY keywords, and NOCYCLE when set, are written even when ConnectBy is null;
		/// the condition part is skipped then.
		/// </summary>
		public void BuildConnectBy(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("CONNECT"); builder.Space(); builder.WriteKeyword("BY");
			if (NoCycle)
			{
				builder.Space(); builder.WriteKeyword("NOCYCLE");
			}
			if (ConnectBy != null)
			{
				// The indent opened here must be closed by EndIndent after the condition so that
				// later parts go back to the outer indent.
				builder.AddIndent(format.IndentInPart);
				builder.NewLineOrSpace(format.NewLineAfterPartKeywords);
				// The condition uses the WHERE formatting settings, the same as the START WITH
				// condition.
				ConnectBy.BuildSQLCosmetic(builder, format, format.WhereFormat, 0, false);
				builder.EndIndent();
			}
		}

		/// <summary>
		/// Writes nothing when StartWith is null, which lets BuildSQLDirect and outside callers
		/// call it without checking first.
		/// </summary>
		public void BuildStartWith(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (StartWith != null)
			{
				builder.WriteKeyword("START"); builder.Space(); builder.WriteKeyword("WITH"); builder.AddIndent(format.IndentInPart);
				builder.NewLineOrSpace(format.NewLineAfterPartKeywords);
				StartWith.BuildSQLCosmetic(builder, format, format.WhereFormat, 0, false);
				builder.EndIndent();
			}
    }

    /// <summary>
    /// Leaves StartWith and ConnectBy as they are when a data source is removed.
    /// </summary>
    protected override void RemoveReferencesToDatasourceInternal(SQLFromSource fs)
    {
    }
	}

	public class OracleSQLModelCellAssignment : AstNodeWithList
	{
		/// <summary>
		/// Written directly before the bracketed list, giving text such as "sales[...]".
		/// </summary>
		public SQLObjectColumn MeasureColumn;

		public OracleSQLModelCellAssignment(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(GetType().GetField("MeasureColumn", Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// The list items from the base class are rendered between square brackets with no
			// space before the opening bracket.
			BuildASTField(MeasureColumn, builder, format); builder.WriteSymbol("["); base.BuildSQLDirect(builder, format); builder.WriteSymbol("]");
		}
	}

	public class OracleSQLModelRuleItem : AstNode
	{
		/// <summary>
		/// Chooses the UPDATE or UPSERT prefix of this rule; other values write no prefix.
		/// </summary>
		public OracleSQLModelUpdateType UpdateType;
		public OracleSQLModelCellAssignment CellAssignment;
		public SQLOrderByClause OrderByClause;
		public SQLExpressionItem Expression;
		public OracleSQLModelRuleItem(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(GetType().GetField("CellAssignment", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("OrderByClause", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("Expression", Helpers.ReflectionBindingFlags));
		}

		public override void Assign(object source)
		{
			base.Assign(source);
			if (source is OracleSQLModelRuleItem)
				UpdateType = (source as OracleSQLModelRuleItem).UpdateType;
		}

		/// <summary>
		/// Example: UpsertAll with an ORDER BY gives "UPSERT ALL cell ORDER BY ... = expression";
		/// the parts come in the order prefix, cell assignment, optional ORDER BY, then the equals
		/// sign and the expression.
		/// </summary>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			switch (UpdateType)
			{
				case OracleSQLModelUpdateType.Update:
					builder.WriteKeyword("UPDATE"); builder.Space(); break;
				case OracleSQLModelUpdateType.Upsert:
					builder.WriteKeyword("UPSERT"); builder.Space(); break;
				case OracleSQLModelUpdateType.UpsertAll:
					builder.WriteKeyword("UPSERT"); builder.Space(); builder.WriteKeyword("ALL"); builder.Space(); break;
			}
			BuildASTField(CellAssignment, builder, format);
			// The ORDER BY part is optional and gets its own leading space only when present.
			if (OrderByClause != null)
			{
				builder.Space();
				OrderByClause.BuildSQL(builder, format);
			}
			builder.Space(); builder.WriteSymbol("="); builder.Space(2);
			BuildASTField(Expression, builder, format);
		}
	}

	public class OracleSQLModelRulesClause : AstNodeWithList
	{
		/// <summary>
		/// Rule-wide default written after RULES; a rule item has its own UpdateType that it writes
		/// before its cell.
		/// </summary>
		public OracleSQLModelUpdateType UpdateType;
		public OracleSQLModelOrderType OrderType;
		public AstTokenNumber IterateCount;
		public SQLExpressionItem IterateUntil;

		public OracleSQLModelRulesClause(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(GetType().GetField("IterateCount", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("IterateUntil", Helpers.ReflectionBindingFlags));
		}

		public override void Assign(object source)
		{
			base.Assign(source);
			if (source is OracleSQLModelRulesClause)
			{
				UpdateType = (source as OracleSQLModelRulesClause).UpdateType;
				OrderType = (source as OracleSQLModelRulesClause).OrderType;
			}
		}

		/// <summary>
		/// Output order is RULES, optional update keyword, optional order keyword, optional ITERATE
		/// (n) with optional UNTIL (condition), then the parenthesised list of rules.
		/// </summary>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("RULES"); builder.Space();
			switch (UpdateType)
			{
				case OracleSQLModelUpdateType.Update:
					builder.WriteKeyword("UPDATE"); builder.Space(); break;
				case OracleSQLModelUpdateType.Upsert:
					builder.WriteKeyword("UPSERT"); builder.Space(); break;
				case OracleSQLModelUpdateType.UpsertAll:
					builder.WriteKeyword("UPSERT"); builder.Space(); builder.WriteKeyword("ALL"); builder.Space(); break;
			}

			switch (OrderType)
			{
				case OracleSQLModelOrderType.Automatic:
					builder.WriteKeyword("AUTOMATIC"); builder.Space(); builder.WriteKeyword("ORDER"); builder.Space(); break;
				// The Sequental value writes the keyword SEQUENTIAL.
				case OracleSQLModelOrderType.Sequental:
					builder.WriteKeyword("SEQUENTIAL"); builder.Space(); builder.WriteKeyword("ORDER"); builder.Space(); break;
			}
			if (IterateCount != null)
			{
				builder.WriteKeyword("ITERATE");
				builder.WriteSymbol("(");
				IterateCount.BuildSQL(builder, format);
				builder.WriteSymbol(")");
				builder.Space();
				// UNTIL is nested inside the IterateCount check, so an IterateUntil set without
				// IterateCount is never written.
				if (IterateUntil != null)
				{
					builder.WriteKeyword("UNTIL");
					builder.WriteSymbol("(");
					// The UNTIL condition uses the HAVING formatting settings.
					IterateUntil.BuildSQLCosmetic(builder, format, format.HavingFormat, 0, false);
					builder.WriteSymbol(")");
					builder.Space();
				}
			}
			// The parentheses are always written, so an empty rule list still renders as "()".
			builder.WriteSymbol("(");
			base.BuildSQLDirect(builder, format);
			builder.WriteSymbol(")");
		}
	}

	public class OracleSQLModelColumn : AstNode
	{
		public SQLExpressionItem Expression;
		public SQLAliasExpression Alias;

		public OracleSQLModelColumn(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(GetType().GetField("Expression", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("Alias", Helpers.ReflectionBindingFlags));
		}

		/// <summary>
		/// Writes the expression, then a space and the alias only when an alias is set.
		/// </summary>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			BuildASTField(Expression, builder, format);
			if (Alias != null)
			{
				builder.Space();
				Alias.BuildSQL(builder, format);
			}
		}
	}

	public class OracleSQLModelColumnClauses : AstNode
	{
		public AstNodeWithList Partition;
		public AstTokenIdentifier PartitionAlias;
		public OracleSQLModelColumnsList Columns1;
		public OracleSQLModelColumnsList Columns2;

		public OracleSQLModelColumnClauses(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(GetType().GetField("Partition", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("PartitionAlias", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("Columns1", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("Columns2", Helpers.ReflectionBindingFlags));
		}

		/// <summary>
		/// Partition and PartitionAlias come first, then the Columns1 list inside DIMENSION BY and
		/// the Columns2 list inside MEASURES; both pairs of parentheses are written even when a
		/// list is null.
		/// </summary>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			BuildASTField(Partition, builder, format, true);
			BuildASTField(PartitionAlias, builder, format, true);
			builder.WriteKeyword("DIMENSION");
			builder.Space();
			builder.WriteKeyword("BY");
			builder.Space();
			builder.WriteSymbol("(");
			BuildASTField(Columns1, builder, format, false);
			builder.WriteSymbol(")");
			builder.Space();
			builder.WriteKeyword("MEASURES");
			builder.Space();
			builder.WriteSymbol("(");
			BuildASTField(Columns2, builder, format, false);
			builder.WriteSymbol(")");
		}
	}

	public class OracleSQLModelCellReferenceOptions : AstNode
	{
		public OracleNavType NavType;
		public OracleUniqueType UniqueType;

		public OracleSQLModelCellReferenceOptions(BaseSQLContext sqlContext): base(sqlContext)
		{
		}

		public override void Assign(object source)
		{
			base.Assign(source);
			if (source is OracleSQLModelCellReferenceOptions)
			{
				NavType = (source as OracleSQLModelCellReferenceOptions).NavType;
				UniqueType = (source as OracleSQLModelCellReferenceOptions).UniqueType;
			}
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// addSpace records whether a NAV part was written, so the UNIQUE part gets a
			// separating space only then; with both options at other values nothing is written.
			bool addSpace = false;

			// Example: Keep with SingleReference gives "KEEP NAV UNIQUE SINGLE REFERENCE", and
			// Ignore alone gives "IGNORE NAV".
			switch (NavType)
			{
				case OracleNavType.Keep:
					addSpace = true;
					builder.WriteKeyword("KEEP");
					builder.Space();
					builder.WriteKeyword("NAV");
					break;
				case OracleNavType.Ignore:
					addSpace = true;
					builder.WriteKeyword("IGNORE");
					builder.Space();
					builder.WriteKeyword("NAV");
					break;
			}

			switch (UniqueType)
			{
				case OracleUniqueType.Dimension:
					if (addSpace)
						builder.Space();
					builder.WriteKeyword("UNIQUE");
					builder.Space();
					builder.WriteKeyword("DIMENSION");
					break;
				case OracleUniqueType.SingleReference:
					if (addSpace)
						builder.Space();
					builder.WriteKeyword("UNIQUE");
					builder.Space();
					builder.WriteKeyword("SINGLE");
					builder.Space();
					builder.WriteKeyword("REFERENCE");
					break;
			}
		}
	}

	/// <summary>
	/// Registers its four child fields for the base class; it has no BuildSQLDirect override of its
	/// own.
	/// </summary>
	public class OracleSQLModelReference : AstNode
	{
		public AstTokenIdentifier Name;
		public SQLSubSelectStatement SubQuery;
		public OracleSQLModelColumnClauses ColumnClauses;
		public OracleSQLModelCellReferenceOptions CellReferenceOptions;

		public OracleSQLModelReference(BaseSQLContext sqlContext): base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(GetType().GetField("Name", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("SubQuery", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("ColumnClauses", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("CellReferenceOptions", Helpers.ReflectionBindingFlags));
		}
	}

	public class OracleSQLModelMain : AstNode
	{
		public AstTokenIdentifier Name;
		public OracleSQLModelColumnClauses ColumnClauses;
		public OracleSQLModelCellReferenceOptions CellReferenceOptions;
		public OracleSQLModelRulesClause RulesClause;

		public OracleSQLModelMain(BaseSQLContext sqlContext): base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(GetType().GetField("Name", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("ColumnClauses", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("CellReferenceOptions", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("RulesClause", Helpers.ReflectionBindingFlags));
		}

		/// <summary>
		/// MAIN and the name are written only when Name is set; with neither Name nor
		/// CellReferenceOptions, the output starts directly with the column clauses and ends with
		/// the rules clause.
		/// </summary>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (Name != null)
			{
				builder.WriteKeyword("MAIN");
				builder.Space(3);
				Name.BuildSQL(builder, format);
				builder.Space(3);
			}
			BuildASTField(ColumnClauses, builder, format, true);
			// The cell reference options are followed by a separator only when present, so no
			// extra spacing appears before the rules clause otherwise.
			if (CellReferenceOptions != null)
			{
				CellReferenceOptions.BuildSQL(builder, format);
				builder.Space(3);
			}
			BuildASTField(RulesClause, builder, format, false);
		}
	}
}
