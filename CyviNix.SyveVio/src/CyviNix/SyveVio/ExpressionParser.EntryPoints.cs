/*
 * Parsing entry points: each pair of public overrides exposes one grammar rule, a WayCalc method
 * that hands a WayPointList to one helper and a parse method that returns the value an
 * out-parameter helper fills. The small helpers above them choose a branch from the Data of the
 * node that GetWayNode returns, call Get, and build AST objects bound to base.SQLContext. Any
 * branch value they do not list throws an Exception.
 */
#pragma warning disable 109
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Data.SqlClient;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{
	internal partial class ExpressionParser : BaseParser
	{
		/// <summary>
		/// A new name is always created; branch 0 or 1 adds exactly one builtin part, and any other
		/// value throws before the name is returned.
		/// </summary>
		public void ParseBuiltinQualifiedName(out SQLQualifiedName name)
		{
			name = new SQLQualifiedName(base.SQLContext);
			int way = base.GetWayNode().Data;
			switch (way)
			{
				case 0:
				{
					base.Get();
					name.AddBuiltin(ResourceStrings.GetInternedString("\0三\t\ub410丌", 60194));
					return;
				}
				case 1:
				{
					base.Get();
					name.AddBuiltin(ResourceStrings.GetInternedString("\0畟\0\ubcdd", 60503));
					return;
				}
				default:
				{
					throw new Exception(ResourceStrings.GetInternedString("\0Ｍ\t\u3c41乏乴亍", 63448));
				}
			}
		}

		/// <summary>
		/// While the way node reports 1, one identifier is parsed and Get is called once more
		/// before the next part; a last identifier is always parsed after the loop, so the name
		/// never ends up empty.
		/// </summary>
		public void ParseQualifiedNameParts(out SQLQualifiedName name)
		{
			name = new SQLQualifiedName(base.SQLContext);
			AstTokenIdentifier identifier;
			while (base.GetWayNode().Data == 1)
			{
				this.ParseIdentifier4(out identifier);
				base.Get();
				// Inserting at index 0 stores the parts in reverse reading order: reading a, b and
				// c leaves c first and a last.
				name.Insert(0, identifier);
			}
			this.ParseIdentifier4(out identifier);
			name.Insert(0, identifier);
		}

		/// <summary>
		/// Any of the 55 branch values from 0 to 54 makes exactly one Get call and builds nothing;
		/// every other value throws.
		/// </summary>
		public void SkipReservedToken()
		{
			int way = base.GetWayNode().Data;
			switch (way)
			{
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
				case 12:
				case 13:
				case 14:
				case 15:
				case 16:
				case 17:
				case 18:
				case 19:
				case 20:
				case 21:
				case 22:
				case 23:
				case 24:
				case 25:
				case 26:
				case 27:
				case 28:
				case 29:
				case 30:
				case 31:
				case 32:
				case 33:
				case 34:
				case 35:
				case 36:
				case 37:
				case 38:
				case 39:
				case 40:
				case 41:
				case 42:
				case 43:
				case 44:
				case 45:
				case 46:
				case 47:
				case 48:
				case 49:
				case 50:
				case 51:
				case 52:
				case 53:
				case 54:
				{
					base.Get();
					return;
				}
				default:
				{
					throw new Exception(ResourceStrings.GetInternedString("\0Ｍ\t\u3c41乏乴亍", 63448));
				}
			}
		}

		/// <summary>
		/// Both accepted branches call Get first and then read CurrentToken.val, so the token holds
		/// the value that is current after that call.
		/// </summary>
		public void ParseStringToken(out AstTokenString token)
		{
			int way = base.GetWayNode().Data;
			switch (way)
			{
				case 0:
				{
					base.Get();
					token = new AstTokenString(base.SQLContext, this.CurrentToken.val);
					return;
				}
				case 1:
				{
					base.Get();
					token = new AstTokenString(base.SQLContext, this.CurrentToken.val);
					return;
				}
				default:
				{
					throw new Exception(ResourceStrings.GetInternedString("\0Ｍ\t\u3c41乏乴亍", 63448));
				}
			}
		}

		/// <summary>
		/// These overrides fix which helper runs for each rule, so a change to a helper affects
		/// every caller that reaches it through these entry points.
		/// </summary>
		public override void ParseSelectWayCalc(WayPointList ways)
		{
			this.ParseQueryBody(ways);
		}

		/// <summary>
		/// Each non-WayCalc override turns an out-parameter helper into a return value and adds no
		/// checks of its own, so the helper's exceptions reach the caller unchanged.
		/// </summary>
		public override SQLSelectStatement ParseSelect()
		{
			SQLSelectStatement result;
			this.ParseSelectStatementInto(out result);
			return result;
		}

		public override void ParseSubQueryWayCalc(WayPointList ways)
		{
			this.ParseSetOperand(ways);
		}

		public override SQLSubSelectStatement ParseSubQuery()
		{
			SQLSubSelectStatement result;
			this.ParseSubSelectStatement(out result);
			return result;
		}

		public override void ParseObjectNameWayCalc(WayPointList ways)
		{
			this.ParseGroupItem(ways);
		}

		public override SQLDatabaseObject ParseObjectName()
		{
			SQLDatabaseObject result;
			this.ParseDatabaseObject(out result);
			return result;
		}

		public override void ParseQualifiedNameWayCalc(WayPointList ways)
		{
			this.ParseSelectItems(ways);
		}

		public override SQLQualifiedName ParseQualifiedName()
		{
			SQLQualifiedName result;
			this.ParseQualifiedNameParts(out result);
			return result;
		}

		public override void ParseExpressionWayCalc(WayPointList ways)
		{
			this.ParseAdditiveExpression(ways);
		}

		public override SQLExpressionItem ParseExpression()
		{
			SQLExpressionItem result;
			this.ParseExpressionItem(out result);
			return result;
		}

		public override void ParseSelectItemWayCalc(WayPointList ways)
		{
			this.ParseOrderByItemList(ways);
		}

		public override SQLSelectItem ParseSelectItem()
		{
			SQLSelectItem result;
			this.ParseSelectItem6(out result);
			return result;
		}

		public override void ParseLogicalExpressionWayCalc(WayPointList ways)
		{
			this.ParseWhereClause(ways);
		}

		public override SQLExpressionItem ParseLogicalExpression()
		{
			SQLExpressionItem result;
			this.ParseOrExpression(out result);
			return result;
		}

		public override void ParseFromSourceWayCalc(WayPointList ways)
		{
			this.ParseSortDirection(ways);
		}

		public override SQLFromSource ParseFromSource()
		{
			SQLFromSource result;
			this.ParseFromSource5(out result);
			return result;
		}

		public override void ParseIdentifierWayCalc(WayPointList ways)
		{
			this.ParseAlias(ways);
		}

		public override AstTokenIdentifier ParseIdentifier()
		{
			AstTokenIdentifier result;
			this.ParseIdentifier4(out result);
			return result;
		}
	}
}
