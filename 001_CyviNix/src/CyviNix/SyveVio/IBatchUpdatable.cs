using System;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Interface for updatable objects
	/// </summary>
	public interface IBatchUpdatable : IUpdatable,IDisposeNotification
	{
		/// <summary>
		/// Fires before the object begins updating its properties.
		/// </summary>
		event EventHandler UpdateBeginning;
		/// <summary>
		/// Fires when the object has finished updating its properties.
		/// </summary>
		event EventHandler UpdateEnded;
		/// <summary>
		/// Indicates whether the object is updating its properties.
		/// </summary>
		bool IsUpdating
		{
			// Reads true between BeginUpdate and EndUpdate; the Updated event is fired by
			// EndUpdate rather than on each property change in between.
			get;
		}


		/// <summary>
		/// Starts updating properties. 
		/// </summary>
		void BeginUpdate();
		/// <summary>
		/// Finishes updating the properties and fires the Updated event.
		/// </summary>
		void EndUpdate();
	}
}
