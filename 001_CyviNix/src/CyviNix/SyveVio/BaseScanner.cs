using System;
using System.Collections;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// The start state of each character code for a scanner's state machine; codes without an
    /// entry start in DefaultState.
    /// </summary>
    public class StartStates : Hashtable
    {
        public int DefaultState;

        public override object this[object key]
        {
            get => base[NormalKey(key)] ?? DefaultState;
            set => base[NormalKey(key)] = value is char c ? (int)c : value;
        }

        private static object NormalKey(object key)
        {
            return key is char c ? (int)c : key;
        }
    }

    /// <summary>
    /// Reads a whole text into tokens at Init. The dialect scanners give the tables (InitInternal),
    /// the state machine (NextToken) and the keywords (CheckLiteral, GetKeywords); the base keeps
    /// the buffer, the current character and the position.
    /// </summary>
    public abstract class BaseScanner : IDisposable
    {
        /// <summary>The current character lower-cased, or Helpers.EOF past the end.</summary>
        protected int ch;
        /// <summary>The current character as written.</summary>
        protected char valCh;
        /// <summary>The position of the current character in the text.</summary>
        protected int pos;
        /// <summary>The line of the current character, from 1.</summary>
        protected int line;
        /// <summary>The position of the first character of the current line.</summary>
        protected int lineStart;
        protected int oldEols;
        protected Buffer fBuffer = new Buffer();
        protected StartStates start = new StartStates();
        protected BitArray ignore = new BitArray(char.MaxValue + 1);

        private readonly List<Token> fTokens = new List<Token>();
        private bool fTablesReady;
        private Token fEofToken;

        private bool fAllowSpaces = true;
        private bool fAllowComments = true;

        public BaseScanner()
        {
        }

        /// <summary>
        /// Whether blanks between tokens are skipped; when not, a blank is no token of the grammar.
        /// </summary>
        public bool AllowSpaces
        {
            get => fAllowSpaces;
            set => fAllowSpaces = value;
        }

        /// <summary>
        /// Whether comments are read as comment tokens.
        /// </summary>
        public bool AllowComments
        {
            get => fAllowComments;
            set => fAllowComments = value;
        }

        /// <summary>
        /// The number of tokens read by Init, the end token included.
        /// </summary>
        public int Count => fTokens.Count;

        public Token this[int index] => GetToken(index);

        /// <summary>
        /// The token at index; any index outside the text gives the end token.
        /// </summary>
        public Token GetToken(int index)
        {
            if (index >= 0 && index < fTokens.Count)
                return fTokens[index];
            if (fEofToken == null)
            {
                fEofToken = new Token();
                fEofToken.kind = Helpers.eofSym;
                fEofToken.val = "";
            }

            return fEofToken;
        }

        /// <summary>
        /// Reads text into tokens, up to and including the end token.
        /// </summary>
        public void Init(string text)
        {
            if (!fTablesReady)
            {
                InitInternal();
                fTablesReady = true;
            }

            fTokens.Clear();
            fEofToken = null;
            fBuffer.Fill(text ?? "");
            line = 1;
            lineStart = 0;
            pos = 0;
            oldEols = 0;
            NextCh();

            while (true)
            {
                var bufPos = fBuffer.Pos;
                var ch0 = ch;
                var token = NextToken();
                if (token == null || token.kind == Helpers.eofSym)
                    break;
                if (token.val == null)
                    token.val = "";
                fTokens.Add(token);
                // A token that reads nothing at the end would repeat forever.
                if (ch == Helpers.EOF && ch0 == Helpers.EOF && fBuffer.Pos == bufPos)
                    break;
            }

            var eof = new Token();
            eof.kind = Helpers.eofSym;
            eof.val = "";
            eof.pos.pos = fBuffer.Buf.Length;
            eof.pos.line = line;
            eof.pos.col = fBuffer.Buf.Length - lineStart + 1;
            fTokens.Add(eof);
            fEofToken = eof;
        }

        /// <summary>
        /// Moves to the next character of the text.
        /// </summary>
        protected void NextCh()
        {
            pos = fBuffer.Pos;
            ch = fBuffer.Read();
            if (ch == Helpers.EOF)
            {
                valCh = '\0';
                return;
            }

            valCh = (char)ch;
            if (ch == Helpers.EOL)
            {
                line++;
                lineStart = pos + 1;
            }

            ch = char.ToLowerInvariant(valCh);
        }

        /// <summary>
        /// Fills the start and ignore tables; called once, before the first text is read.
        /// </summary>
        public virtual void InitInternal()
        {
        }

        /// <summary>
        /// Gives an identifier token its keyword kind when its text is a keyword.
        /// </summary>
        public virtual void CheckLiteral(Token t)
        {
        }

        /// <summary>
        /// The keywords of the dialect.
        /// </summary>
        public virtual string[] GetKeywords()
        {
            return new string[0];
        }

        /// <summary>
        /// Reads one token from the current character on.
        /// </summary>
        public abstract Token NextToken();

        public virtual void Dispose()
        {
            fTokens.Clear();
        }
    }
}
