namespace CyviNix.SyveVio
{
    public class Token
    {
        public int kind;     // token kind
        public Pos pos;       // token position
        public string val;     // token value
        public bool comment;  // true if token is a comment

        public string Text2
        {
            get => val;
            set => val = value;
        }
    }

}
