/*
 * Callback taking an EmitInfo and a ReportItem and setting a flag by reference.
 */
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

internal delegate void CancelableVisitor(EmitInfo renderer, ReportItem pathItem, ref bool overrideDefaultPaint);
