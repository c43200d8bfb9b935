namespace CyviNix.SyveVio
{
    /// <summary>
    /// Immutable from outside: the id and text can only change through the constructor or Assign.
    /// </summary>
    public class UserMessageEventArgs
    {
        private UserMessageId _messageid;
        /// <summary>
        /// Message Id.
        /// </summary>
        public UserMessageId MessageId
        {
            get { return _messageid; }
        }

        private string _messagetext;
        /// <summary>
        /// Message text.
        /// </summary>
        public string Message
        {
            get { return _messagetext; }
        }

        /// <summary>
        /// UserMessageEventArgs class constructor.
        /// </summary>
        /// <param name="messageId">Message Id.</param>
        /// <param name="messageText">Message text.</param>
        public UserMessageEventArgs(UserMessageId messageId, string messageText)
        {
            _messageid = messageId;
            _messagetext = messageText;
        }

        /// <summary>
        /// Copies the properties of the specified object to this object.
        /// </summary>
        /// <param name="source">The source object to copy from.</param>
        public void Assign(object source)
        {
            // A source of another type, or null, leaves this object unchanged.
            UserMessageEventArgs arg = source as UserMessageEventArgs;
            if (arg != null)
            {
                _messageid = ((UserMessageEventArgs)source).MessageId;
                _messagetext = ((UserMessageEventArgs)source).Message;
            }
        }
    }
}
