using System;
using System.Collections.Generic;
using CyviNix.SyveVio.Web.Server.Models;

namespace CyviNix.SyveVio.Web.Server
{
	/// <summary>
	/// Carries the changed query parameter values to event handlers.
	/// </summary>
	public class QueryParamValuesChangedHandlerEventArgs : EventArgs
	{
		public List<QueryParamDto> Params;
	}
}
