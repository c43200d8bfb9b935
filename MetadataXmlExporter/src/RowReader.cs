/*
 * Reads column rows one at a time and merges them into a FieldDefinitionList, creating a field for
 * each new name and updating fields already present. Execute loops while HasNext is true and lets
 * ProcessRow fill a reusable name chain. It then asks paired Has/Get hooks for each attribute and
 * applies a value only when its Has hook is true. The base hooks report nothing, so subclasses
 * supply the data. FilteredRowReader turns raw per-row values into the key, nullability and
 * identity flags by comparing them with configured match or reject values.
 */
using System;

internal class RowReader
{
    private DataSession _source;
    private bool _trimValues;
    internal DataSession Source
    {
        get { return this._source; }
    }
    internal bool TrimValues
    {
        get { return this._trimValues; }
        set { this._trimValues = value; }
    }
    internal RowReader(DataSession source)
    {
        this._source = source;
    }
    internal virtual void OnBegin()
    {
    }
    protected virtual void OnEnd()
    {
    }
    protected virtual void ProcessRow(ClauseList2 row)
    {
        row.ClearItems();
    }
    protected virtual bool HasKey()
    {
        return false;
    }
    protected virtual bool IsActive()
    {
        return false;
    }
    protected virtual bool IsCollapsible()
    {
        return false;
    }
    protected virtual bool ShouldInclude()
    {
        return true;
    }
    protected virtual bool HasIdentity()
    {
        return false;
    }
    protected virtual bool IsDeleted()
    {
        return false;
    }
    protected virtual bool HasExpression()
    {
        return false;
    }
    protected virtual string GetExpression()
    {
        return "";
    }
    protected virtual bool HasDefault()
    {
        return false;
    }
    protected virtual int GetSize()
    {
        return 0;
    }
    protected virtual bool HasOrdinal()
    {
        return false;
    }
    protected virtual int GetOrdinal()
    {
        return 0;
    }
    protected virtual int GetWidth()
    {
        return 0;
    }
    protected virtual bool HasWidth()
    {
        return false;
    }
    protected virtual bool IsReadOnly()
    {
        return false;
    }
    protected virtual string GetFormatName()
    {
        return "";
    }
    protected virtual bool HasComment()
    {
        return false;
    }
    protected virtual string GetCaption()
    {
        return "";
    }
    protected virtual bool HasDescription()
    {
        return false;
    }
    protected virtual string GetDescription()
    {
        return "";
    }
    protected virtual bool HasNext()
    {
        return false;
    }
    protected string TrimIfRequired(string orgname)
    {
        if (this.TrimValues)
            return orgname.Trim();
        return orgname;
    }
    /// <summary>
    /// OnBegin runs before the list is suspended and OnEnd after it is resumed; both the resume and
    /// OnEnd run even when a hook throws.
    /// </summary>
    internal void Execute(FieldDefinitionList fields)
    {
        this.OnBegin();
        fields.AddSuspension();
        try
        {
            // One chain serves every row: it is cleared before each ProcessRow call, and its items
            // are released once at the end.
            ClauseList2 row = new ClauseList2(this.Source);
            try
            {
                while (HasNext())
                {
                    row.ClearItems();
                    this.ProcessRow(row);
                    // A row whose name chain stays empty is skipped, which is what happens with
                    // the base ProcessRow.
                    if (SqlHelpers.IsEmptyChain(row))
                        continue;
                    FieldDefinition field;
                    string s;
                    // Rows are matched by name, so a repeated name updates the same field instead
                    // of adding a duplicate.
                    int i = fields.IndexOfName(row);
                    if (i == -1)
                        field = fields.AddNew();
                    else
                        field = fields[i];
                    // Each field is suspended while its attributes are set and resumed in the
                    // finally.
                    field.AddSuspension();
                    try
                    {
                        // Only a new field gets its name; i is reused below for the parenthesis
                        // search, so this check must stay before that.
                        if (i == -1)
                            field.Name = row;
                        // Comment and Caption are set only while still empty, so the first row
                        // that supplies them wins; Comment takes GetCaption and Caption takes
                        // GetDescription.
                        if (String.IsNullOrEmpty(field.Comment) && (HasComment()))
                            field.Comment = GetCaption();
                        if (String.IsNullOrEmpty(field.Caption) && (HasDescription()))
                            field.Caption = GetDescription();
                        // Only the text before the first parenthesis is kept, e.g. "decimal(10,2)"
                        // gives "decimal"; text with no parenthesis is used whole, trimmed.
                        if (HasExpression())
                        {
                            s = GetExpression();
                            i = s.IndexOf('(');
                            if (i > -1)
                                s = s.Substring(0, i);
                            field.NativeTypeName = s.Trim();
                        }
                        // These pairings are fixed: HasDefault sets Size, HasOrdinal sets
                        // Precision and HasWidth sets Scale. HasKey gates IsKey from IsActive,
                        // IsCollapsible gates AllowNull from ShouldInclude, and HasIdentity gates
                        // IsIdentity from IsDeleted. Each overwrites any earlier value.
                        if (HasDefault())
                            field.Size = GetSize();
                        if (HasOrdinal())
                            field.Precision = GetOrdinal();
                        if (HasWidth())
                            field.Scale = GetWidth();
                        if (HasKey())
                            field.IsKey = IsActive();
                        if (IsCollapsible())
                            field.AllowNull = ShouldInclude();
                        if (HasIdentity())
                            field.IsIdentity = IsDeleted();
                    }
                    finally
                    {
                        field.Resume();
                    }
                }
            }
            finally
            {
                row.ReleaseItems();
            }
        }
        finally
        {
            fields.Resume();
            this.OnEnd();
        }
    }
}

/// <summary>
/// Answers IsActive, ShouldInclude and IsDeleted from the values returned by GetMatchSource,
/// GetMatchSourceB and GetMatchSourceC.
/// </summary>
internal class FilteredRowReader : RowReader
{
    private object _matchValue;
    private object _rejectValue;
    private object _matchValueB;
    private object _rejectValueB;
    private object _matchValueC;
    private object _rejectValueC;
    internal object MatchValue
    {
        get { return this._matchValue; }
        set { this._matchValue = value; }
    }
    internal object RejectValue
    {
        get { return this._rejectValue; }
        set { this._rejectValue = value; }
    }
    internal object MatchValueB
    {
        get { return this._matchValueB; }
        set { this._matchValueB = value; }
    }
    internal object RejectValueB
    {
        get { return this._rejectValueB; }
        set { this._rejectValueB = value; }
    }
    internal object MatchValueC
    {
        get { return this._matchValueC; }
        set { this._matchValueC = value; }
    }
    internal object RejectValueC
    {
        get { return this._rejectValueC; }
        set { this._rejectValueC = value; }
    }
    internal FilteredRowReader(DataSession source)
        : base(source)
    {
    }
    protected virtual object GetMatchSource()
    {
        return null;
    }
    protected virtual object GetMatchSourceB()
    {
        return null;
    }
    protected virtual object GetMatchSourceC()
    {
        return null;
    }
    /// <summary>
    /// A null source gives the base result, false, and a bool is returned as is. Otherwise a set
    /// MatchValue yields true on containment, or else a set RejectValue yields true when absent.
    /// Failing both, Convert.ToBoolean is tried, e.g. "True" gives true, and a failed conversion
    /// falls back to the base result.
    /// </summary>
    protected override bool IsActive()
    {
        object value = GetMatchSource();
        if (value == null)
            return base.IsActive();
        if (value is bool)
            return (bool)value;
        if (this.MatchValue != null)
            return SqlHelpers.ContainsValue(value, this.MatchValue);
        if (this.RejectValue != null)
            return !SqlHelpers.ContainsValue(value, this.RejectValue);
        try
        {
            return Convert.ToBoolean(value);
        }
        catch
        {
            return base.IsActive();
        }
    }
    /// <summary>
    /// Same rules with the B values; the base result here is true, so a missing or unconvertible
    /// value leaves AllowNull true in Execute.
    /// </summary>
    protected override bool ShouldInclude()
    {
        object value = GetMatchSourceB();
        if (value == null)
            return base.ShouldInclude();
        if (value is bool)
            return (bool)value;
        if (this.MatchValueB != null)
            return SqlHelpers.ContainsValue(value, this.MatchValueB);
        if (this.RejectValueB != null)
            return !SqlHelpers.ContainsValue(value, this.RejectValueB);
        try
        {
            return Convert.ToBoolean(value);
        }
        catch
        {
            return base.ShouldInclude();
        }
    }
    /// <summary>
    /// Same rules with the C values; the base result is false, so a missing or unconvertible value
    /// leaves IsIdentity false in Execute.
    /// </summary>
    protected override bool IsDeleted()
    {
        object value = GetMatchSourceC();
        if (value == null)
            return base.IsDeleted();
        if (value is bool)
            return (bool)value;
        if (this.MatchValueC != null)
            return SqlHelpers.ContainsValue(value, this.MatchValueC);
        if (this.RejectValueC != null)
            return !SqlHelpers.ContainsValue(value, this.RejectValueC);
        try
        {
            return Convert.ToBoolean(value);
        }
        catch
        {
            return base.IsDeleted();
        }
    }
}
