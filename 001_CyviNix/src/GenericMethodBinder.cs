using System;
using System.IO;
using System.Reflection;
using System.Globalization;
namespace CyviNix.SyveVio
{

#region Служебные классы
internal sealed class GenericMethodBinder : Binder
{
	Type type;
	Type[] types;
	bool genericOnly;

	public GenericMethodBinder(Type baseType)
	{
		type = baseType;
	}

	public GenericMethodBinder( Type baseType, Type[] genericTypes )
	{
		type = baseType;
		types = genericTypes;
		// Generic-only matching is on only when generic argument types are supplied. A null or
		// empty array leaves it off, and only non-generic methods are considered.
		genericOnly = (genericTypes != null && genericTypes.Length > 0);
	}

	public override FieldInfo BindToField(BindingFlags bindingAttr, FieldInfo[] match, object value, CultureInfo culture)
	{
		int j = 0;
		while (j < match.Length)
		{
			FieldInfo fieldInfo = match[j];
			if (fieldInfo.FieldType.Equals(value.GetType()))
				return fieldInfo;
			j++;
		}
		return null;
	}

	public override MethodBase BindToMethod(BindingFlags bindingAttr, MethodBase[] match, ref object[] args, ParameterModifier[] modifiers, CultureInfo culture, string[] names, out object state)
	{
		state = null;

		for (int i = 0; i < match.Length; i++)
		{
			MethodBase method = match[i];
			if (genericOnly && !method.IsGenericMethodDefinition)
				continue;

			// Because of the skip above, this holds exactly when the method's genericity fits the
			// mode.
			if (genericOnly || !method.IsGenericMethodDefinition)
			{
				ParameterInfo[] pi = method.GetParameters();
				if (MatchParameters(pi, args))
					return method;
			}
		}
		return null;
	}


	public override object ChangeType(object value, Type type, CultureInfo culture)
	{
		{
			try
			{
				return Convert.ChangeType(value, type);
			}
			catch (InvalidCastException)
			{
				// Only a failed cast yields null. Other conversion exceptions propagate to the
				// caller.
				return null;
			}
		}
	}


	/// <summary>
	/// BindToMethod never reorders arguments and always sets state to null, so there is nothing to
	/// undo.
	/// </summary>
	public override void ReorderArgumentArray(ref object[] args, Object state)
	{

	}

	public override MethodBase SelectMethod(BindingFlags bindingAttr, MethodBase[] match, Type[] types, ParameterModifier[] modifiers)
	{
		for (int i = 0; i < match.Length; i++)
		{
			MethodBase mi = match[i];
			if (genericOnly)
			{
				if (!mi.IsGenericMethodDefinition)
					continue;
				Type[] genericArguments = mi.GetGenericArguments();
				if (genericArguments.Length != this.types.Length)
					continue;
			}
			else if (mi.IsGenericMethodDefinition)
				continue;

			if (mi is MethodInfo)
			{
				var methInfo = (MethodInfo)mi;
				if (genericOnly)
					mi = methInfo = methInfo.MakeGenericMethod(this.types);

				if (!methInfo.ReturnType.Equals(type))
					continue;
			}

			ParameterInfo[] pi = mi.GetParameters();
			if (MatchParameterTypes(pi, types))
				return mi;
		}
		return null;
	}

	public override PropertyInfo SelectProperty(BindingFlags bindingAttr, PropertyInfo[] match, Type returnType, Type[] indexes, ParameterModifier[] modifiers)
	{
		int i = 0;
		while (i < match.Length)
		{
			PropertyInfo pi = match[i];
			if (pi.PropertyType.Equals(returnType) && MatchParameterTypes(pi.GetIndexParameters(), indexes))
			{
				return pi;
			}
			i++;
		}
		return null;
	}

	bool MatchParameters(ParameterInfo[] pi, object[] args)
	{
		int count1 = pi.Length;
		int count2 = args.Length;
		// The counts are compared first, so the loop never indexes past either array.
		if (count1 != count2)
			return false;

		for (int k = 0; k < pi.Length; k++)
		{
			// Types must be equal exactly. Subclasses, interfaces and conversions do not match.
			if (args[k] == null ? (pi[k].ParameterType.IsValueType && Nullable.GetUnderlyingType(pi[k].ParameterType) == null) : !pi[k].ParameterType.Equals(args[k].GetType()))
				return false;
		}

		return true;
	}

	static bool MatchParameterTypes(ParameterInfo[] pi, Type[] args)
	{
		int count1 = pi.Length;
		int count2 = args.Length;
		if (count1 != count2)
			return false;
		for (int k = 0; k < pi.Length; k++)
		{
			if (!pi[k].ParameterType.Equals(args[k]))
				return false;
		}
		return true;
	}
}
#endregion

// The type-repository classes of the obfuscation runtime: nothing calls them and their bases (ElementTypeBase,
// NamedTypeBase, AssemblyInfo) are not in the repository, so they stay out of the build.
#if SYVEVIO_TYPE_REPOSITORY
internal enum TypeSort
{
	Normal = 0,
	Array = 1,
	Pointer = 2,
	Generic = 3,
	ByReference = 4
}

internal sealed class PointerType : ElementTypeBase
{
	public PointerType(Element baseType): base(baseType)
	{
	}

	public override TypeSort Kind
	{
		get { return TypeSort.Pointer; }
	}

	public override string Name
	{
		get	{ return base.Name + @"*"; }
	}

	public override string AssemblyQualifiedName
	{
		// This is recomputed on each call from the decorated Name, e.g. "Int32*" followed by ", "
		// and the assembly name.
		get { return Name + @", " + Assembly.FullName; }
	}
}

internal sealed class ByReferenceType : ElementTypeBase
{
	public ByReferenceType(Element baseType) : base(baseType)
	{
	}

	public override TypeSort Kind
	{
		get
		{
			return TypeSort.ByReference;
		}
	}

	public override string Name
	{
		get
		{
			// This marks a by-reference type, e.g. "Int32" becomes "Int32&".
			return base.Name + @"&";
		}
	}

	public override string AssemblyQualifiedName
	{
		get
		{
			return Name + @", " + Assembly.FullName;
		}
	}
}

#region Служебные классы для модуля репозитория информации о типах
internal class ElementSlot
{
	public int Count;
	public int Flags;
	public int Offset;
	public int Size;
	public int Index;
	public Element Element;
	public int Depth;
}

internal class Element : NamedTypeBase
{
	private AssemblyInfo assembly;
	private string assemblyQualifiedName;

	public virtual TypeSort Kind
	{
		get
		{
			return TypeSort.Normal;
		}
	}

	public bool IsClass
	{
		get { return Kind == TypeSort.Normal; }
	}

	public bool IsGeneric
	{
		get { return Kind == TypeSort.Generic; }
	}

	public bool IsArray
	{
		get { return Kind == TypeSort.Array; }
	}

	public virtual AssemblyInfo Assembly
	{
		get
		{
			return assembly;
		}
		set
		{
			assembly = value;
		}
	}

	public virtual string AssemblyQualifiedName
	{
		get
		{
			// The name is built once and cached, so a later change of Assembly does not alter it.
			if (null == this.assemblyQualifiedName)
			{
				string fileName = this.Assembly.FullName;

				this.assemblyQualifiedName = base.Name + ", " + fileName;
			}

			return this.assemblyQualifiedName;
		}
	}

	public Element(string name) : base(name)
	{
	}
}
#endregion
#endif

internal sealed class StringResolver
{
	public static string Decode(string text, int seed)
	{
		// Interning makes repeated decodes of the same text share one string instance.
		return string.Intern(StringResolver.Cipher.Instance.Decrypt(text, seed));
	}

	// The name some callers use for Decode.
	public static string Resolve(string text, int seed)
	{
		return Decode(text, seed);
	}

	public static string GetResourceName()
	{
		char[] chars = "Ïääéñ".ToCharArray();
		int num = chars.Length;
		// Each character is XORed with the same constant, walking from the end.
		while (--num >= 0)
		{
			chars[num] = (char) (chars[num] ^ (~~~~1411764137 ^ -1351392630 ^ -78205531));
		}
		return new string(chars);
	}

	private sealed class Cipher
	{
		private static readonly StringResolver.ResourceNameProvider resourceNameProvider;
		public static readonly StringResolver.Cipher Instance;
		private byte[] key;

		static Cipher()
		{
			// The provider must be assigned before Instance is built, because the private
			// constructor calls it.
			Cipher.resourceNameProvider = new StringResolver.ResourceNameProvider(StringResolver.GetResourceName);
			Cipher.Instance = new StringResolver.Cipher();
		}

		private Cipher()
		{
			Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
			Stream stream = assembly.GetManifestResourceStream(Cipher.resourceNameProvider());
			// When the resource is absent, key stays null.
			if (stream != null)
			{
				this.key = new byte[16];
				stream.Read(this.key, 0, this.key.Length);
			}
		}

		public string Decrypt(string text, int seed)
		{
			int i = text.Length;
			char[] chars = text.ToCharArray();
			while (--i >= 0)
			{
				// The key byte depends only on the seed, so every character gets the same XOR
				// mask. seed & 15 keeps the index inside the 16-byte key, e.g. seed 0x13 picks
				// key[3] and ORs in 0x13. Applying the same mask twice restores the text.
				chars[i] = (char)(chars[i] ^ (key[seed & 15] | seed));
			}
			return string.Intern(new string(chars));
		}
	}

	private delegate string ResourceNameProvider();
}
}
