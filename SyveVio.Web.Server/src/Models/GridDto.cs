/*
 * Turns a query column list into grid rows, dropping columns whose expression text is null or
 * empty.
 */
using System.Collections.Generic;

namespace CyviNix.SyveVio.Web.Server.Models
{
	internal class GridDto
	{
		public List<GridRowDto> Rows;

		public GridDto()
		{
			Rows = new List<GridRowDto>();
		}

		public GridDto(QueryColumnList list)
			: this()
		{
			foreach (QueryColumnListItem item in list)
			{
				var row = new GridRowDto(item);

				if (!string.IsNullOrEmpty(row.Expression))
				{
					Rows.Add(row);
				}
			}
		}
	}
}
