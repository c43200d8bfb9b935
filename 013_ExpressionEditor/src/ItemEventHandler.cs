/*
 * Delegate type for callbacks that take a sender and a ResultItem.
 */
#pragma warning disable 1591

internal delegate void ItemEventHandler(object sender, ResultItem e);
