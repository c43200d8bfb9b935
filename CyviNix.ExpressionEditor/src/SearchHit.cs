/// <summary>
/// Holds one search result as it was created: the owning Editor2, the start and end positions and
/// the text. Start and end default to -1, but the only constructor always sets them, and no member
/// changes the values afterward.
/// </summary>
internal class SearchHit
{
    private Editor2 owner;
    private int start = -1;
    private int end = -1;
    private string text;

    public Editor2 Owner
    {
        get
        {
            return this.owner;
        }
    }

    public int Start
    {
        get
        {
            return this.start;
        }
    }

    public string Text
    {
        get
        {
            return this.text;
        }
    }

    public int End
    {
        get
        {
            return this.end;
        }
    }

    public SearchHit(Editor2 owner, int start, int end, string text)
    {
        this.owner = owner;
        this.start = start;
        this.end = end;
        this.text = text;
    }
}
