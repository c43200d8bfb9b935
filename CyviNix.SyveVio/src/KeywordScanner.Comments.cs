using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

// ReSharper disable CheckNamespace
internal partial class KeywordScanner : BaseScanner
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// Recognises a "--" comment when the current char is '-'. On success the token value runs
    /// through the first '\r' or '\n' (or to the end of input) and the scanner is left past it. If the second char is not '-',
    /// scanner state is put back and null is returned.
    /// </summary>
    protected Token ScanDashComment()
    {
        Token token = new Token
        {
            kind = 307,
        };

        // Position is captured before any NextCh, so it points at the opening char. The column is
        // 1-based, e.g. pos 14 with lineStart 10 gives col 5.
        token.pos.pos = this.pos;
        token.pos.col = this.pos - this.lineStart + 1;
        token.pos.line = this.line;
        token.comment = true;

        // Openning nesting depth is 1
        int depth = 1;

        // Store the initial line of the comment
        var initialLine = this.line;

        var val = new System.Text.StringBuilder();

        // Store the current value (the first "-")
        val.Append(this.valCh);

        // Store the old lineStart if reset
        int oldLineStart = this.lineStart;

        // Store the pos
        int oldPos = this.pos;

        // Store the position of the buffer
        int bufferPos = this.fBuffer.Pos;

        // Store the char
        int oldCh = this.ch;

        // Store the char value (we don't want to permanently change
        // the char value)
        char oldValCh = this.valCh;

        // Skip the first character "-"
        this.NextCh();

        // A lone '-' is not a comment. Only a second '-' commits to scanning one.
        if (this.ch == '-')
        {
            val.Append(this.valCh);
            this.NextCh();

            while (true)
            {
                if (this.ch == '\r' || this.ch == '\n')
                {
                    // Depth starts at 1, so the first '\r' or '\n' always closes the comment.
                    depth--;
                    if (depth == 0)
                    {
                        // Store the eol difference to adjust the whole line number
                        // distribution
                        this.oldEols = this.line - initialLine;

                        // Store the last valCh 
                        val.Append(this.valCh);
                        this.NextCh();
                        token.val = val.ToString();
                        return token;
                    }

                    // Store the value char
                    val.Append(this.valCh);

                    this.NextCh();
                    continue;
                }

                if (this.ch == -1)
                {
                    this.oldEols = this.line - initialLine;
                    token.val = val.ToString();
                    return token;
                }

                // Store the value char
                val.Append(this.valCh);
                this.NextCh();
            }
        }

        // No comment here: restore every value changed so far
        if (this.ch == '\n')
        {
            // Go back a line
            this.line--;
            // When the lookahead char is '\n', line goes back by one and lineStart takes its saved
            // value.
            this.lineStart = oldLineStart;
        }

        // Restore initial values
        this.pos = oldPos;
        // The buffer position is restored along with pos, so the next read starts again from the
        // saved char.
        this.fBuffer.Pos = bufferPos;
        this.ch = oldCh;
        this.valCh = oldValCh;

        return null;
    }

    protected Token ScanBlockComment()
    {
        Token token = new Token
                          {
                              kind = 308,
                          };
        token.pos.pos = this.pos;
        token.pos.col = this.pos - this.lineStart + 1;
        token.pos.line = this.line;
        token.comment = true;

        // Openning nesting depth is 1
        int depth = 1;

        // Store the initial line of the comment for the computation of
        // a comment spanning through more than one line
        var initialLine = this.line;

        var val = new System.Text.StringBuilder();

        // Store the current value (the "/")
        val.Append(this.valCh);

        // Store the old lineStart if reset
        int oldLineStart = this.lineStart;

        // Store the pos
        int oldPos = this.pos;

        // Store the position of the buffer
        int bufferPos = this.fBuffer.Pos;

        // Store the char
        int oldCh = this.ch;

        // Store the char value (we don't want to permanently change
        // the char value)
        char oldValCh = this.valCh;

        // Skip the first character "/"
        this.NextCh();

        if (this.ch == '*')
        {
            val.Append(this.valCh);
            this.NextCh();

            while (true)
            {
                if (this.ch == '*')
                {
                    // Store the value char
                    val.Append(this.valCh);
                    this.NextCh();

                    if (this.ch == '/')
                    {
                        depth--;
                        if (depth == 0)
                        {
                            // Store the eol difference to adjust the whole line number
                            // distribution
                            this.oldEols = this.line - initialLine;

                            // Store the last valCh 
                            val.Append(this.valCh);
                            this.NextCh();
                            token.val = val.ToString();
                            return token;
                        }

                        // Store the value char
                        val.Append(this.valCh);

                        this.NextCh();
                    }

                    continue;
                }

                if (this.ch == -1)
                {
                    return null;
                }

                // Store the value char
                val.Append(this.valCh);
                this.NextCh();
            }
        }

        // No comment here: restore every value changed so far
        if (this.ch == '\n')
        {
            // Go back a line
            this.line--;
            this.lineStart = oldLineStart;
        }

        // Restore initial values
        this.pos = oldPos;
        this.fBuffer.Pos = bufferPos;
        this.ch = oldCh;
        this.valCh = oldValCh;

        return null;
    }
}
}
