/*
 * Carries a message identifier and its text; both are fixed by the constructor and change
 * afterwards only through Assign.
 */
namespace CyviNix.SyveVio
{
  /// <summary>
  /// Contains event arguments for the <see cref="QueryBuilder.OnUserMessage"/>.
  /// </summary>
  public class UserMessageEventArgs
  {
    private UserMessageId fMessageId;
    public UserMessageId MessageId
    {
      get { return fMessageId; }
    }

    private string fMessage;
    public string Message
    {
      get { return fMessage; }
    }

    public UserMessageEventArgs(UserMessageId messageId, string messageText)
    {
      fMessageId = messageId;
      fMessage = messageText;
    }

    /// <summary>
    /// Copies both fields only when source is another UserMessageEventArgs; null or any other type
    /// leaves this instance unchanged.
    /// </summary>
    public void Assign(object source)
    {
      if (source is UserMessageEventArgs)
      {
        fMessageId = ((UserMessageEventArgs)source).MessageId;
        fMessage = ((UserMessageEventArgs)source).Message;
      }
    }
  }
}
