namespace CyviNix.SyveVio
{
    /// <summary>
    /// Holds encoded texts handed to StringResolver.Decode. The encoded texts are not in this
    /// repository, so they are empty, as in the other Decode("", n) calls.
    /// </summary>
    internal static class ft
    {
        internal static readonly string br = "";
        internal static readonly string ws = "";
    }
}
