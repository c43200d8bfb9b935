/*
 * Keeps a case-insensitive lookup from names and alt names to metadata items. Each registered item
 * is filed under the upper-cased form of its Name and, when set, of its AltName. The index
 * subscribes to both change events so it can move the item to a new key when a name changes. A
 * lookup takes the bucket for the upper-cased key and keeps only the items whose Name or AltName
 * compares equal under the item's own syntax provider, so the bucket is only a first filter.
 */
using System;
using System.Collections.Generic;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

class MetadataItemIndex : IDisposable
{
    /// <summary>
    /// Maps an upper-cased name to all items filed under it. An item appears twice in one bucket
    /// when its Name and AltName upper-case to the same text.
    /// </summary>
    readonly Dictionary<string, List<MetadataItem>> _identifiers = new Dictionary<string, List<MetadataItem>>();

    public void Dispose()
    {
        _identifiers.Clear();
    }

    void AddIdentifier(string key, MetadataItem item)
    {
        List<MetadataItem> items;
        
        // A bucket is created the first time its key is used.
        if (!_identifiers.TryGetValue(key, out items))
        {
            items = new List<MetadataItem>();
            _identifiers.Add(key, items);
        }

        items.Add(item);
    }

    /// <summary>
    /// Registering the same item twice files it twice and subscribes its handlers twice.
    /// </summary>
    public void RegisterItem(MetadataItem item)
    {
        if (!string.IsNullOrEmpty(item.Name))
        {
            string tupperName = item.Name.ToUpper();
            var refObj = item;
            AddIdentifier(tupperName, refObj);
        }

        item.NameChanged += TMetadataItem_NameChanged;

        if (!string.IsNullOrEmpty(item.AltName))
            AddIdentifier(item.AltName.ToUpper(), item);

        item.AltNameChanged += TMetadataItem_AltNameChanged;
    }

    void RemoveIdentifier(string key, MetadataItem item)
    {
        // The indexer throws KeyNotFoundException when the key was never filed, for example when
        // removing an item that was never registered.
        var items = _identifiers[key];
        items.Remove(item);
        // Empty buckets are dropped, so every key that remains has at least one item.
        if (items.Count == 0)
            _identifiers.Remove(key);
    }

    public void UnregisterItem(MetadataItem item)
    {
        // Handlers are removed first, so a name change during removal cannot add the item back to
        // a bucket.
        item.AltNameChanged -= TMetadataItem_AltNameChanged;
        
        if (!string.IsNullOrEmpty(item.AltName))
            RemoveIdentifier(item.AltName.ToUpper(), item);

        item.NameChanged -= TMetadataItem_NameChanged;
        if (!string.IsNullOrEmpty(item.Name))
            RemoveIdentifier(item.Name.ToUpper(), item);
    }

    /// <summary>
    /// The old name finds the bucket to leave, and the new name gives the bucket to join.
    /// </summary>
    void TMetadataItem_NameChanged(object sender, string oldName)
    {
        var item = (MetadataItem)sender;
        
        // oldName might be null intentionally
        if (!string.IsNullOrEmpty(oldName))
            RemoveIdentifier(oldName.ToUpper(), item);
        
        if (!string.IsNullOrEmpty(item.Name))
            AddIdentifier(item.Name.ToUpper(), item);
    }

    void TMetadataItem_AltNameChanged(object sender, string oldName)
    {
        var item = (MetadataItem)sender;
        
        // oldName might be null intentionally
        if (!string.IsNullOrEmpty(oldName))
            RemoveIdentifier(oldName.ToUpper(), item);
        
        if (!string.IsNullOrEmpty(item.AltName))
            AddIdentifier(item.AltName.ToUpper(), item);
    }

    public IList<MetadataItem> FindByName(string name)
    {
        var result = new List<MetadataItem>();

        List<MetadataItem> items;
        // A null name throws at ToUpper. Items in the bucket whose Name does not compare equal,
        // for example items found only through their AltName, are left out.
        if (_identifiers.TryGetValue(name.ToUpper(), out items))
            foreach (var item in items)
                if (item.SQLContext.SyntaxProvider.CompareNames(name, item.Name) == 0)
                    result.Add(item);

        return result;
    }

    public IList<MetadataItem> FindByAltName(string name)
    {
        var result = new List<MetadataItem>();

        List<MetadataItem> items;
        // Names and alt names share one set of buckets, so here an item is kept only when its
        // AltName matches.
        if (_identifiers.TryGetValue(name.ToUpper(), out items))
            foreach (var item in items)
                if (item.SQLContext.SyntaxProvider.CompareNames(name, item.AltName) == 0)
                    result.Add(item);

        return result;
    }
}
}
