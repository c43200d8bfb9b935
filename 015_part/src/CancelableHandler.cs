/// <summary>
/// Callback given a session and a request, plus a by-reference flag the handler can write back to
/// the caller.
/// </summary>
internal delegate void CancelableHandler(Session session, Request request, ref bool cancel);
