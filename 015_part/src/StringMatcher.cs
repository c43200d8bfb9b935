/// <summary>
/// Predicate taking two strings and returning whether they match.
/// </summary>
internal delegate bool StringMatcher(string first, string second);
