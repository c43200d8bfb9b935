internal delegate bool TextEqualityCallback(string first, string second);
