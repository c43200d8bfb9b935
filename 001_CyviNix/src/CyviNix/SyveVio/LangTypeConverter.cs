using System.ComponentModel;

namespace CyviNix.SyveVio
{
		#region LangTypeConverter class

		// This converter returns a list of standard values 
		// from the Helpers.Localizer.Languages static array.
	internal class LangTypeConverter : System.ComponentModel.StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// Returning true limits the property grid to a dropdown, so a language name not in
		/// Helpers.Localizer.Languages cannot be typed in.
		/// </summary>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return new StandardValuesCollection(Helpers.Localizer.Languages);
		}
	}

		#endregion // LangTypeConverter class
}
