/// <summary>
/// A three-valued boolean and three extension cache modes.
/// </summary>
public enum DefaultBoolean
{
    True,
    False,
    Default
}

public enum ExtensionCacheMode
{
    None,
    Static,
    Request
}
