/*
 * Orders the nodes of a metadata structure tree according to the sorting type set in the supplied
 * options. Each node is first mapped to its structure item through the controller, then compared
 * by display caption, or by metadata item type with caption as tie-breaker. The "except fields"
 * modes report any two field items as equal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

internal class MetadataTreeComparer : IComparer
{
    private readonly DatabaseSchemaTreeOptions options;
    private readonly MetadataStructureTreeController controller;

    public MetadataTreeComparer(DatabaseSchemaTreeOptions options, MetadataStructureTreeController controller)
    {
        this.options = options;
        this.controller = controller;
    }

    public int Compare(object x, object y)
    {
        MetadataStructureItem msx = controller.GetMetadataStructureItemByTreeNode(x);
        MetadataStructureItem msy = controller.GetMetadataStructureItemByTreeNode(y);

        switch (options.SortingType)
        {
            case ObjectsSortingType.Name:
            case ObjectsSortingType.NameExceptFields:
                // Two fields compare equal only in NameExceptFields mode. All other pairs compare
                // by caption, ordinal and case-insensitive, so "orders" and "Orders" are equal.
                if (options.SortingType == ObjectsSortingType.NameExceptFields &&
                    msx.MetadataItem != null && msx.MetadataItem.Type == MetadataType.Field &&
                    msy.MetadataItem != null && msy.MetadataItem.Type == MetadataType.Field)
                    return 0;

                return string.Compare(msx.GetDisplayCaption(), msy.GetDisplayCaption(),
                    StringComparison.OrdinalIgnoreCase);
            case ObjectsSortingType.TypeName:
            case ObjectsSortingType.TypeNameExceptFields:
                var m1 = msx.MetadataItem;
                var m2 = msy.MetadataItem;

                if (m1 != null && m2 != null)
                {
                    if (options.SortingType == ObjectsSortingType.TypeNameExceptFields &&
                        m1.Type == MetadataType.Field &&
                        m2.Type == MetadataType.Field)
                        return 0;

                    // Type decides first, and the caption breaks ties only when the types compare
                    // equal.
                    int res = Helpers.CompareMetadataItemsTypes(m1, m2);

                    if (res == 0)
                        res = string.Compare(msx.GetDisplayCaption(), msy.GetDisplayCaption(),
                            StringComparison.OrdinalIgnoreCase);

                    return res;
                }

                // A node with a metadata item sorts after one without. If only x has an item the
                // result is 1, and if only y has one it is -1.
                if (m1 != null)
                    return 1;

                return m2 != null ? -1 : string.Compare(msx.GetDisplayCaption(), msy.GetDisplayCaption(),
                    StringComparison.OrdinalIgnoreCase);
        }

        // Any other sorting type returns 0, so the comparer imposes no order for it.
        return 0;
    }
}
}
