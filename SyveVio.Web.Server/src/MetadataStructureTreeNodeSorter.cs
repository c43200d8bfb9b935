/*
 * Compares metadata tree items for sorting. The sorting type chosen at construction picks the
 * rule, and ByOrder applies the direction to each raw result, so one instance always gives one
 * fixed order.
 */
using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio.Web.Server
{
  /// <summary>
  /// Orders tree items by caption, or by kind and caption, and reverses the order for Desc.
  /// </summary>
  class MetadataStructureTreeNodeSorter : IComparer<MetadataStructureItem>
  {
    private readonly ObjectsSortingType _sortingType;
    private readonly SQLOrderByOrders _asc;

    /// <summary>
    /// Direction defaults to Asc; ByOrder treats any other value as descending.
    /// </summary>
    public MetadataStructureTreeNodeSorter(ObjectsSortingType sortingType, SQLOrderByOrders asc = SQLOrderByOrders.Asc)
    {
      _sortingType = sortingType;
      _asc = asc;
    }

    public int Compare(MetadataStructureItem x, MetadataStructureItem y)
    {
      if (_sortingType == ObjectsSortingType.Name || _sortingType == ObjectsSortingType.NameExceptFields)
      {
        // In the except-fields mode, two fields count as equal, which keeps their relative order.
        if (_sortingType == ObjectsSortingType.NameExceptFields && x.MetadataItem != null && x.MetadataItem.Type == MetadataType.Field && y.MetadataItem != null && y.MetadataItem.Type == MetadataType.Field)
          return ByOrder(0);

        // Captions are compared ordinally and case-insensitively, so "orders" and "Orders" tie.
        return ByOrder(String.Compare(x.GetDisplayCaption(), y.GetDisplayCaption(), StringComparison.OrdinalIgnoreCase));
      }

      if (_sortingType == ObjectsSortingType.TypeName || _sortingType == ObjectsSortingType.TypeNameExceptFields)
      {
        MetadataItem metadataItem1 = x.MetadataItem;
        MetadataItem metadataItem2 = y.MetadataItem;
        if (metadataItem1 != null && metadataItem2 != null)
        {
          if (_sortingType == ObjectsSortingType.TypeNameExceptFields && metadataItem1.Type == MetadataType.Field && metadataItem2.Type == MetadataType.Field)
            return ByOrder(0);

          // Type order decides first and captions break ties, so two items of the same type sort
          // by caption.
          int compareMetadataItemsTypes = Helpers.CompareMetadataItemsTypes(metadataItem1, metadataItem2);
          if (compareMetadataItemsTypes == 0)
            compareMetadataItemsTypes = String.Compare(x.GetDisplayCaption(), y.GetDisplayCaption(), StringComparison.OrdinalIgnoreCase);

          return ByOrder(compareMetadataItemsTypes);

        }
        // Items that both lack a MetadataItem are ordered among themselves by caption.
        if (metadataItem1 == null && metadataItem2 == null)
          return ByOrder(String.Compare(x.GetDisplayCaption(), y.GetDisplayCaption(), StringComparison.OrdinalIgnoreCase));

        // When only one side has no MetadataItem, that side sorts first in Asc and last in Desc.
        if (metadataItem1 == null)
          return ByOrder(-1);

        return ByOrder(1);
      }
      // Any other sorting type treats all items as equal.
      return ByOrder(0);
    }
    int ByOrder(int comparerResult)
    {
      // Asc keeps the result as is; Desc flips the sign.
      if (_asc == SQLOrderByOrders.Asc)
        return comparerResult;

      // Desc example: a raw 3 becomes -3, and 0 stays 0.
      if (comparerResult != 0)
        return -comparerResult;

      return 0;
    }
  }
}
