/*
 * Wraps an entity name and an optional alias as a combo-box item whose text comes from ToString.
 * The two constructors set the public fields, which callers can change later, and ToString reads
 * them again on each call. IConvertible is implemented explicitly, so its members are reached only
 * through that interface. Of those members, only string conversion works:
 * ToString(IFormatProvider) delegates to ToString, and every other member throws.
 */
using System;
namespace CyviNix.SyveVio
{
	internal class CustomComboBoxItem : IConvertible
	{
		#region Members
		/// <summary>
		/// The name shown as the item text; ToString compares it against "..." to decide whether to
		/// leave out the alias.
		/// </summary>
		public string EntityName;
		public string EntityNameAlias;
		#endregion

		/// <summary>
		/// Leaves the alias null, so ToString returns just the entity name.
		/// </summary>
		public CustomComboBoxItem(string tablename)
		{
			EntityName = tablename;
			EntityNameAlias = null;
		}

		public CustomComboBoxItem(string tablename, string entityNameAlias)
		{
			EntityName = tablename;
			EntityNameAlias = entityNameAlias;
		}

		public override string ToString()
		{
			// The alias is added only when both conditions hold; a null or empty alias, or an
			// entity name exactly equal to "...", gives back the bare EntityName.
			if (EntityName != "..." && !string.IsNullOrEmpty(EntityNameAlias))
				return EntityName + " (" + EntityNameAlias;
		  
			return EntityName;
		}

		#region Implementation of IConvertible
		/// <summary>
		/// Each IConvertible member apart from the string conversion throws a plain Exception, so
		/// any conversion through this interface to a non-string type fails.
		/// </summary>
		TypeCode IConvertible.GetTypeCode()
		{
			throw new Exception("CustomComboBoxItem does not support the method or operation");
		}

		Boolean IConvertible.ToBoolean(IFormatProvider provider)
		{
			throw new Exception("CustomComboBoxItem does not support the method or operation");
		}

		Byte IConvertible.ToByte(IFormatProvider provider)
		{
			throw new Exception("CustomComboBoxItem does not support the method or operation");
		}

		Char IConvertible.ToChar(IFormatProvider provider)
		{
			throw new Exception("CustomComboBoxItem does not support the method or operation");
		}

		DateTime IConvertible.ToDateTime(IFormatProvider provider)
		{
			throw new Exception("CustomComboBoxItem does not support the method or operation");
		}

		Decimal IConvertible.ToDecimal(IFormatProvider provider)
		{
			throw new Exception("CustomComboBoxItem does not support the method or operation");
		}

		Double IConvertible.ToDouble(IFormatProvider provider)
		{
			throw new Exception("CustomComboBoxItem does not support the method or operation");
		}

		Int16 IConvertible.ToInt16(IFormatProvider provider)
		{
			throw new Exception("CustomComboBoxItem does not support the method or operation");
		}

		Int32 IConvertible.ToInt32(IFormatProvider provider)
		{
			throw new Exception("CustomComboBoxItem does not support the method or operation");
		}

		Int64 IConvertible.ToInt64(IFormatProvider provider)
		{
			throw new Exception("CustomComboBoxItem does not support the method or operation");
		}

		SByte IConvertible.ToSByte(IFormatProvider provider)
		{
			throw new Exception("CustomComboBoxItem does not support the method or operation");
		}

		Single IConvertible.ToSingle(IFormatProvider provider)
		{
			throw new Exception("CustomComboBoxItem does not support the method or operation");
		}

		/// <summary>
		/// The provider is ignored, so the result always matches the parameterless ToString.
		/// </summary>
		String IConvertible.ToString(IFormatProvider provider)
		{
			return this.ToString();
		}

		Object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			throw new Exception("CustomComboBoxItem does not support the method or operation");
		}

		UInt16 IConvertible.ToUInt16(IFormatProvider provider)
		{
			throw new Exception("CustomComboBoxItem does not support the method or operation");
		}

		UInt32 IConvertible.ToUInt32(IFormatProvider provider)
		{
			throw new Exception("CustomComboBoxItem does not support the method or operation");
		}

		UInt64 IConvertible.ToUInt64(IFormatProvider provider)
		{
			throw new Exception("CustomComboBoxItem does not support the method or operation");
		}
		#endregion
	}
}
