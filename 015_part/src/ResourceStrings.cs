internal sealed partial class ResourceStrings
{
	/// <summary>
	/// Singleton holding a 16-byte key read from an embedded manifest resource, used to
	/// XOR-transform strings.
	/// </summary>
	private sealed class ResourceDecryptor
	{
		private static readonly ResourceNameProvider nameProvider;

		public static readonly ResourceDecryptor Instance;

		private byte[] key;

		static ResourceDecryptor()
		{
			// The name provider must be assigned before Instance is built, because the constructor
			// calls it.
			nameProvider = GetDecodedString;
			Instance = new ResourceDecryptor();
		}

		private ResourceDecryptor()
		{
			System.IO.Stream manifestResourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(nameProvider());
			if (manifestResourceStream == null)
			{
				return;
			}
			key = new byte[16];
			manifestResourceStream.Read(key, 0, key.Length);
		}

		public string Decrypt(string text, int seed)
		{
			char[] array = text.ToCharArray();
			for (int index = array.Length - 1; index >= 0; index--)
			{
				// The index seed & 15 stays within 0–15. For example, seed 18 XORs each char with
				// key[2] | 18.
				array[index] = (char)(array[index] ^ (key[seed & 15] | seed));
			}
			return string.Intern(new string(array));
		}
	}

	private delegate string ResourceNameProvider();

	public static string GetInternedString(string text, int seed)
	{
		// Decrypt already interns its result, so this call returns that same instance.
		return string.Intern(ResourceDecryptor.Instance.Decrypt(text, seed));
	}

	public static string GetDecodedString()
	{
		// Builds the manifest resource name by XORing each char of a fixed string with 146.
		char[] array = "ýçÿÜç".ToCharArray();
		for (int index = array.Length - 1; index >= 0; index--)
		{
			array[index] = (char)(array[index] ^ 146);
		}
		return new string(array);
	}
}
