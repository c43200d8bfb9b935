/*
 * Declares two callback-error hooks: one turns an exception into a string, and the other receives
 * a callback result dictionary with an error message.
 */
using System;
using System.Collections;

namespace DevExpress.Web
{
	#region Interface DevExpress.Web.IHandleCallbackError
	public interface IHandleCallbackError
	{
		#region Methods

		string OnCallbackException(Exception e);

		void HandleErrorOnGetCallbackResult(IDictionary callbackResult, string errorMessage);

		#endregion
	}
	#endregion Interface DevExpress.Web.IHandleCallbackError
}
