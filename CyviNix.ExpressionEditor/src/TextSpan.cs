using System.ComponentModel;

/// <summary>
/// Represents a span of text
/// </summary>
internal class TextSpan
{
    private int _beg;

    private int _length;

    /// <summary>
    /// Span with zero start and zero length
    /// </summary>
    public static readonly TextSpan Empty = new TextSpan(0, 0);

    /// <summary>
    /// Selection text length
    /// </summary>
    [DefaultValue(0)]
    public int Length
    {
        get
        {
            return this._length;
        }
        set
        {
            this._length = value;
        }
    }

    /// <summary>
    /// Selection start position
    /// </summary>
    [DefaultValue(0)]
    public int Offset
    {
        get
        {
            return this._beg;
        }
        set
        {
            this._beg = value;
        }
    }

    /// <summary>
    /// End position of selection
    /// </summary>
    public int End
    {
        get
        {
            return this._beg + this._length;
        }
    }

    /// <summary>
    /// Returns the last index of the selection
    /// </summary>
    public int LastIndex
    {
        get
        {
            return this._beg + this._length - 1;
        }
    }

    /// <summary>
    /// Construct new instance.
    /// </summary>
    /// <param name="start">Start position</param>
    /// <param name="length">Lenght of selection</param>
    public TextSpan(int start, int length)
    {
        this._beg = start;
        this._length = length;
    }

    /// <summary>
    /// Construct new instance
    /// </summary>
    /// <param name="range">Another selection to copy</param>
    public TextSpan(TextSpan range)
    {
        this._beg = range.Offset;
        this._length = range.Length;
    }

    /// <summary>
    /// Indicates whether or not selection is zero.
    /// </summary>
    /// <returns>True if slection is zero, false otherwise.</returns>
    public bool IsEmpty()
    {
        return this._length == 0;
    }

    /// <summary>
    /// Indicates whether current object equals another object of same type
    /// </summary>
    /// <param name="range">An object to compare with this object</param>
    /// <returns>True if the objects are equal</returns>
    public bool IsSameAs(TextSpan range)
    {
        if (range != null)
        {
            if (object.ReferenceEquals(this, range))
            {
                return true;
            }
            if (range._beg == this._beg)
            {
                return range._length == this._length;
            }
        }
        return false;
    }

    /// <summary>
    /// Indicates whether current object equals another object
    /// </summary>
    /// <param name="obj">An object to compare with this object.</param>
    /// <returns>
    /// true if the current object is equal to the other parameter; otherwise, false.
    /// </returns>
    public override bool Equals(object obj)
    {
        if (obj != null)
        {
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() == typeof(TextSpan))
            {
                return this.IsSameAs((TextSpan) obj);
            }
        }
        return false;
    }

    /// <summary>
    /// Returns a hash code for this instance.
    /// </summary>
    /// <returns>
    /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
    /// </returns>
    public override int GetHashCode()
    {
        return this._beg * 397 ^ this._length;
    }

    /// <summary>
    /// Resets selection
    /// </summary>
    public void Reset()
    {
        this._length = 0;
        this._beg = 0;
    }

    /// <summary>
    /// Indicates whether a position lies within a selection
    /// </summary>
    /// <param name="index">Position to check</param>
    /// <returns>True if position is within selection, false otherwise</returns>
    public bool Contains(int index)
    {
        if (index >= this._beg)
        {
            return index < this._beg + this._length;
        }
        return false;
    }

    /// <summary>
    /// Indicates whether another span overlaps this span
    /// </summary>
    /// <param name="r">Span to test</param>
    /// <returns>True if the spans overlap</returns>
    public bool Overlaps(TextSpan r)
    {
        if (this.Offset == this.End)
        {
            return false;
        }
        if (r.Offset == r.End)
        {
            return false;
        }
        if (this.Offset == r.Offset || this.End == r.End)
        {
            return true;
        }
        if (this.Offset < r.Offset)
        {
            if (this.End > r.Offset && this.End < r.End)
            {
                return true;
            }
            return this.End > r.End;
        }
        if (r.End > this.Offset && r.End < this.End)
        {
            return true;
        }
        return r.End > this.End;
    }
}
