/// <summary>
/// Callback given a session and a request that returns nothing.
/// </summary>
internal delegate void Notifier(Session session, Request request);
