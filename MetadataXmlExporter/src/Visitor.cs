/*
 * Callback taking an EmitInfo and a ReportItem that returns nothing.
 */
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

internal delegate void Visitor(EmitInfo renderer, ReportItem pathItem);
