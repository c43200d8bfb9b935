using System;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// The list of choices a criteria builder shows next to the text box being edited.
	/// </summary>
	internal class DevExpressFloatingList : ListBox, IFloatingList, IDisposable
	{
		private readonly CriteriaBuilder.CriteriaBuilder criteriaBuilder;

		public DevExpressFloatingList(CriteriaBuilder.CriteriaBuilder criteriaBuilder)
		{
			this.criteriaBuilder = criteriaBuilder;
			BorderStyle = BorderStyle.FixedSingle;
			IntegralHeight = true;
			Visible = false;
		}

		/// <summary>The criteria builder the list belongs to.</summary>
		public CriteriaBuilder.CriteriaBuilder CriteriaBuilder
		{
			get { return criteriaBuilder; }
		}
	}
}
