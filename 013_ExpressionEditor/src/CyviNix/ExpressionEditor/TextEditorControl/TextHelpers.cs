/*
 * Classifies characters for word handling and wraps text at a fixed width. GetCharType treats
 * letters, digits and underscore as Ident, other whitespace as Spaces, and everything else as
 * Symbols. WordWrap first replaces each Strings.__DblCRLF with Strings.__CRLF. It then splits on
 * single spaces and packs the words greedily into lines, joined by Strings.__CRLF.
 */
using System;
using System.Collections.Generic;

namespace CyviNix.ExpressionEditor.TextEditorControl
{
    internal enum CharType
    {
        Ident,
        Spaces,
        Symbols
    }

    internal static class TextHelpers
    {
        public static CharType GetCharType(char ch)
        {
            if (IsIdentChar(ch))
                return CharType.Ident;
            else
                if (Char.IsWhiteSpace(ch))
                    return CharType.Spaces;
                else
                    return CharType.Symbols;
        }

        private static bool IsIdentChar(char ch)
        {
            return Char.IsLetterOrDigit(ch) || ch == '_';
        }

        public static string WordWrap(string text, int lineWidth)
        {      
            if (text.Length == 0)
                return string.Empty;

            text = text.Replace(Strings.__DblCRLF, Strings.__CRLF);
            string[] source = text.Split(' ');

            List<string> formattedLines = new List<string>();
            string temp = "";

            foreach (string s in source)
            {
                // The current line is flushed when adding the next word would push temp plus that
                // word past lineWidth. With lineWidth 4, "aa bb cc" puts "cc" on a second line.
                if (temp.Length > lineWidth || temp.Length + s.Length > lineWidth) 
                {               
                    formattedLines.Add(temp);
                    temp = "";
                }

                if (temp.Length > 0)
                    temp += Strings.__Space + s;
                else
                    temp += s;
            }
            if (temp.Length > 0)
                formattedLines.Add(temp);

            return String.Join(Strings.__CRLF, formattedLines.ToArray());
        }

    }
}
