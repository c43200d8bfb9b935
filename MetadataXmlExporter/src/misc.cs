/*
 * Provides shared helpers for a Windows Forms tool: a localizer that loads per-culture XML string
 * tables from embedded resources, files, streams or text and applies them to form and control
 * captions or to single lookups; three comparers that order report items by chained keys; an
 * exception type that formats load-error details; a change-notification base with nested
 * suspension; and a base processor that turns a read loop into clause lists. The localizer fills a
 * culture-keyed dictionary on first use of each culture, and every language change rebuilds the
 * provider and source display-name arrays in SqlHelpers. Processor subclasses supply ReadNext and
 * FillClauses, which Process calls in a fixed order between its before and after hooks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

// Item as Pair Key-Value
internal struct LabeledValue
{
    /// <summary>
    /// Text shown wherever the item is displayed, because ToString returns it; Value carries the
    /// payload that stays attached to the label.
    /// </summary>
    internal string Label;

    internal object Value;

    internal LabeledValue (string label, object value)
    {
        Label = label;
        Value = value;
    }
        
    /// <summary>
    /// Returning Label lets list and combo boxes show the label while the selected item still gives
    /// access to Value.
    /// </summary>
    public override string ToString ()
    {
        return Label;
    }
}

/// <summary>
/// Holds the four edges of a Rectangle as plain fields; Right and Bottom follow System.Drawing, so
/// they equal X plus Width and Y plus Height.
/// </summary>
internal struct RectangleEdges
{
    internal int Left;

    internal int Top;

    internal int Right;

    internal int Bottom;

    /// <summary>
    /// A rectangle at (10, 20) with size 30 by 40 gives Left 10, Top 20, Right 40 and Bottom 60.
    /// </summary>
    internal RectangleEdges (Rectangle rectangle)
    {
        Left = rectangle.Left;
        Top = rectangle.Top;
        Right = rectangle.Right;
        Bottom = rectangle.Bottom;
    }
}

internal class Localizer
{
    // Member variables
    private string currentLanguage;

    /// <summary>
    /// Starts with the thirteen constructor entries and grows when LoadDocumentFromXml accepts a
    /// document for a culture not yet listed.
    /// </summary>
    internal readonly List<string> SupportedLanguages = new List<string>();

    /// <summary>
    /// A key with a null value marks a culture as known but not yet loaded; GetDocument loads it on
    /// demand, and a key that is absent makes GetDocument return null.
    /// </summary>
    private readonly Dictionary<string, XmlDocument> documents;


    // Properties
    internal string Language
    {
        get { return currentLanguage; }
        // Assignment goes through SetLanguage, which leaves the language unchanged for
        // unregistered codes and rebuilds the provider and source names either way.
        set { SetLanguage(value); }
    }


    // Constructors
    internal Localizer ()
    {
        // List of cultures used for resources
        SupportedLanguages.Add(StringDecoder.Decode("", 62961));
        SupportedLanguages.Add(StringDecoder.Decode("", 61471));
        SupportedLanguages.Add(StringDecoder.Decode("", 63044));
        SupportedLanguages.Add(StringDecoder.Decode("", 59891));
        SupportedLanguages.Add(StringDecoder.Decode("", 62009));
        SupportedLanguages.Add(StringDecoder.Decode("", 62654));
        SupportedLanguages.Add(StringDecoder.Decode("", 58173));
        SupportedLanguages.Add(StringDecoder.Decode("", 63231));
        SupportedLanguages.Add(StringDecoder.Decode("", 60769));
        SupportedLanguages.Add(StringDecoder.Decode("", 61916));
        SupportedLanguages.Add(StringDecoder.Decode("", 57620));
        SupportedLanguages.Add(StringDecoder.Decode("", 60120));
        SupportedLanguages.Add(StringDecoder.Decode("", 62996));


        // Dictionary for XML docs
        documents = new Dictionary<string, XmlDocument>();

        // The same thirteen keys are registered with null documents, so each culture is known at
        // once while its XML is read only on first use.
        documents.Add(StringDecoder.Decode("", 62961), null);
        documents.Add(StringDecoder.Decode("", 61471), null);
        documents.Add(StringDecoder.Decode("", 63044), null);
        documents.Add(StringDecoder.Decode("", 59891), null);
        documents.Add(StringDecoder.Decode("", 62009), null);
        documents.Add(StringDecoder.Decode("", 62654), null);
        documents.Add(StringDecoder.Decode("", 58173), null);
        documents.Add(StringDecoder.Decode("", 63231), null);
        documents.Add(StringDecoder.Decode("", 60769), null);
        documents.Add(StringDecoder.Decode("", 61916), null);
        documents.Add(StringDecoder.Decode("", 57620), null);
        documents.Add(StringDecoder.Decode("", 60120), null);
        documents.Add(StringDecoder.Decode("", 62996), null);

        // Starts on the first entry, which the apply and translate methods treat as a request to
        // follow the current thread's UI culture.
        currentLanguage = StringDecoder.Decode("", 62961);
    }


    // Member functions
    private string GetSystemLanguage ()
    {
        // Shortens the UI culture name at its first hyphen until a registered key matches, so
        // "de-AT" becomes "de"; a name with no hyphen left yields the second constructor entry as
        // fallback. Cutting at the first hyphen takes a three-part name such as "zh-Hans-CN"
        // straight to "zh".
        string currentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;

        while (!documents.ContainsKey(currentCulture))
        {
            if (currentCulture.IndexOf('-') != -1)
            {
                currentCulture = currentCulture.Substring(0, currentCulture.IndexOf('-'));
            }
            else
            {
                return StringDecoder.Decode("", 61471);
            }

            if (documents.ContainsKey(currentCulture))
            {
                break;
            }
        }

        return currentCulture;
    }

    private XmlDocument GetDocument (string culture)
    {
        XmlDocument result = null;

        // Unregistered cultures get null without any load attempt.
        if (!documents.ContainsKey(culture))
        {
            return result;
        }

        result = documents[culture];

        if (result == null)
        {
            // A failed load leaves the entry null, so the next call for this culture tries the
            // resource again.
            LoadDocumentFromResource(culture);
            // LoadDocumentFromXml stores the document under the culture named in its root
            // attribute, so this reread finds it only when that attribute equals the requested
            // key.
            result = documents[culture];
        }

        return result;
    }

    /// <summary>
    /// Resolves the language, then takes the first dialog entry whose key attribute equals the
    /// form's Name or AccessibleName, sets the form caption from its caption attribute, and applies
    /// each child's text to the control with that name anywhere in the form's control tree.
    /// </summary>
    internal void ApplyToForm (Form form)
    {
        string langCode = currentLanguage;

        // The first constructor entry means the system UI culture decides the document.
        if (langCode == StringDecoder.Decode("", 62961))
        {
            langCode = GetSystemLanguage();
        }


        XmlDocument resDoc = GetDocument(langCode);

        if (resDoc != null)
        {
            if (resDoc.DocumentElement != null)
            {
                foreach (XmlNode dialogNode in resDoc.DocumentElement.ChildNodes)
                {
                    // Only children with the dialog tag are considered, so string entries read by
                    // TranslateWithLanguage share the same root without interfering.
                    if (dialogNode.Name == StringDecoder.Decode("", 59455))
                    {
                        if (dialogNode.Attributes[StringDecoder.Decode("", 62746)] != null)
                        {
                            if (dialogNode.Attributes[StringDecoder.Decode("", 62746)].Value == form.Name || dialogNode.Attributes[StringDecoder.Decode("", 62746)].Value == form.AccessibleName)
                            {
                                // Localize form 
                                if (dialogNode.Attributes[StringDecoder.Decode("", 60289)] != null)
                                {
                                    form.Text = dialogNode.Attributes[StringDecoder.Decode("", 60289)].Value;
                                }

                                // Localize elements
                                foreach (XmlNode xmlNode in dialogNode.ChildNodes)
                                {
                                    // Each child of a matched dialog entry must carry the key
                                    // attribute, since its Value is read without a null check.
                                    string controlName = xmlNode.Attributes[StringDecoder.Decode("", 62746)].Value;

                                    string controlText = xmlNode.InnerText;

                                    if ((controlName != null) && (controlText != null))
                                    {
                                        LocalizeControls(form.Controls, controlName, controlText);
                                    }
                                }

                                // Returning after the first match means later dialog entries with
                                // the same key are never applied.
                                return;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Works like ApplyToForm but leaves the user control's own Text untouched and searches only
    /// its Controls tree.
    /// </summary>
    internal void ApplyToUserControl (UserControl userControl)
    {
        string langCode = currentLanguage;

        if (langCode == StringDecoder.Decode("", 62961))
        {
            langCode = GetSystemLanguage();
        }


        XmlDocument resDoc = GetDocument(langCode);

        if (resDoc != null)
        {
            if (resDoc.DocumentElement != null)
            {
                foreach (XmlNode dialogNode in resDoc.DocumentElement.ChildNodes)
                {
                    if (dialogNode.Name == StringDecoder.Decode("", 59455))
                    {
                        if (dialogNode.Attributes[StringDecoder.Decode("", 62746)] != null)
                        {
                            if (dialogNode.Attributes[StringDecoder.Decode("", 62746)].Value == userControl.Name || dialogNode.Attributes[StringDecoder.Decode("", 62746)].Value == userControl.AccessibleName)
                            {
                                // Localize elements
                                foreach (XmlNode xmlNode in dialogNode.ChildNodes)
                                {
                                    string controlName = xmlNode.Attributes[StringDecoder.Decode("", 62746)].Value;

                                    string controlText = xmlNode.InnerText;

                                    if ((controlName != null) && (controlText != null))
                                    {
                                        LocalizeControls(userControl.Controls, controlName, controlText);
                                    }
                                }

                                return;
                            }
                        }
                    }
                }
            }
        }
    }

    // Recursive call to localize all controls contained by current form
    private void LocalizeControls (Control.ControlCollection controlCollection, string lname, string ltext)
    {
        // Searches depth first; the return after a match only leaves the current level, so the
        // caller's loop goes on with the remaining siblings, and same-named controls in different
        // containers can each receive the text.
        foreach (Control c in controlCollection)
        {
            if (c.Name == lname)
            {
                // Trimming drops the indentation and line breaks that the XML layout leaves around
                // the inner text.
                c.Text = ltext.Trim();
                return;
            }

            if (c.Controls.Count > 0)
            {
                LocalizeControls(c.Controls, lname, ltext);
            }
        }
    }

    /// <summary>
    /// Uses the current language, including the system-culture entry, which TranslateWithLanguage
    /// resolves.
    /// </summary>
    internal string Translate (string key, string defaultText)
    {
        return TranslateWithLanguage (key, currentLanguage, defaultText);
    }

    internal string TranslateWithLanguage (string key, string languageCode, string defaultText)
    {
        // Starting from defaultText means a missing document or key returns the caller's text
        // unchanged, e.g. Translate("k", "Fallback") yields "Fallback" when no entry has key "k".
        string text = defaultText;
        string language = languageCode;

        if (language == StringDecoder.Decode("", 62961))
        {
            language = GetSystemLanguage();
        }

        XmlDocument xmlDocument = GetDocument(language);

        if (xmlDocument != null && xmlDocument.DocumentElement != null)
        {
            foreach (XmlNode xmlNode in xmlDocument.DocumentElement.ChildNodes)
            {
                // Only entries with the string tag and a key attribute equal to key match; the
                // first one wins and its trimmed inner text is returned.
                if (xmlNode.Name == StringDecoder.Decode("", 61527)
                    && xmlNode.Attributes[StringDecoder.Decode("", 62746)] != null
                    && xmlNode.Attributes[StringDecoder.Decode("", 62746)].Value == key)
                {
                    text = xmlNode.InnerText.Trim();
                    break;
                }
            }
        }

        return text;
    }


    /// <summary>
    /// Null or empty resets to the first entry, the first two entries are accepted directly, and
    /// any other code must be a dictionary key; an unknown code keeps the previous language.
    /// </summary>
    private void SetLanguage (string language)
    {
        if (string.IsNullOrEmpty (language))
        {
            currentLanguage = StringDecoder.Decode("", 62961);
        }

        else if (language == StringDecoder.Decode("", 62961))
        {
            currentLanguage = language;
        }

        else if (language == StringDecoder.Decode("", 61471))
        {
            currentLanguage = language;
        }

        else if (documents.ContainsKey (language))
        {
            currentLanguage = language;
        }

        // Slot 0 of each array is kept empty, and slots 1 and 2 are retranslated through
        // SqlHelpers.Localization, so they follow whichever Localizer that property holds.
        SqlHelpers.ProviderNames[0] = "";
        SqlHelpers.ProviderNames[1] = SqlHelpers.Localization.Translate(StringDecoder.Decode("", 61041), SqlHelpers.FoxProProviderLabel);
        SqlHelpers.ProviderNames[2] = SqlHelpers.Localization.Translate(StringDecoder.Decode("", 61056), SqlHelpers.VfpOleDbProvider);

        SqlHelpers.SourceNames[0] = "";
        SqlHelpers.SourceNames[1] = SqlHelpers.Localization.Translate(StringDecoder.Decode("", 61574), SqlHelpers.XPathSourceLabel);
        SqlHelpers.SourceNames[2] = SqlHelpers.Localization.Translate(StringDecoder.Decode("", 60748), SqlHelpers.XPath10);
    }


    // Load Resource
    private bool LoadDocumentFromResource (string language)
    {
        // The manifest resource name is prefix plus culture plus suffix; manifest lookups are
        // case-sensitive, so the embedded name must match exactly.
        string docName = StringDecoder.Decode("", 61315) + language + StringDecoder.Decode("", 61591);

        Stream resStream = null;

        try
        {
            // Any exception from the lookup is swallowed, and a resource that is not found comes
            // back as null, so both cases end in a false return.
            resStream = GetType().Assembly.GetManifestResourceStream (docName);
        }
        catch
        {
        }

        if (resStream != null)
        {
            return LoadDocumentFromStream (resStream);
        }

        return false;
    }


    // Load Resource
    internal bool LoadDocumentFromFile (string path)
    {
        // An open failure is shown in a message box and returns false; an opened file goes through
        // the same parsing as resources, so a file can add a language or replace one.
        Stream resStream = null;

        try
        {
            resStream = System.IO.File.Open (path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
        }
        catch (Exception err)
        {
            MessageBox.Show (err.Message);
            return false;
        }

        return LoadDocumentFromStream (resStream);
    }

    internal bool LoadDocumentFromStream (Stream resStream)
    {
        if (resStream == null)
        {
            return false;
        }

        // The buffer is sized from Length, so the stream must support seeking and stay under the
        // int range.
        byte[] tempBuff = new byte[(int)resStream.Length];
        int offset = 0;

        resStream.Read(tempBuff, 0, tempBuff.Length);

        // The UTF-8 byte order mark EF BB BF is skipped so that the decoded string begins with the
        // XML itself.
        if (tempBuff.Length >= 3 && tempBuff[0] == 0xEF && tempBuff[1] == 0xBB && tempBuff[2] == 0xBF)
        {
            offset = 3;
        }

        // The content is decoded as UTF-8 whatever encoding its XML declaration names.
        string resString = Encoding.UTF8.GetString (tempBuff, offset, tempBuff.Length - offset);

        return LoadDocumentFromXml (resString);
    }

    internal bool LoadDocumentFromXml (string resString)
    {
        try
        {
            XmlDocument resDoc = new XmlDocument();
            // A null resolver stops the loader from fetching external DTDs or entities.
            resDoc.XmlResolver = null;

            resDoc.LoadXml (resString);

            // The root must carry the key attribute naming its culture; without it the document is
            // rejected and nothing is stored.
            if (resDoc.DocumentElement.Attributes[StringDecoder.Decode("", 62746)] == null)
            {
                return false;
            }

            string cultureName = resDoc.DocumentElement.Attributes[StringDecoder.Decode("", 62746)].Value;

            // Indexer assignment replaces any earlier document for that culture, so a file loaded
            // later overrides the embedded resource.
            documents[cultureName] = resDoc;

            // The check keeps SupportedLanguages free of duplicate entries when a culture is
            // reloaded.
            if (SupportedLanguages.Contains(cultureName))
            {
                return true;
            }

            SupportedLanguages.Add (cultureName);
            return true;
        }

        catch (XmlException ex)
        {
            // Only XML parse errors are reported here; other exceptions reach the caller.
            MessageBox.Show (ex.Message);
        }

        return false;
    }
}

// Sorting items by link, target, alias and name
internal class DbLinkOrderComparer : IComparer<ReportItem>
{
    /// <summary>
    /// Compares DBLink chains, then Target chains, then Alias, and returns the first nonzero
    /// result; ties fall to a display name compared case-insensitively. The display name is Comment
    /// when object1's context has its sort slot enabled and the comment is non-empty, otherwise
    /// Name.Text; only object1's context decides this for both items.
    /// </summary>
    int IComparer<ReportItem>.Compare (ReportItem object1, ReportItem object2)
    {
        int result = SqlHelpers.CompareChains (object1.DBLink, object2.DBLink);
        string tableName1 = null;
        string tableName2 = null;

        if (result != 0)
        {
            return result;
        }

        result = SqlHelpers.CompareChains (object1.Target, object2.Target);

        if (result != 0)
        {
            return result;
        }

        result = SqlHelpers.CompareNames (object1.Alias, object2.Alias);

        if (result != 0)
        {
            return result;
        }

        if (object1.Context.SortSlot.Enabled)
        {
            tableName1 = object1.Comment;
            tableName2 = object2.Comment;
        }

        if (string.IsNullOrEmpty (tableName1))
        {
            tableName1 = object1.Name.Text;
        }

        if (string.IsNullOrEmpty (tableName2))
        {
            tableName2 = object2.Name.Text;
        }

        result = string.Compare (tableName1, tableName2, true);

        return result;
    }
}

// Sorting items by link, target, alias, type and name
internal class DbLinkOrderExtendedComparer : IComparer<ReportItem>
{
    /// <summary>
    /// Same chain as DbLinkOrderComparer, with CompareByType inserted between the alias and the
    /// display-name steps.
    /// </summary>
    int IComparer<ReportItem>.Compare (ReportItem object1, ReportItem object2)
    {
        int result = SqlHelpers.CompareChains (object1.DBLink, object2.DBLink);
        string tableName1 = null;
        string tableName2 = null;

        if (result != 0)
        {
            return result;
        }

        result = SqlHelpers.CompareChains (object1.Target, object2.Target);

        if (result != 0)
        {
            return result;
        }

        result = SqlHelpers.CompareNames (object1.Alias, object2.Alias);

        if (result != 0)
        {
            return result;
        }

        result = SqlHelpers.CompareByType (object1, object2);

        if (result != 0)
        {
            return result;
        }

        if (object1.Context.SortSlot.Enabled)
        {
            tableName1 = object1.Comment;
            tableName2 = object2.Comment;
        }

        if (string.IsNullOrEmpty (tableName1))
        {
            tableName1 = object1.Name.Text;
        }

        if (string.IsNullOrEmpty (tableName2))
        {
            tableName2 = object2.Name.Text;
        }

        result = string.Compare (tableName1, tableName2, true);

        return result;
    }
}

// Sorting items by type, then link, target, alias and name
internal class DbExtraOrderComparer : IComparer<ReportItem>
{
    /// <summary>
    /// Puts CompareByType first, so items group by type before link, target, alias and display name
    /// decide.
    /// </summary>
    int IComparer<ReportItem>.Compare (ReportItem object1, ReportItem object2)
    {
        int result = SqlHelpers.CompareByType (object1, object2);
        string tableName1 = null;
        string tableName2 = null;

        if (result != 0)
        {
            return result;
        }

        result = SqlHelpers.CompareChains (object1.DBLink, object2.DBLink);

        if (result != 0)
        {
            return result;
        }

        result = SqlHelpers.CompareChains (object1.Target, object2.Target);

        if (result != 0)
        {
            return result;
        }

        result = SqlHelpers.CompareNames (object1.Alias, object2.Alias);

        if (result != 0)
        {
            return result;
        }

        if (object1.Context.SortSlot.Enabled)
        {
            tableName1 = object1.Comment;
            tableName2 = object2.Comment;
        }

        if (string.IsNullOrEmpty (tableName1))
        {
            tableName1 = object1.Name.Text;
        }

        if (string.IsNullOrEmpty (tableName2))
        {
            tableName2 = object2.Name.Text;
        }

        result = string.Compare (tableName1, tableName2, true);

        return result;
    }
}

internal class ResourceLoadException : Exception
{
    /// <summary>
    /// Copied from the cell's Item when a cell is given.
    /// </summary>
    internal Triple Location;

    internal string SourceName;

    /// <summary>
    /// The message gets a separator and a translated location template appended, then string.Format
    /// fills it with the cell's Alias, Item.Third and Item.Second in that order, or "", -1 and -1
    /// without a cell; literal braces in message must be doubled or Format throws.
    /// </summary>
    internal ResourceLoadException (string message, Cell loadException) : base (
        string.Format(message + StringDecoder.Decode("", 57712) + SqlHelpers.Localization.Translate(StringDecoder.Decode("", 62946), SqlHelpers.DefaultLoadErrorLocationText),
        loadException != null ? loadException.Alias : "",
        loadException != null ? loadException.Item.Third : -1,
        loadException != null ? loadException.Item.Second : -1))
    {
        if (loadException != null)
        {
            Location = loadException.Item;
            SourceName = loadException.Alias;
        }
        else
        {
            // Without a cell the source is empty and Location's First and Second are set to -1.
            SourceName = "";
            Location.First = -1;
            Location.Second = -1;
        }
    }


    /// <summary>
    /// Appends a translated details template and formats it with realMessage as its only argument;
    /// a null realMessage leaves SourceName and Location at their defaults.
    /// </summary>
    internal ResourceLoadException (string message, string realMessage) : base (
       string.Format (message + StringDecoder.Decode("", 57712) + SqlHelpers.Localization.Translate(StringDecoder.Decode("", 57618), SqlHelpers.DefaultLoadErrorDetailsText), realMessage))
    {
        if (realMessage != null)
        {
            SourceName = realMessage;
            Location.First = -1;
            Location.Second = -1;
        }
    }
}


// Base object
internal class ChangeNotifier : IDisposable
{
    // Member variables
    private ChangeNotifier parent;

    /// <summary>
    /// Nesting depth of open suspensions; above zero, change signals are only recorded.
    /// </summary>
    private int suspendCount;

    /// <summary>
    /// Set by every change signal and cleared after the outermost Resume raises Changed.
    /// </summary>
    private bool changePending;

    private EventHandler changedHandler;


    // Events
    internal event EventHandler Changed
    {
        // Combines with a snapshot and publishes through CompareExchange, retrying when another
        // thread replaced the delegate in between, so no handler is lost without a lock.
        add
        {
            EventHandler initialValue = changedHandler;
            EventHandler comparand;

            do
            {
                comparand = initialValue;
                EventHandler newValue = (EventHandler)Delegate.Combine (comparand, value);
                initialValue = Interlocked.CompareExchange (ref changedHandler, newValue, comparand);
            }
            while (initialValue != comparand);
        }

        remove
        {
            EventHandler initialValue = changedHandler;
            EventHandler comparand;

            do
            {
                comparand = initialValue;
                EventHandler newValue = (EventHandler)Delegate.Remove (comparand, value);
                initialValue = Interlocked.CompareExchange (ref changedHandler, newValue, comparand);
            }
            while (initialValue != comparand);
        }
    }


    // Properties
    [System.ComponentModel.Browsable (false)]
    internal ChangeNotifier Parent
    {
        get { return parent; }
    }

    [System.ComponentModel.Browsable (false)]
    internal bool IsSuspended
    {
        get { return HasSuspensions(); }
    }


    // Constructors
    internal ChangeNotifier (ChangeNotifier owner)
    {
        parent = owner;
    }

    // Methods

    // Cleanup
    public virtual void Dispose ()
    {
    }


    internal virtual void OnSourceChanged (object obj)
    {
    }


    /// <summary>
    /// Signals the parent through Suspend before invoking local handlers, so each change travels up
    /// the ownership chain; the parent raises at once or records a pending change if it is inside
    /// an update.
    /// </summary>
    protected virtual void RaiseChanged ()
    {
        ChangeNotifier owner = parent;

        if (owner != null)
        {
            parent.Suspend();
        }

        if (changedHandler != null)
        {
            changedHandler (this, EventArgs.Empty);
        }
    }


    /// <summary>
    /// Outside an update this raises at once: the count goes 0 to 1, Resume sees 1 with a pending
    /// change, raises Changed and drops back to 0. Inside an update it only marks the change
    /// pending.
    /// </summary>
    protected void Suspend ()
    {
        if (IsSuspended)
        {
            changePending = true;
            return;
        }

        AddSuspension();

        changePending = true;

        Resume();
    }


    private bool HasSuspensions ()
    {
        return suspendCount > 0;
    }


    internal void AddSuspension ()
    {
        suspendCount++;
    }


    /// <summary>
    /// Raises only when the count is exactly 1 before the decrement. BeginUpdate twice,
    /// SignalChange, then EndUpdate takes the count from 2 to 1 with no event, and the second
    /// EndUpdate raises once and ends at 0.
    /// </summary>
    internal void Resume ()
    {
        int eventLocksCount = suspendCount;

        if (eventLocksCount == 1)
        {
            if (changePending)
            {
                RaiseChanged();

                changePending = false;
            }
        }
        
        suspendCount--;
    }


    /// <summary>
    /// Every BeginUpdate needs a matching EndUpdate, or later changes stay deferred.
    /// </summary>
    internal void BeginUpdate ()
    {
        AddSuspension();
    }


    internal void EndUpdate ()
    {
        Resume();
    }


    /// <summary>
    /// Many calls inside one BeginUpdate and EndUpdate pair collapse into a single Changed event.
    /// </summary>
    internal void SignalChange ()
    {
        Suspend();
    }


    internal void AddChangedHandler (EventHandler method)
    {
        Changed += method;
    }


    internal void RemoveChangedHandler (EventHandler method)
    {
        Changed -= method;
    }
}

// Base class for database objects accessors
internal class ItemProcessor
{
    // Member variables
    private DataSession context;

    /// <summary>
    /// Read by Normalize to decide whether names are trimmed.
    /// </summary>
    private bool trimValues;


    // Properties
    internal DataSession Context
    {
        get { return context; }
    }

    internal bool TrimValues
    {
        get { return trimValues; }
        set { trimValues = value; }
    }


    // Constructors
    internal ItemProcessor (DataSession db)
    {
        context = db;
    }


    internal virtual void OnBeforeProcess ()
    {
    }


    protected virtual void OnAfterProcess ()
    {
    }

    /// <summary>
    /// The base version only clears the list, so a processor that does not override it never adds
    /// clauses.
    /// </summary>
    protected virtual void FillClauses (ClauseList2 dlg)
    {
        dlg.ClearItems();
    }

    protected virtual bool ReadNext ()
    {
        return false;
    }


    /// <summary>
    /// Runs OnBeforeProcess, then for each record that ReadNext reports, fills a fresh clause list;
    /// a non-empty list goes to task and an empty one has its items released. The base ReadNext
    /// returns false, so the base class processes nothing.
    /// </summary>
    internal void Process (ClauseCollection2 task)
    {
        OnBeforeProcess();

        while (ReadNext())
        {
            ClauseList2 dlg = new ClauseList2 (Context);

            dlg.ClearItems();

            FillClauses(dlg);

            if (dlg.Count != 0)
            {
                task.AddClause(dlg);
            }
            else
            {
                dlg.ReleaseItems();
            }
        }

        OnAfterProcess();
    }

    // Trims the name when trimming of values is enabled
    protected string Normalize (string name)
    {
        // With trimming on, name must not be null, because Trim is called on it directly.
        if (TrimValues)
        {
            return name.Trim();
        }

        return name;
    }
}
