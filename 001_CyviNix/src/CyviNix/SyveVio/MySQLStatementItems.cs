/*
 * Syntax-tree nodes for MySQL's SELECT … INTO OUTFILE and INTO DUMPFILE targets, plus an extender
 * that writes a full MySQL SELECT with select options, an INTO target, LIMIT, PROCEDURE and a
 * locking clause. Child nodes are registered by field name in GetASTFields, while the bool and
 * enum settings, which are not registered, are copied in Assign. The extender's BuildSQLForNode
 * writes the SELECT parts in MySQL clause order, interleaving its own Build helpers with the
 * expression's clause builders.
 */
using System;

namespace CyviNix.SyveVio
{
	public class MySQLSelectIntoFile : AstNode
	{
		public MySQLSelectIntoFile(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		
		/// <summary>
		/// Registered as an AST field; both OUTFILE and DUMPFILE write it right after their
		/// keywords.
		/// </summary>
		public AstTokenString FileName;
		
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			// The name string must match the field exactly, since Type.GetField returns null for
			// an unknown name.
			l.Add(typeof(MySQLSelectIntoFile).GetField("FileName", Helpers.ReflectionBindingFlags));
		}
	}
	
	public class MySQLSelectIntoOutfile : MySQLSelectIntoFile
	{
		public MySQLSelectIntoOutfile(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		
		public AstTokenString FieldsTerminatedBy;
		
		/// <summary>
		/// Adds OPTIONALLY before ENCLOSED BY; it has no effect unless FieldsEnclosedBy is set.
		/// </summary>
		public bool FieldsEnclosedByOptionally;
		
		public AstTokenString FieldsEnclosedBy;
		
		public AstTokenString FieldsEscapedBy;
		
		public AstTokenString LinesStartingBy;
		
		public AstTokenString LinesTerminatedBy;
		
		/// <summary>
		/// Copies only the bool, which is not among the fields GetASTFields registers.
		/// </summary>
		public override void Assign(object source)
		{
			base.Assign(source);
			
			if (source is MySQLSelectIntoOutfile)
				FieldsEnclosedByOptionally = ((CyviNix.SyveVio.MySQLSelectIntoOutfile)(source)).FieldsEnclosedByOptionally;
		}
		
		protected override void GetASTFields(CyviNix.SyveVio.AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(MySQLSelectIntoOutfile).GetField("FieldsTerminatedBy", Helpers.ReflectionBindingFlags));
			l.Add(typeof(MySQLSelectIntoOutfile).GetField("FieldsEnclosedBy", Helpers.ReflectionBindingFlags));
			l.Add(typeof(MySQLSelectIntoOutfile).GetField("FieldsEscapedBy", Helpers.ReflectionBindingFlags));
			l.Add(typeof(MySQLSelectIntoOutfile).GetField("LinesStartingBy", Helpers.ReflectionBindingFlags));
			l.Add(typeof(MySQLSelectIntoOutfile).GetField("LinesTerminatedBy", Helpers.ReflectionBindingFlags));
		}
		
		/// <summary>
		/// Writes INTO OUTFILE and the file name. It then writes the FIELDS group if any of its
		/// three options is set, and the LINES group if either line option is set, each option in a
		/// fixed order. Example: with FieldsTerminatedBy ',', optional FieldsEnclosedBy '"' and
		/// LinesTerminatedBy '\n', the output reads INTO OUTFILE 'f' FIELDS TERMINATED BY ','
		/// OPTIONALLY ENCLOSED BY '"' LINES TERMINATED BY '\n'.
		/// </summary>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.Space();
			builder.WriteKeyword("INTO");
			builder.Space();
			builder.WriteKeyword("OUTFILE");
			builder.Space();
			// Paired with the EndIndent at the end of the method; removing either one unbalances
			// the builder's indent.
			builder.AddIndent(format.IndentInPart);
			
			this.BuildASTField(this.FileName, builder, format, false);
			if ((this.FieldsTerminatedBy != null) || (this.FieldsEnclosedBy != null) || (this.FieldsEscapedBy != null))
			{
				builder.Space();
				builder.WriteKeyword("FIELDS");
				
				if (this.FieldsTerminatedBy != null)
				{
					builder.Space();
					builder.WriteKeyword("TERMINATED");
					builder.Space();
					builder.WriteKeyword("BY");
					builder.Space();
					this.FieldsTerminatedBy.BuildSQL(builder, format);
				}
				
				if (this.FieldsEnclosedBy != null)
				{
					if (this.FieldsEnclosedByOptionally)
					{
						builder.Space();
						builder.WriteKeyword("OPTIONALLY");
					}
					
					builder.Space();
					builder.WriteKeyword("ENCLOSED");
					builder.Space();
					builder.WriteKeyword("BY");
					builder.Space();
					this.FieldsEnclosedBy.BuildSQL(builder, format);
				}
				
				if (this.FieldsEscapedBy != null)
				{
					builder.Space();
					builder.WriteKeyword("ESCAPED");
					builder.Space();
					builder.WriteKeyword("BY");
					builder.Space();
					this.FieldsEscapedBy.BuildSQL(builder, format);
				}
			}

			if ((this.LinesStartingBy != null) || (this.LinesTerminatedBy != null))
			{
				builder.Space();
				builder.WriteKeyword("LINES");
				
				if (this.LinesStartingBy != null)
				{
					builder.Space();
					builder.WriteKeyword("STARTING");
					builder.Space();
					builder.WriteKeyword("BY");
					builder.Space();
					this.LinesStartingBy.BuildSQL(builder, format);
				}
				
				if (this.LinesTerminatedBy != null)
				{
					builder.Space();
					builder.WriteKeyword("TERMINATED");
					builder.Space();
					builder.WriteKeyword("BY");
					builder.Space();
					this.LinesTerminatedBy.BuildSQL(builder, format);
				}
			}
			
			builder.EndIndent();
		}
	}

	public class MySQLSelectIntoDumpFile : MySQLSelectIntoFile
	{
		public MySQLSelectIntoDumpFile(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		
		/// <summary>
		/// Same INTO prefix and indent pairing as OUTFILE, but DUMPFILE takes only the file name.
		/// </summary>
		public override void BuildSQLDirect(CyviNix.SyveVio.SQLBuilder builder, CyviNix.SyveVio.SQLBuilderSelectFormat format)
		{
			builder.Space();
			builder.WriteKeyword("INTO");
			builder.Space();
			builder.WriteKeyword("DUMPFILE");
			builder.Space();
			builder.AddIndent(format.IndentInPart);
			this.BuildASTField(this.FileName, builder, format, false);
			builder.EndIndent();
		}
	}

	/// <summary>
	/// Extends a SQLSubQuerySelectExpression with MySQL-only parts: select options as flags, an
	/// INTO target, LIMIT, a PROCEDURE call and a lock mode.
	/// </summary>
	public class MySQLSubQuerySelectExpressionExtender : AstExtender
	{
		public MySQLSubQuerySelectExpressionExtender(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		
		protected override void GetASTFields(CyviNix.SyveVio.AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(MySQLSubQuerySelectExpressionExtender).GetField("IntoFile", Helpers.ReflectionBindingFlags));
			l.Add(typeof(MySQLSubQuerySelectExpressionExtender).GetField("Limit", Helpers.ReflectionBindingFlags));
			l.Add(typeof(MySQLSubQuerySelectExpressionExtender).GetField("Proc", Helpers.ReflectionBindingFlags));
		}

		/// <summary>
		/// Flags combined with bitwise OR; each set flag is written as its keyword after the select
		/// mode.
		/// </summary>
		public MySQLSubQuerySelectOption Options;
		
		/// <summary>
		/// Can hold either subclass; BuildIntoFile writes it between the select list and FROM.
		/// </summary>
		public MySQLSelectIntoFile IntoFile;
		
		public CyviNix.SyveVio.SQLLimit Limit;

		public CyviNix.SyveVio.SQLExpressionItem Proc;
		
		public MySQLSubQueryLockMode Lock;
		
		public override void Assign(object source)
		{
			base.Assign(source);
			
			if (source is MySQLSubQuerySelectExpressionExtender)
			{
				this.Options = ((CyviNix.SyveVio.MySQLSubQuerySelectExpressionExtender)(source)).Options;
				this.Lock = ((CyviNix.SyveVio.MySQLSubQuerySelectExpressionExtender)(source)).Lock;
			}
		}
		
		/// <summary>
		/// Requires n to be a SQLSubQuerySelectExpression, or the cast throws. It writes the
		/// opening keyword from StringResolver, the select mode, the option keywords and the select
		/// list under one indent. Then it writes the clauses in order: INTO, FROM, WHERE, GROUP BY,
		/// HAVING, ORDER BY, LIMIT, PROCEDURE, lock. Moving BuildIntoFile after FROM would change
		/// the clause order in the output.
		/// </summary>
		public override void BuildSQLForNode(CyviNix.SyveVio.AstNode n, CyviNix.SyveVio.SQLBuilder builder, CyviNix.SyveVio.SQLBuilderSelectFormat format)
		{
			SQLSubQuerySelectExpression se = (CyviNix.SyveVio.SQLSubQuerySelectExpression)(n);
			
			builder.WriteKeyword(StringResolver.Decode("", 63524));
			builder.AddIndent(format.IndentInPart);
			
			if (se.SelectMode != null)
			{
				builder.Space();
				se.SelectMode.BuildSQL(builder, format);
			}

			// Enum.GetValues returns members in ascending value order, so keywords come out in
			// that order whatever order they were set in. A flag counts only if all of its bits
			// are in Options.
			foreach (MySQLSubQuerySelectOption option in Enum.GetValues(typeof(MySQLSubQuerySelectOption)))
			{
				if ((this.Options & option) == option)
				{
					builder.Space();
					switch (option)
					{
						case MySQLSubQuerySelectOption.HighPriority: builder.WriteKeyword("HIGH_PRIORITY"); break;
						case MySQLSubQuerySelectOption.StraightJoin: builder.WriteKeyword("STRAIGHT_JOIN"); break;
						case MySQLSubQuerySelectOption.SQLSmallResult: builder.WriteKeyword("SQL_SMALL_RESULT"); break;
						case MySQLSubQuerySelectOption.SQLBigResult: builder.WriteKeyword("SQL_BIG_RESULT"); break;
						case MySQLSubQuerySelectOption.SQLBufferResult: builder.WriteKeyword("SQL_BUFFER_RESULT"); break;
						case MySQLSubQuerySelectOption.SQLCache: builder.WriteKeyword("SQL_CACHE"); break;
						case MySQLSubQuerySelectOption.SQLNoCache: builder.WriteKeyword("SQL_NO_CACHE"); break;
						case MySQLSubQuerySelectOption.SQLCalcFoundRows: builder.WriteKeyword("SQL_CALC_FOUND_ROWS"); break;
					}
				}
			}
			
			if (format.NewLineAfterPartKeywords)
				builder.NewLine();

			
			se.BuildSelectListItems(builder, format);
			// Closes the indent opened after the opening keyword before the INTO and FROM parts
			// are written.
			builder.EndIndent();
			BuildIntoFile(builder, format);
			se.BuildFromClause(builder, format);
			se.BuildWhereClause(builder, format);
			se.BuildGroupByClause(builder, format);
			se.BuildHavingClause(builder, format);
			se.BuildOrderByClause(builder, format);
			BuildLimit(builder, format);
			BuildProc(builder, format);
			BuildLock(builder, format);
		}
		
		public void BuildLimit(CyviNix.SyveVio.SQLBuilder builder, CyviNix.SyveVio.SQLBuilderSelectFormat format)
		{
			if (this.Limit != null)
			{
				builder.NewLineOrSpace(format.MainPartsFromNewLine);
				Limit.BuildSQL(builder, format);
			}
		}
		
		public void BuildIntoFile(CyviNix.SyveVio.SQLBuilder builder, CyviNix.SyveVio.SQLBuilderSelectFormat format)
		{
			if (this.IntoFile != null)
			{
				builder.NewLineOrSpace(format.MainPartsFromNewLine, 1);
				IntoFile.BuildSQL(builder, format);
			}
		}
		
		/// <summary>
		/// Writes PROCEDURE and the expression under an indent only when Proc is set.
		/// </summary>
		public void BuildProc(CyviNix.SyveVio.SQLBuilder builder, CyviNix.SyveVio.SQLBuilderSelectFormat format)
		{
			CyviNix.SyveVio.SQLExpressionItem p = this.Proc;
			if (p != null)
			{
				builder.NewLineOrSpace(format.MainPartsFromNewLine);
				builder.WriteKeyword("PROCEDURE");
				builder.Space();
				builder.AddIndent(format.IndentInPart);
				Proc.BuildSQL(builder, format);
				builder.EndIndent();
			}
		}

		/// <summary>
		/// None writes nothing. ForUpdate writes FOR UPDATE, and LockInShare writes LOCK IN SHARE
		/// MODE, with SHARE MODE passed as one keyword.
		/// </summary>
		public void BuildLock(CyviNix.SyveVio.SQLBuilder builder, CyviNix.SyveVio.SQLBuilderSelectFormat format)
		{
			MySQLSubQueryLockMode l = this.Lock;
			if (l != MySQLSubQueryLockMode.None)
			{
				builder.NewLineOrSpace(format.MainPartsFromNewLine, 1);
				builder.AddIndent(format.IndentInPart);
				if (this.Lock == MySQLSubQueryLockMode.ForUpdate)
				{
					builder.WriteKeyword("FOR");
					builder.Space();
					builder.WriteKeyword("UPDATE");
				}
				else if (this.Lock == MySQLSubQueryLockMode.LockInShare)
				{
					builder.WriteKeyword("LOCK");
					builder.Space();
					builder.WriteKeyword("IN");
					builder.Space();
					builder.WriteKeyword("SHARE MODE");
				}
				builder.EndIndent();
			}
		}
	}
}
