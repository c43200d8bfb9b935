/*
 * Keeps an ordered list of ClauseList2 items bound to one DataSession and converts that list to
 * and from XML. Clauses are added by lookup, by building new ones from text, or by cloning another
 * collection into this session; removing a clause either hands it back to the caller or releases
 * it. BuildXml writes one element per clause through ClauseList2.BuildElement, and ReadXml
 * rebuilds clauses through ClauseList2.ReadChildren with the same item element name, so ToXml
 * output loads back with LoadXml given the same clause name. Loading and copying release the
 * current clauses first.
 */
using System;
using System.Collections;
using System.Xml;

class ClauseCollection2 : ArrayList, IDisposable
{
    private DataSession session;

    /// <summary>
    /// Hides the ArrayList indexer with a typed one; a stored item that is not a ClauseList2 makes
    /// the getter throw InvalidCastException.
    /// </summary>
    internal new ClauseList2 this[int index]
    {
        get { return GetClause(index); }
        set { SetClause(index, value); }
    }

    internal DataSession Context
    {
        get { return session; }
    }

    internal ClauseCollection2(DataSession session)
    {
        this.session = session;
    }

    public void Dispose()
    {
        DisposeItems();
    }

    private ClauseList2 GetClause(int index)
    {
        return (ClauseList2)base[index];
    }

    private void SetClause(int index, ClauseList2 clause)
    {
        base[index] = clause;
    }

    /// <summary>
    /// The current clauses are released before copying, and each clause from other is cloned for
    /// this collection's session rather than shared.
    /// </summary>
    internal void CopyFrom(ClauseCollection2 other)
    {
        DisposeItems();

        for (int index = 0; index < other.Count; index++)
        {
            AddClause(other[index].CastClause(Context));
        }
    }

    internal void DisposeItems()
    {
        foreach (ClauseList2 clause in this)
        {
            clause.ReleaseItems();
        }

        base.Clear();
    }

    internal int AddClause(ClauseList2 clause)
    {
        return base.Add(clause);
    }

    /// <summary>
    /// Removes without releasing, so the caller takes over the returned clause; a clause not in the
    /// list is returned as it was passed in.
    /// </summary>
    internal ClauseList2 RemoveClause(ClauseList2 clause)
    {
        int index = IndexOf(clause);

        if (index != -1)
        {
            base.RemoveAt(index);
        }

        return clause;
    }

    /// <summary>
    /// Releases the clause's items even when it was not found, and returns its former index or -1.
    /// </summary>
    internal int RemoveAndDispose(ClauseList2 clause)
    {
        int index = IndexOf(clause);

        if (index != -1)
        {
            base.RemoveAt(index);
        }

        clause.ReleaseItems();

        return index;
    }

    internal void InsertClause(int index, ClauseList2 clause)
    {
        base.Insert(index, clause);
    }

    /// <summary>
    /// Returns null on an empty collection instead of throwing.
    /// </summary>
    internal ClauseList2 FirstClause()
    {
        if (Count > 0)
        {
            return (ClauseList2)base[0];
        }

        return null;
    }

    internal ClauseList2 LastClause()
    {
        if (Count > 0)
        {
            return (ClauseList2)base[Count - 1];
        }

        return null;
    }

    /// <summary>
    /// Unlike ArrayList.IndexOf, which the remove methods use, this matches when the session's
    /// CompareItemLists returns 0, so a different instance with equal items is found.
    /// </summary>
    internal int IndexOfClause(ClauseList2 clause)
    {
        for (int index = 0; index < Count; index++)
        {
            if (Context.CompareItemLists(clause, this[index]) == 0)
            {
                return index;
            }
        }

        return -1;
    }

    /// <summary>
    /// The looked-up clause serves only as a search key and is released in finally once the index
    /// is known.
    /// </summary>
    internal int IndexOfName(string name)
    {
        ClauseList2 clause = Context.LookupTableOrQualified(name);

        try
        {
            return IndexOfClause(clause);
        }
        finally
        {
            clause.ReleaseItems();
        }
    }

    internal void SortClauses()
    {
        DxComparer comparer = new DxComparer();

        base.Sort(comparer);
    }

    internal int AddByName(string name)
    {
        TableReference source = Context.LookupSourceOrQualified(name);

        if (source == null)
        {
            // A name that resolves to no source is an error here, not a -1 result.
            throw new ProcessingException(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 58018), SqlHelpers.InvalidNameError));
        }

        return AddClause(source);
    }

    /// <summary>
    /// The clause is added while still empty and the term is put in afterwards, so the returned
    /// index is that of the new clause.
    /// </summary>
    internal int AddNamedClause(string text, bool quoted)
    {
        ClauseList2 clause = new ClauseList2(Context);
        int index = AddClause(clause);

        clause.AppendNamedTerm(text, quoted);

        return index;
    }

    internal int AddClauseByName(string text)
    {
        return AddNamedClause(text, false);
    }

    internal int AddEmptyClause(string text)
    {
        ClauseList2 clause = new ClauseList2(Context);
        int index = AddClause(clause);

        clause.AddIdentifier(text);

        return index;
    }

    internal void MoveClause(int from, int to)
    {
        SqlHelpers.MoveItem(this, from, to);
    }

    internal string ToXml(string rootName, string clauseName)
    {
        XmlDocument document = new XmlDocument();

        document.AppendChild(BuildXml(document, rootName, clauseName));

        return document.OuterXml;
    }

    internal void LoadXml(string clauseName, string xml)
    {
        try
        {
            XmlDocument document = new XmlDocument();
            // A null resolver stops the document from fetching external resources that it
            // references.
            document.XmlResolver = null;

            document.LoadXml(xml);

            if (document.DocumentElement != null)
            {
                ReadXml(document.DocumentElement, clauseName);
            }
        }
        catch (Exception ex)
        {
            // Any parse or read failure, including one raised in ReadXml, surfaces as a
            // ProcessingException whose localized message includes the original message, with the
            // original kept as the inner exception.
            throw new ProcessingException(String.Format(SqlHelpers.Localization.Translate(StringDecoder.Decode("", 61578), SqlHelpers.FormatCulture), ex.Message), ex);
        }
    }

    internal XmlElement BuildXml(XmlDocument document, string rootName, string clauseName)
    {
        XmlElement root = document.CreateElement(rootName);

        for (int index = 0; index < Count; index++)
        {
            root.AppendChild(this[index].BuildElement(document, clauseName, SqlHelpers.ItemElementName));
        }

        return root;
    }

    /// <summary>
    /// Only child elements named clauseName become clauses, and text, comments and other elements
    /// are skipped. For example, a root with two matching children and one other element yields two
    /// clauses.
    /// </summary>
    internal void ReadXml(XmlElement root, string clauseName)
    {
        DisposeItems();

        for (int index = 0; index < root.ChildNodes.Count; index++)
        {
            XmlElement child = root.ChildNodes[index] as XmlElement;

            if (child != null && child.Name == clauseName)
            {
                ClauseList2 clause = new ClauseList2(Context);

                clause.ReadChildren(child, SqlHelpers.ItemElementName);
                AddClause(clause);
            }
        }
    }
}
