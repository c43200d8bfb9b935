/*
 * Builds one SQL constant from the current token, using the way node's selector to choose a
 * number, string, fixed keyword or parsed string token; any other selector throws.
 */
using System;
using CyviNix.SyveVio;

internal partial class WayPointParser : BaseParser
{
	public void ParseConstant(out SQLExpressionItem a)
	{
		a = new SQLExpressionConstant(this.SQLContext);
		switch (this.GetWayNode().Data)
		{
		case 0:
			// Get consumes the token, so currentToken's Text2 is the number just read.
			this.Get();
			((SQLExpressionConstant)a).AddNumber(this.currentToken.Text2, false, 2);
			return;
		case 1:
			this.Get();
			((SQLExpressionConstant)a).AddNumber(this.currentToken.Text2, false, 2);
			return;
		case 2:
			this.Get();
			((SQLExpressionConstant)a).AddKeyword(StringResolver.Decode("", 61619), false, 2);
			return;
		case 3:
			AstTokenString b;
			// No Get is called here; ParseStringToken supplies the whole string token.
			this.ParseStringToken(out b);
			((SQLExpressionConstant)a).Add(b);
			return;
		case 4:
			this.Get();
			((SQLExpressionConstant)a).AddNumber(this.currentToken.Text2, false, 2);
			return;
		case 5:
			this.Get();
			((SQLExpressionConstant)a).AddKeyword(StringResolver.Decode("", 63429), false, 2);
			return;
		case 6:
			this.Get();
			((SQLExpressionConstant)a).AddKeyword(StringResolver.Decode("", 59644), false, 2);
			return;
		case 7:
			this.Get();
			((SQLExpressionConstant)a).AddKeyword(StringResolver.Decode("", 59682), false, 2);
			return;
		case 8:
			this.Get();
			((SQLExpressionConstant)a).AddKeyword(StringResolver.Decode("", 60344), false, 2);
			return;
		case 9:
			this.Get();
			((SQLExpressionConstant)a).AddString(this.currentToken.Text2, false, 2);
			return;
		default:
			// Selectors outside 0 to 9 end parsing here.
			throw new Exception(StringResolver.Decode("", 61205));
		}
	}
}
