/*
 * Exception for SQL parsing errors that adds a localized suffix to the caller's message and
 * records the offending token's value and position.
 */
using System;

namespace CyviNix.SyveVio
{
	public class SQLError : Exception
	{
		public Pos ErrorPos;
		public String ErrorTokenValue;

		/// <summary>
		/// With a null token, the value, line and column format arguments become an empty string
		/// and -1, so building the message never dereferences the token.
		/// </summary>
		public SQLError(String msg, Token token) :
			base(String.Format(msg + ResourceStrings.Decode("", 60016) + Helpers.Localizer.GetString(ResourceStrings.Decode("", 58711), Helpers.strUnexpectedTokenAt),
				token != null ? (object)token.val : "",
				token != null ? (object)token.pos.line : -1,
				token != null ? (object)token.pos.col : -1))
		{
			if (token != null)
			{
				ErrorPos = token.pos;
				ErrorTokenValue = token.val;
			}
			else
			{
				ErrorTokenValue = "";
				ErrorPos.pos = -1;
				ErrorPos.col = -1;
			}
		}

		/// <summary>
		/// Used when only a name is known: it becomes the sole format argument and no source
		/// position is recorded.
		/// </summary>
		public SQLError(String msg, String token) :
			base(String.Format(msg + ResourceStrings.Decode("", 60016) + Helpers.Localizer.GetString(ResourceStrings.Decode("", 57712), Helpers.strUnknownObjectName), token))
		{
			if (token != null)
			{
				ErrorTokenValue = token;
				ErrorPos.pos = -1;
				ErrorPos.col = -1;
			}
		}
	}
}
