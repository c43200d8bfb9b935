/*
 * Event arguments carrying a list of query parameters in a public field that stays null unless
 * assigned.
 */
using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio.Web.Server
{
	using CyviNix.SyveVio.Web.Server.Models;
	public class QueryParamValuesChangedHandlerEventArgs : EventArgs
	{
		public List<QueryParamDto> Params;
	}
}
