using System;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// The parse-pass halves of two rules whose way halves are ParseSortedWay (a non-reserved
    /// keyword taken as an identifier) and ParseSortedSelect (a keyword taken as a function name):
    /// each branch there is one token, so each reads its branch and takes that token.
    /// </summary>
    internal partial class UniversalExpressionParser
    {
        public void ParseNonReservedKeyword()
        {
            var branch = GetWayNode().Data;
            if (branch < 0 || branch > 6)
                throw new Exception(StringResolver.Decode("", 61205));
            Get();
        }

        public void ParseFunctionName(out SQLQualifiedName name)
        {
            var branch = GetWayNode().Data;
            if (branch < 0 || branch > 24)
                throw new Exception(StringResolver.Decode("", 61205));
            Get();
            name = new SQLQualifiedName(SQLContext);
            name.AddBuiltin(currentToken.Text2);
        }
    }
}
