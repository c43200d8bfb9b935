/*
 * Function that produces a TreeNode2 from a DataSession argument.
 */
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

internal delegate TreeNode2 ItemMapper(DataSession session);
