using System.Collections.Generic;

namespace CyviNix.SyveVio.Web.Server.Models
{
	/// <summary>
	/// Class MessagesDto.
	/// </summary>
	class MessagesDto
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MessagesDto" /> class.
		/// </summary>
		public MessagesDto()
		{
			Items = new List<MessageItemDto>();
			// An empty list with id 0 marks that nothing has been sent yet.
			LastItemId = 0;
		}
		/// <summary>
		/// The last item identifier
		/// </summary>
		public int LastItemId;
		/// <summary>
		/// The items
		/// </summary>
		public List<MessageItemDto> Items;
	}
}
