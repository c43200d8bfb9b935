/*
 * Cardinality of a link end; Unknown is first, so it is the default value.
 */
namespace CyviNix.SyveVio
{
    public enum LinkCardinality
    {
        Unknown,
        One,
        Many,
    }
}
