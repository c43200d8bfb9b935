/*
 * Renders an empty div for the query grid, carrying the column count from GridSettings as set by
 * the caller's callback.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CyviNix.SyveVio.Web.Mvc.UI
{
	public class GridSettings
	{
		//
		// Summary:
		//     Gets or sets the number of columns in grid. Default value is 2.
		[DefaultValue(2)]
		[Category("Appearance")]
		[Bindable(true)]
		[Description(" ")]
		public int OrColumnCount
		{
			get { return _orColumnCount; }
			set { _orColumnCount = value; }
		}

		/// <summary>
		/// Starts at 2. The DefaultValue attribute on the property only describes that default and
		/// does not set it.
		/// </summary>
		private int _orColumnCount = 2;
	}

	public class GridExtension
	{
		private GridSettings settings;

		public GridExtension(Action<GridSettings> method)
		{
			settings = new GridSettings();
			method.Invoke(settings);
		}

		public MvcHtmlString GetHtml()
		{
			return Render();
		}

		private MvcHtmlString Render()
		{
			var div = new TagBuilder("div");
			div.Attributes.Add("id", "qb-ui-grid");

			// Left unchanged, this renders orColumnCount="2". No range check is applied, so zero
			// or negative counts are written out as they are.
			div.Attributes.Add("orColumnCount", settings.OrColumnCount.ToString());

			return MvcHtmlString.Create(div.ToString() + "\n");
		}
	}
}
