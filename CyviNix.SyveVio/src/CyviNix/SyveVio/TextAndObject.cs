using System;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents a control in a ComboBox to replaces using a ComboItem class
	/// </summary> 
	public struct TextAndObject<T>
	{
		/// <summary>
		/// The text displayed in ComboBox.
		/// </summary>
		public string text;

		/// <summary>
		/// Object to store into the ComboBox item
		/// </summary>
		public T obj;

		public TextAndObject(string text, T obj)
		{
			this.text = text;
			this.obj = obj;
		}

		public override string ToString()
		{
			if(text == null)
				return "";
			return text;
		}
	}
}
