using System;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// The exception that is thrown when a syntax error is encountered during parsing an SQL statement
    /// </summary>
    public class SQLParsingException : Exception
    {
        /// <summary>
        /// The Pos structure that contains the coordinate information about the error
        /// that has been occurred during parsing an SQL statement.
        /// </summary>
        public Pos ErrorPos;
        /// <summary>
        /// The string that contains the "bad" token that is placed near than the erroneous place in the parsed SQL statement
        /// </summary>
        public string ErrorTokenValue;
        public SQLParsingException(string msg, Token token) : base((string.Format(msg + " " + Helpers.Localizer.GetString("InfoUnexpectedTokenAt", Constants.strUnexpectedTokenAt), new object[] { token != null ? token.val : "", token != null ? token.pos.line : -1, token != null ? token.pos.col : -1 })))
        {
            if (token != null)
            {
                this.ErrorPos = token.pos;
                this.ErrorTokenValue = token.val;

            }
            else
            {
                this.ErrorTokenValue = "";
                this.ErrorPos.pos = -1;
                this.ErrorPos.col = -1;

            }

        }

        public SQLParsingException(string msg, string token) : base((string.Format(msg + " " + Helpers.Localizer.GetString("InfoUnknownObjectName", Constants.strUnknownObjectName) + "", token)))
        {

            if (token != null)
            {
                ErrorTokenValue = token;
                this.ErrorPos.pos = -1;
                this.ErrorPos.col = -1;
            }
        }

    }
}
