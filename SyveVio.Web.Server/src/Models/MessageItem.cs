using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CyviNix.SyveVio.Web.Server.Models
{
	/// <summary>
	/// Class MessageItem.
	/// </summary>
	class MessageItem
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MessageItem" /> class.
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <param name="type">The type.</param>
		/// <param name="msg">The MSG.</param>
		public MessageItem(int id, MessageType type, string msg)
		{
			// Stamped with local server time when the object is created.
			DateTime = System.DateTime.Now;
			Type = type;
			Id = id;
			Msg = msg;
		}

		/// <summary>
		/// The type
		/// </summary>
		public MessageType Type;
		/// <summary>
		/// The MSG
		/// </summary>
		public string Msg;
		/// <summary>
		/// The identifier
		/// </summary>
		public int Id;
		/// <summary>
		/// The date time
		/// </summary>
		public DateTime? DateTime;

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public string ToString()
		{
			// This hides object.ToString rather than overriding it, so a call through an object
			// reference gets the default text.
			return string.Format("===== {0} =====\n{1}", Type, Msg);
		}
	}

	/// <summary>
	/// Class MessageItemDto.
	/// </summary>
	class MessageItemDto
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MessageItemDto" /> class.
		/// </summary>
		/// <param name="message">The message.</param>
		public MessageItemDto(MessageItem message)
		{
			Type = message.Type;
			Msg = message.Msg;
			Id = message.Id;
			dateTime = message.DateTime;
		}
		/// <summary>
		/// The type
		/// </summary>
		public MessageType Type;
		/// <summary>
		/// The MSG
		/// </summary>
		public string Msg;
		/// <summary>
		/// The identifier
		/// </summary>
		public int Id;
		/// <summary>
		/// The date time
		/// </summary>
		[JsonIgnore]
		private DateTime? dateTime;
		/// <summary>
		/// Gets the date time.
		/// </summary>
		/// <value>The date time.</value>
		public string DateTime
		{
			get
			{
				if (dateTime != null)
				{
					// Produces JavaScript constructor text such as "new Date(1234567890000)", not
					// ISO text. A null value gives an empty string.
					return string.Format("{0}", JsonConvert.SerializeObject(dateTime, new JavaScriptDateTimeConverter())); ;
				}
				return string.Empty;
			}
		}
	}
}
