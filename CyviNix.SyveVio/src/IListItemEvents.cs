/*
 * Declares a generic interface that extends IDisposeNotification and exposes item events:
 * ItemAdding, ItemAdded, ItemRemoving and ItemMoved, typed by T.
 */
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal interface IListItemEvents<T> : IDisposeNotification
{
	event ListItemEventHandler<T> ItemAdding;

	event ListItemEventHandler<T> ItemAdded;

	event ListItemEventHandler<T> ItemRemoving;

	event ListItemMovedEventHandler<T> ItemMoved;
}
}
