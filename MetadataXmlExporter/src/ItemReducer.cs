/*
 * Function taking a ConfigNode and a DataSession and returning a ConfigNode.
 */
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

internal delegate ConfigNode ItemReducer(ConfigNode node, DataSession session);
