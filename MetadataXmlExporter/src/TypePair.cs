/*
 * Plain holder that pairs a source type with a target type.
 */
using System;

internal class TypePair
{
    internal Type SourceType;
    internal Type TargetType;

    public TypePair()
    {
    }
}
