/*
 * Predicate that takes a name and a value string and returns bool.
 */
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

internal delegate bool StringMatcher(string name, string value);
