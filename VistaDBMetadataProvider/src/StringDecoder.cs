/*
 * Decodes string literals with a 16-byte key read from an embedded resource of this assembly,
 * interning each result. The key is loaded once, when DecoderHolder is first used, from the
 * resource named by GetResourceName. Each character is XORed with the key byte at seed & 15, ORed
 * with the seed itself.
 */
using System.IO;
using System.Reflection;

internal sealed class StringDecoder
{
	public static string DecodeString(string text, int seed)
	{
		return string.Intern(DecoderHolder.Instance.Decode(text, seed));
	}

	public static string GetResourceName()
	{
		char[] chars = "8\u0011\u000C\"".ToCharArray();
		for (int index = chars.Length - 1; index >= 0; index--)
		{
			chars[index] = (char)(chars[index] ^ 123);
		}
		return new string(chars);
	}

	private sealed class DecoderHolder
	{
		private static readonly ResourceNameProvider resourceNameProvider;

		public static readonly DecoderHolder Instance;

		private byte[] key;

		static DecoderHolder()
		{
			resourceNameProvider = new ResourceNameProvider(StringDecoder.GetResourceName);
			Instance = new DecoderHolder();
		}

		private DecoderHolder()
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			Stream stream = assembly.GetManifestResourceStream(resourceNameProvider());
			// If the resource is absent, key stays null and every later Decode of a non-empty
			// string throws NullReferenceException.
			if (stream != null)
			{
				this.key = new byte[16];
				stream.Read(this.key, 0, this.key.Length);
			}
		}

		public string Decode(string text, int seed)
		{
			char[] chars = text.ToCharArray();
			for (int index = text.Length - 1; index >= 0; index--)
			{
				// The cast keeps only the low 16 bits of the XOR result.
				chars[index] = (char)(chars[index] ^ (this.key[seed & 15] | seed));
			}
			return string.Intern(new string(chars));
		}
	}

	private delegate string ResourceNameProvider();
}
