using System;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// An interface represents UnionButton control.
	/// </summary>
	public interface IUnionButton : IDisposable
	{
		/// <summary>
		/// Gets or sets a flag indicating whether <see cref="CyviNix.SyveVio.IUnionButton"/> is checked or not.
		/// </summary>
		bool Checked
		{
			// Checked state of the button; it sits beside a read-only UnionSubQuery that ties the
			// button to one union part.
			get;
			set;
		}

		/// <summary>
		/// Gets <see cref="CyviNix.SyveVio.UnionSubQuery"/> of <see cref="CyviNix.SyveVio.IUnionButton"/>.
		/// </summary>
		UnionSubQuery UnionSubQuery
		{
			// Read-only; the union part behind a button cannot be reassigned through this
			// interface.
			get;
		}

		/// <summary>
		/// Gets reference to the associated <see cref="System.Windows.Forms.Control"/>.
		/// </summary>
		Control GetControl();
	}
}
