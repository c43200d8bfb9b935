/// <summary>
/// Stores and finds alias records and column references made of SQL identifier tokens, and recovers
/// strings using a 16-byte key read from an embedded resource. Each AliasScope pairs a name token
/// with a value token, has owner and target tokens, and holds its own entry list. AliasList finds a
/// scope by comparing both tokens through the value token's SQL context. ResourceStrings loads the
/// key once, through a lazily created singleton, and XORs each requested string with it.
/// </summary>
internal class AliasScope
{
    private readonly EntryList entries = new();

    public CyviNix.SyveVio.AstTokenIdentifier NameToken;

    public CyviNix.SyveVio.AstTokenIdentifier ValueToken;

    public string Label = string.Empty;

    public CyviNix.SyveVio.AstTokenIdentifier OwnerToken;

    public CyviNix.SyveVio.AstTokenIdentifier TargetToken;
    public EntryList Entries => entries;
}

internal class AliasList : System.Collections.ArrayList
{
    /// <summary>
    /// Scans in insertion order and returns the first scope whose value and name tokens both match,
    /// or null. Equality is decided by the value token's SQLContext, so value must not be null.
    /// </summary>
    public AliasScope FindEntry(
        CyviNix.SyveVio.AstTokenIdentifier name,
        CyviNix.SyveVio.AstTokenIdentifier value
    )
    {
        int index = 0;
        while (index < Count)
        {
            AliasScope entry = (AliasScope)this[index];
            if (value.SQLContext.IsIdentifiersEqual(entry.ValueToken, value)
                && value.SQLContext.IsIdentifiersEqual(entry.NameToken, name)
            )
            {
                return entry;
            }
            index++;
        }
        return null;
    }
}

internal class ColumnReference
{
    public CyviNix.SyveVio.AstTokenIdentifier FirstToken;

    public CyviNix.SyveVio.AstTokenIdentifier SecondToken;

    public CyviNix.SyveVio.AstTokenIdentifier ThirdToken;

    public CyviNix.SyveVio.AstTokenIdentifier FourthToken;

    /// <summary>
    /// -1 is the starting value, before any position is assigned.
    /// </summary>
    public int Position = -1;
}

internal class EntryList : System.Collections.ArrayList { }

internal sealed class ResourceStrings
{
    private delegate string KeyProvider();

    private sealed class ResourceLoader
    {
        private static readonly KeyProvider keyProvider = new KeyProvider(GetResourceKey);

        public static readonly ResourceLoader Instance = new ResourceLoader();

        private byte[] data;

        static ResourceLoader() { }

        /// <summary>
        /// Reads the first 16 bytes of the manifest resource named by GetResourceKey; if no such
        /// resource exists, data is left unset.
        /// </summary>
        private ResourceLoader()
        {
            System.Reflection.Assembly executingAssembly =
                System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(
                keyProvider()
            );
            if (manifestResourceStream != null)
            {
                data = new byte[16];
                manifestResourceStream.Read(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Every character is XORed with the same key, data[seed &amp; 15] | seed; for seed 3 that
        /// is data[3] | 3. Applying it twice with the same seed gives back the input.
        /// </summary>
        public string ReadString(string text, int seed)
        {
            char[] array = text.ToCharArray();
            int num = array.Length;
            while (num-- > 0)
            {
                array[num] = (char)(array[num] ^ (data[seed & 15] | seed));
            }
            return string.Intern(new string(array));
        }
    }

    public static string LookupString(string text, int seed)
    {
        // Goes through the single shared loader, so the resource is read only once.
        return string.Intern(ResourceLoader.Instance.ReadString(text, seed));
    }

    public static string GetResourceKey()
    {
        // The resource name is rebuilt by XORing each character with 0x8B.
        char[] array = "íÏãáâ".ToCharArray();
        int num = array.Length;
        while (num-- > 0)
        {
            array[num] = (char)(array[num] ^ 0x8B);
        }
        return new string(array);
    }
}
