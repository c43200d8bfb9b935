using System;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Interface for all properties forms
	/// </summary>
	public interface IBasePropertiesForm : IDisposable
	{
		/// <summary>
		/// Edits the properties of the specified object.
		/// </summary>
		bool Edit(object obj, BaseSQLContext sqlContext);
	}
}
