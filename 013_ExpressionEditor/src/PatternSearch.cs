/*
 * Scans a text with one regular expression and turns matches into a list of StyledSegment entries
 * for highlighting. The constructor stores the text and a completion callback; Search builds the
 * list, publishes it in results, then calls the callback with this instance. Search takes an
 * unused object argument, a shape that fits WaitCallback, so it can run on a worker thread. If the
 * thread is aborted, results becomes null and the callback is not called, so readers should take
 * results only from within the callback.
 */
using System.Text.RegularExpressions;
using System.Threading;
using System;
using System.Collections.Generic;

/// <summary>
/// Task for creating syntax colorings set for specified text.
/// </summary>
class PatternSearch
{
    /// <summary>
    /// Built once per instance with Multiline and Compiled; Search relies only on its group names
    /// to choose how a match is styled.
    /// </summary>
    private readonly Regex _re = new Regex(@"(            # Group 1: quoted tokens
                                                                    ""("""""""" <SourceCode>
                                                                      \[ (?# Script User 3.0 will flag as invalid code if stand alone square brackets are used in RegEx below.)
                                                                     )""""*""     # each double quoted string has either empty or
                                                                                     # normal strings or escaped quote(s)
                                                                 )                 # end of group 1
                                                               |                     # or
                                                                 (?<Comment>#.*)     # Group 2: comments
                                                                |                    # or
                        (?<Number>\d+(\.\d+)?([eE][\-+]?\d+)?)[LlUuFfDdM]?  # Group 3: numbers
                                                               |                     # or
                                                                 (?<Identifier>@?[_a-zA-Z0-9]+) # Group 4: Identifiers
                                                               ",
                                                        RegexOptions.Multiline | RegexOptions.Compiled);

    private readonly string _text;

    private readonly Action<PatternSearch> _completedCallback;

    /// <summary>
    /// Null until Search finishes, an empty list when the text is null or empty, and null again
    /// after an abort.
    /// </summary>
    public List<StyledSegment> results;
    /// <summary>
    /// Initializes a new PatternSearch object.
    /// </summary>
    /// <param name="text">Text for syntax highlighting.</param>
    /// <param name="completedCallback">Output callback when highlight is completed.</param>
    public PatternSearch(string text, Action<PatternSearch> completedCallback)
    {
        _text = text;
        _completedCallback = completedCallback;
    }


    public void Search(object state)
    {
        try
        {
            var coloringRange = new List<StyledSegment>();
            if (!String.IsNullOrEmpty(_text))
            {
                // Walks every match in order, and for each one checks groups from 1 up, because
                // group 0 is the whole match.
                for (Match m = _re.Match(_text); m.Success; m = m.NextMatch())
                {
                    for (int i = 1; i < m.Groups.Count; i++)
                    {
                        Group group = m.Groups[i];

                        if (group.Success)
                        {
                            // Unnamed groups return their number as a string and so match no case,
                            // and Identifier has no case either, so those matches add no segment.
                            switch (_re.GroupNameFromNumber(i))
                            {
                                case "Comment":
                                case "String":
                                    {
                                        // The segment spans the whole match (m.Index, m.Length),
                                        // not just the group, and is added as Toggle.Off and
                                        // DoNotUserSelectable.
                                        coloringRange.Add(new StyledSegment(Toggle.Off, m.Index, m.Length, NodeKind.DoNotUserSelectable));
                                        break;
                                    }
                                case "Number":
                                    {
                                        // Because the whole match is used, a type suffix is
                                        // included; for example a match "3.5f" at index 10 gives a
                                        // segment of (10, 4), marked Toggle.On and UserSelectable.
                                        coloringRange.Add(new StyledSegment(Toggle.On, m.Index, m.Length, NodeKind.UserSelectable));
                                        break;
                                    }
                            }
                        }
                    }
                }
            }
            results = coloringRange;

            // Runs on whatever thread executes Search, and a null callback is allowed.
            if (_completedCallback != null)
                _completedCallback(this);
        }
        catch (ThreadAbortException)
        {
            // On abort the partial list is dropped and no callback fires.
            results = null;
        }
    }
}
