/*
 * Restores encoded strings by XORing each char with a mask built from the key and a 16-byte table,
 * then interns the result. The table is read once from a manifest resource of this assembly, when
 * the nested singleton's static constructor first runs.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

internal sealed class StringDecoder
{
	public static string Decode(string encoded, int key)
	{
		return string.Intern(StringDecoder.ResourceBlob.Instance.DecryptString(encoded, key));
	}

	public static string ResourceName()
	{
		// The resource name is formed by XORing each char of this literal with 0x7A, walking from
		// the last char to the first.
		char[] array = "".ToCharArray();
		int num = array.Length;
		for (;;)
		{
			num--;
			if (num < 0)
			{
				break;
			}
			array[num] ^= (char)0x7A;
		}
		return new string(array);
	}

	private sealed class ResourceBlob
	{
		static ResourceBlob()
		{
			// nameProvider must be assigned before Instance is built, because the private
			// constructor calls it to pick the resource.
			StringDecoder.ResourceBlob.nameProvider = new StringDecoder.ResourceNameProvider(StringDecoder.ResourceName);
			StringDecoder.ResourceBlob.Instance = new StringDecoder.ResourceBlob();
		}

		private ResourceBlob()
		{
			Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(StringDecoder.ResourceBlob.nameProvider());
			if (manifestResourceStream != null)
			{
				this.data = new byte[16];
				manifestResourceStream.Read(this.data, 0, this.data.Length);
			}
		}

		public string DecryptString(string encoded, int key)
		{
			char[] array = encoded.ToCharArray();
			int num = array.Length;
			for (;;)
			{
				num--;
				if (num < 0)
				{
					break;
				}
				// The mask depends only on key and not on position, so every char gets the same
				// XOR. key & 15 picks one of the 16 bytes; for example, key 0x23 uses data[3] |
				// 0x23.
				array[num] = (char)(array[num] ^ (this.data[key & 15] | key));
			}
			return string.Intern(new string(array));
		}

		private static readonly StringDecoder.ResourceNameProvider nameProvider;

		public static readonly StringDecoder.ResourceBlob Instance;

		private byte[] data;
	}

	private delegate string ResourceNameProvider();
}
