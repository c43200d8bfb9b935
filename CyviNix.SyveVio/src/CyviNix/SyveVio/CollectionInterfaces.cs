using System.Collections.Generic;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Tells what happened to an item of a list that raises change events.
	/// </summary>
	public enum CollectionNotification
	{
		Added,
		Removed
	}

	/// <summary>
	/// A strongly-typed list of objects that notifies about its changes.
	/// </summary>
	public interface IObjectList<T> : IList<T>
	{
	}

	/// <summary>
	/// A list of strings that notifies about its changes.
	/// </summary>
	public interface IStringListNotifications : IList<string>
	{
	}
}
