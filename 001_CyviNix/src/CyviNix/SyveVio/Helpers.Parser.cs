namespace CyviNix.SyveVio
{
    public static partial class Helpers
    {
        /// <summary>
        /// The character code the scanners see past the end of the text.
        /// </summary>
        public const int EOF = -1;

        /// <summary>
        /// The end of a line; the scanners count lines on it.
        /// </summary>
        public const char EOL = '\n';

        /// <summary>
        /// The token kind of the end of the text.
        /// </summary>
        public const int eofSym = 0;

        /// <summary>
        /// The XML attributes of an identifier (AstTokenIdentifier.CreateXmlElement), named as in
        /// the 2.x layout files.
        /// </summary>
        public const string TokenAttributeName = "value";
        public const string CaseSensitiveAttributeName = "case_sensitive";
    }
}
