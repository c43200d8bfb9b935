using System;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Interface to be implemented by all disposable objects
	/// </summary>
	public interface IDisposeNotification
	{
		/// <summary>
		/// Fires when object is disposing
		/// </summary>
		event EventHandler Disposing;
	}
}
