/*
 * Bit flags naming which parts a change touched; they combine, e.g. SQL | Grid = 3.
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
        SubQuery = 16,
    }
}
