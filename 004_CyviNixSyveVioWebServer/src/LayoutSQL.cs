/*
 * Pairs SQL text with the layout entries of its data sources.
 */
using System.Collections.Generic;
using CyviNix.SyveVio.Web.Server.Models;

namespace CyviNix.SyveVio.Web.Server
{
    public class LayoutSQL
    {
        public string SQL;
        public List<DataSourceLayoutDto> Layout;
    }
}
