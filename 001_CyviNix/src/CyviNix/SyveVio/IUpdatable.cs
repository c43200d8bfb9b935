namespace CyviNix.SyveVio
{
	using System;
	
	/// <summary>
	/// Describes an object that supports notification methods to update its properties.
	/// </summary>
	public interface IUpdatable : IDisposeNotification
	{
		/// <summary>
		/// Fires when the update is completed.
		/// </summary>
		event EventHandler Updated;

		/// <summary>
		/// Call this method to notify listeners that the object has changed.
		/// </summary>
		void NotifyUpdated();
}
}
