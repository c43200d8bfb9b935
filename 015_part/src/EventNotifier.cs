/// <summary>
/// Event-style callback that passes the raising object and a Message payload.
/// </summary>
internal delegate void EventNotifier(object sender, Message message);
