using System.Collections.Generic;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// One step of a parse path: the branch number taken (Data), the tokens matched since the
    /// previous step and the index of the last token the path has read.
    /// </summary>
    public class WayPoint
    {
        private List<Token> fExpectedTokens;

        public readonly WayPoint Parent;
        public int Data;
        public int TokenNum;

        public WayPoint(WayPoint parent, int data)
        {
            Parent = parent;
            Data = data;
            TokenNum = parent != null ? parent.TokenNum : -1;
        }

        public List<Token> ExpectedTokens
        {
            get
            {
                if (fExpectedTokens == null)
                    fExpectedTokens = new List<Token>();
                return fExpectedTokens;
            }
        }

        public bool IsHaveExpectedTokens => fExpectedTokens != null && fExpectedTokens.Count > 0;

        public int NextToken()
        {
            return ++TokenNum;
        }
    }
}
