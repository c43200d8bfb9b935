/*
 * Holds a primary name and an optional secondary name and renders them as one string. ToString
 * returns Primary alone unless Secondary is non-empty and Primary differs from one decoded
 * resource string; in that case the two names are joined by another decoded separator. Of the
 * IConvertible members, only string conversion succeeds, by forwarding to ToString. Every other
 * member, including GetTypeCode and ToType, throws an Exception whose message comes from a single
 * shared resource entry.
 */
using System;

internal class NamePair : IConvertible
{
    /// <summary>
    /// These are public mutable fields that ToString reads on every call, so changing them after
    /// construction changes the rendered text.
    /// </summary>
    public string Primary;
    public string Secondary;

    /// <summary>
    /// Secondary stays null, so ToString returns Primary unchanged.
    /// </summary>
    public NamePair(string primary)
    {
        Primary = primary;
        Secondary = null;
    }

    public NamePair(string primary, string secondary)
    {
        Primary = primary;
        Secondary = secondary;
    }

    public override string ToString()
    {
        // The string != operator compares ordinally and case-sensitively.
        bool canCombine = Primary != ResourceText.DecodeString("", 61802);
        // A null or an empty Secondary both fall through to returning Primary; for example, new
        // NamePair("A", "") yields "A".
        if (canCombine && !string.IsNullOrEmpty(Secondary))
        {
            return Primary + ResourceText.DecodeString("", 59457) + Secondary;
        }
        return Primary;
    }

    #region IConvertible Members

    TypeCode IConvertible.GetTypeCode()
    {
        throw new Exception(ResourceText.DecodeString("", 57359));
    }

    bool IConvertible.ToBoolean(IFormatProvider provider)
    {
        throw new Exception(ResourceText.DecodeString("", 57359));
    }

    byte IConvertible.ToByte(IFormatProvider provider)
    {
        throw new Exception(ResourceText.DecodeString("", 57359));
    }

    char IConvertible.ToChar(IFormatProvider provider)
    {
        throw new Exception(ResourceText.DecodeString("", 57359));
    }

    DateTime IConvertible.ToDateTime(IFormatProvider provider)
    {
        throw new Exception(ResourceText.DecodeString("", 57359));
    }

    decimal IConvertible.ToDecimal(IFormatProvider provider)
    {
        throw new Exception(ResourceText.DecodeString("", 57359));
    }

    double IConvertible.ToDouble(IFormatProvider provider)
    {
        throw new Exception(ResourceText.DecodeString("", 57359));
    }

    short IConvertible.ToInt16(IFormatProvider provider)
    {
        throw new Exception(ResourceText.DecodeString("", 57359));
    }

    int IConvertible.ToInt32(IFormatProvider provider)
    {
        throw new Exception(ResourceText.DecodeString("", 57359));
    }

    long IConvertible.ToInt64(IFormatProvider provider)
    {
        throw new Exception(ResourceText.DecodeString("", 57359));
    }

    sbyte IConvertible.ToSByte(IFormatProvider provider)
    {
        throw new Exception(ResourceText.DecodeString("", 57359));
    }

    float IConvertible.ToSingle(IFormatProvider provider)
    {
        throw new Exception(ResourceText.DecodeString("", 57359));
    }

    /// <summary>
    /// The provider is ignored. Because this is the only conversion that succeeds, Convert.ToString
    /// on a NamePair returns its combined text, while Convert.ToInt32 throws.
    /// </summary>
    string IConvertible.ToString(IFormatProvider provider)
    {
        return ToString();
    }

    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        throw new Exception(ResourceText.DecodeString("", 57359));
    }

    ushort IConvertible.ToUInt16(IFormatProvider provider)
    {
        throw new Exception(ResourceText.DecodeString("", 57359));
    }

    uint IConvertible.ToUInt32(IFormatProvider provider)
    {
        throw new Exception(ResourceText.DecodeString("", 57359));
    }

    ulong IConvertible.ToUInt64(IFormatProvider provider)
    {
        throw new Exception(ResourceText.DecodeString("", 57359));
    }

    #endregion
}
