/*
 * Bit flags that combine with bitwise OR; Nothing, zero, sets no bit.
 */
using System;

namespace CyviNix.SyveVio.Web.Server.Handlers
{
  [Flags]
  public enum Changes
  {
    Nothing = 0,
    SQL = 1,
    Grid = 2,
    Canvas = 4,
    QueryProperties = 8,
    SubQuery = 16
  }
}
