using System;
using System.Collections;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
	// Metadata part of Helpers.
	public static partial class Helpers
	{
		/// <summary>
		/// Constructors of the metadata classes, made once per type by MetadataBase.FastConstructor.
		/// </summary>
		internal static readonly Dictionary<Type, MetadataBaseDelegate> MetadataTypesCache = new Dictionary<Type, MetadataBaseDelegate>();

		/// <summary>
		/// Moves the list item at curIndex to newIndex.
		/// </summary>
		public static void Move(IList list, int curIndex, int newIndex)
		{
			if (curIndex == newIndex)
				return;

			object item = list[curIndex];
			list.RemoveAt(curIndex);
			list.Insert(newIndex, item);
		}
	}
}
