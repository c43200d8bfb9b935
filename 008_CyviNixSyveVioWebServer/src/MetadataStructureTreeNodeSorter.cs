using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio.Web.Server
{
  /// <summary>
  /// Orders tree items by caption, by kind, or by both, and reverses the order when any direction
  /// other than None is given.
  /// </summary>
  class MetadataStructureTreeNodeSorter : IComparer<MetadataStructureItem>
  {
    private readonly ObjectsSortingType _sortingType;
    private readonly SQLOrderByOrders _asc;

    public MetadataStructureTreeNodeSorter(ObjectsSortingType sortingType, SQLOrderByOrders asc = SQLOrderByOrders.None)
    {
      _sortingType = sortingType;
      _asc = asc;
    }

    public int Compare(MetadataStructureItem x, MetadataStructureItem y)
    {
      if (_sortingType == ObjectsSortingType.Name || _sortingType == ObjectsSortingType.NameAndKind)
      {
        // In name-and-kind mode, two datasources count as equal, which keeps their relative order.
        if (_sortingType == ObjectsSortingType.NameAndKind && x.MetadataItem != null && x.MetadataItem.Type == MetadataType.Datasource && y.MetadataItem != null && y.MetadataItem.Type == MetadataType.Datasource)
          return ByOrder(0);

        return ByOrder(String.Compare(x.GetDisplayCaption(), y.GetDisplayCaption(), StringComparison.OrdinalIgnoreCase));
      }

      if (_sortingType == ObjectsSortingType.Kind || _sortingType == ObjectsSortingType.KindAndName)
      {
        MetadataItem metadataItem1 = x.MetadataItem;
        MetadataItem metadataItem2 = y.MetadataItem;
        if (metadataItem1 != null && metadataItem2 != null)
        {
          if (_sortingType == ObjectsSortingType.KindAndName && metadataItem1.Type == MetadataType.Datasource && metadataItem2.Type == MetadataType.Datasource)
            return ByOrder(0);

          int compareMetadataItemsTypes = Helpers.CompareMetadataItemsTypes(metadataItem1, metadataItem2);
          if (compareMetadataItemsTypes == 0)
            compareMetadataItemsTypes = String.Compare(x.GetDisplayCaption(), y.GetDisplayCaption(), StringComparison.OrdinalIgnoreCase);

          return ByOrder(compareMetadataItemsTypes);

        }
        if (metadataItem1 == null && metadataItem2 == null)
          return ByOrder(String.Compare(x.GetDisplayCaption(), y.GetDisplayCaption(), StringComparison.OrdinalIgnoreCase));

        // An item without metadata sorts before one that has metadata, unless the order is
        // reversed.
        if (metadataItem1 == null)
          return ByOrder(-1);

        return ByOrder(1);
      }
      return ByOrder(0);
    }
    int ByOrder(int comparerResult)
    {
      // None keeps the result as is; any other value, even one meaning ascending, flips the sign.
      if (_asc == SQLOrderByOrders.None)
        return comparerResult;

      if (comparerResult != 0)
        return -comparerResult;

      return 0;
    }
  }
}
