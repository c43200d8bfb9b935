/*
 * Holds an ordered run of raw AST tokens and nodes that is written back out exactly as stored, as
 * one expression. Each Add* method can append a space node before its token, and the spacing value
 * it passes defaults to 2 in the shorter overloads. The fluent methods (Space, Node, Keyword and
 * the rest) call the Add* forms without a leading space and return this same instance, so calls
 * can be chained. BuildSQLDirect emits the items in insertion order, so the order of calls is the
 * order of the SQL text.
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionConstant : SQLExpressionItemWithList
	{
		public SQLExpressionConstant(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		/// <summary>
		/// Overrides the list base output so that no ", " separator is written between items; any
		/// gap between tokens comes only from space nodes added explicitly.
		/// </summary>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			for (int i = 0; i < Count; ++i) {
				this[i].BuildSQL(builder, format);
			}
		}
		/// <summary>
		/// newLineIndex is handed unchanged to the space node; every shorter overload in this class
		/// supplies 2.
		/// </summary>
		public void AddSpace(int newLineIndex)
		{
			Add(new AstNodeSpace(SQLContext, newLineIndex));
		}
		public void AddSpace()
		{
			AddSpace(2);
		}
		/// <summary>
		/// With spaceBefore true the space node is appended first, so AddNode(n, true) leaves the
		/// list ending in [space, n].
		/// </summary>
		public void AddNode(AstNode node, bool spaceBefore, int newLineIndex)
		{
			if (spaceBefore) {
				AddSpace(newLineIndex);
			}
			Add(node);
		}
		public void AddNode(AstNode node, bool spaceBefore)
		{
			AddNode(node, spaceBefore, 2);
		}
		public void AddNode(AstNode node)
		{
			AddNode(node, false, 2);
		}
		public void AddKeyword(string keyword, bool spaceBefore, int newLineIndex)
		{
			if (spaceBefore) {
				AddSpace(newLineIndex);
			}
			Add(new AstTokenKeyword(SQLContext, keyword));
		}
		public void AddKeyword(string keyword, bool spaceBefore)
		{
			AddKeyword(keyword, spaceBefore, 2);
		}
		public void AddKeyword(string keyword)
		{
			AddKeyword(keyword, false, 2);
		}
		public void AddIdentifier(string identifier, bool spaceBefore, int newLineIndex)
		{
			if (spaceBefore) {
				AddSpace(newLineIndex);
			}
			Add(new AstTokenIdentifier(SQLContext, identifier));
		}
		public void AddIdentifier(string identifier, bool spaceBefore)
		{
			AddIdentifier(identifier, spaceBefore, 2);
		}
		public void AddIdentifier(string identifier)
		{
			AddIdentifier(identifier, false, 2);
		}
		public void AddBuiltin(string builtin, bool spaceBefore, int newLineIndex)
		{
			if (spaceBefore) {
				AddSpace(newLineIndex);
			}
			Add(new AstTokenBuiltin(SQLContext, builtin));
		}
		public void AddBuiltin(string builtin, bool spaceBefore)
		{
			AddBuiltin(builtin, spaceBefore, 2);
		}
		public void AddBuiltin(string builtin)
		{
			AddBuiltin(builtin, false, 2);
		}
		public void AddSymbol(string symbol, bool spaceBefore, int newLineIndex)
		{
			if (spaceBefore) {
				AddSpace(newLineIndex);
			}
			Add(new AstTokenSymbol(SQLContext, symbol));
		}
		public void AddSymbol(string symbol, bool spaceBefore)
		{
			AddSymbol(symbol, spaceBefore, 2);
		}
		public void AddSymbol(string symbol)
		{
			AddSymbol(symbol, false, 2);
		}
		public void AddNumber(string number, bool spaceBefore, int newLineIndex)
		{
			if (spaceBefore) {
				AddSpace(newLineIndex);
			}
			Add(new AstTokenNumber(SQLContext, number));
		}
		public void AddNumber(string number, bool spaceBefore)
		{
			AddNumber(number, spaceBefore, 2);
		}
		public void AddNumber(string number)
		{
			AddNumber(number, false, 2);
		}
		public void AddString(string str, bool spaceBefore, int newLineIndex)
		{
			if (spaceBefore) {
				AddSpace(newLineIndex);
			}
			Add(new AstTokenString(SQLContext, str));
		}
		public void AddString(string str, bool spaceBefore)
		{
			AddString(str, spaceBefore, 2);
		}
		public void AddString(string str)
		{
			AddString(str, false, 2);
		}
		/// <summary>
		/// Fluent form: for example Keyword("SELECT").Space().Identifier("x") appends a keyword, a
		/// space node and an identifier, in that order.
		/// </summary>
		public SQLExpressionConstant Space(int newLineIndex)
		{
			AddSpace(newLineIndex);
			return this;
		}
		public SQLExpressionConstant Space()
		{
			return Space(2);
		}
		/// <summary>
		/// Unlike the three-argument Add* overloads, none of the fluent methods inserts a leading
		/// space, so call Space explicitly wherever a gap is needed.
		/// </summary>
		public SQLExpressionConstant Node(AstNode node)
		{
			AddNode(node);
			return this;
		}
		public SQLExpressionConstant Keyword(string keyword)
		{
			AddKeyword(keyword);
			return this;
		}
		public SQLExpressionConstant Builtin(string builtin)
		{
			AddBuiltin(builtin);
			return this;
		}
		public SQLExpressionConstant Identifier(string identifier)
		{
			AddIdentifier(identifier);
			return this;
		}
		public SQLExpressionConstant Symbol(string symbol)
		{
			AddSymbol(symbol);
			return this;
		}
		public SQLExpressionConstant Number(string number)
		{
			AddNumber(number);
			return this;
		}
		public SQLExpressionConstant String_(string @string)
		{
			AddString(@string);
			return this;
		}
	}
}
