// this class represents the state of a parser: an input string and current parsing position
class TextScanner {
    string text;
    int length;
    int position;
    /// <summary>
    /// Setting goes through SetPosition, which clamps the value into the range 0 to length.
    /// </summary>
    internal int Position {
        get {
            return position;
        }
        set {
            SetPosition (value);
        }
    }
    internal string Text {
        get {
            return text;
        }
    }
    internal void SetText (string value) {
        // Keeps a copy of the input and caches its length; the position restarts at 0.
        text = string.Copy (value);
        length = value.Length;
        Position = 0;
    }
    /// <summary>
    /// Returns the character at the position as an int and moves past it. At the end it returns
    /// SqlHelpers.EndOfText without moving.
    /// </summary>
    internal int ReadChar () {
        if (Position < length)
            return text[Position++];
        return SqlHelpers.EndOfText;
    }
    internal int PeekChar () {
        if (Position < length)
            return text[Position];
        return SqlHelpers.EndOfText;
    }
    /// <summary>
    /// end is exclusive: Slice(2, 5) returns the three characters at 2, 3 and 4.
    /// </summary>
    internal string Slice (int start, int end) {
        return text.Substring (start, end - start);
    }
    internal void SetPosition (int value) {
        if (value == Position)
            return;
        // Negative values become 0, and values at or past the end become length; for example, with
        // length 4, a value of 7 gives 4.
        if (value < 0) {
            position = 0;
            return;
        }
        if (value >= length)
            position = length;
        else
            position = value;
    }
}
