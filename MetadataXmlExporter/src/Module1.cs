/// <summary>
/// Provides one static method that returns its integer argument unchanged.
/// </summary>
class Module1
{
    /// <summary>
    /// Any value passes through without checks, e.g. ix(-3) returns -3.
    /// </summary>
    public static int ix(int e)
    {
        return e;
    }
}
