using System.Collections.Generic;

namespace CyviNix.SyveVio.Web.Server.Models
{
	/// <summary>
	/// Class MetaDataDto.
	/// </summary>
	class MetaDataDto
	{
		/// <summary>
		/// The objects
		/// </summary>
		public List<DataSourceDto> Objects;
		/// <summary>
		/// The command
		/// </summary>
		public string Command;
	}
}
