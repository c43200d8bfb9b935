/*
 * Keeps an ordered list of selected columns, each stored with an alias as a key/value pair. Each
 * change runs inside an UpdateRegion on this object and calls NotifyUpdated, so it is reported
 * through the UpdatablePersistent base. Entries can be found by SelectedColumn instance, by
 * OutputColumn or by expression text, and each Remove overload reuses the matching lookup and then
 * Delete.
 */
using System.Collections.Generic;

namespace CyviNix.SyveVio.QueryTransformer {
    public class SelectedColumnList : UpdatablePersistent, IEnumerable<KeyValuePair<SelectedColumn, string>> {
        /// <summary>
        /// Entries are addressed by position: the indexer, the alias methods and Delete all take an
        /// index, and duplicates are allowed because Add does no lookup.
        /// </summary>
        private List<KeyValuePair<SelectedColumn, string>> items;
        public SelectedColumn this[int index] {
            get {
                return items[index].Key;
            }
        }
        public int Count {
            get {
                return items.Count;
            }
        }
        public SelectedColumnList(UpdatablePersistent parent) : base(parent) {
            items = new List<KeyValuePair<SelectedColumn, string>>();
        }
        /// <summary>
        /// Clears and drops the list before base disposal; members must not be used after Dispose,
        /// since items becomes null.
        /// </summary>
        public override void Dispose() {
            List<KeyValuePair<SelectedColumn, string>> list;
            list = items;
            if (list != null) {
                items.Clear();
                items = null;
            }
            base.Dispose();
        }
        public string GetAlias(int index) {
            return items[index].Value;
        }
        /// <summary>
        /// KeyValuePair is immutable, so the alias is changed by storing a new pair that keeps the
        /// same SelectedColumn.
        /// </summary>
        public void SetAlias(int index, string alias) {
            KeyValuePair<SelectedColumn, string> entry;
            using (UpdateRegion region = new UpdateRegion(this)) {
                entry = items[index];
                items[index] = new KeyValuePair<SelectedColumn, string>(entry.Key, alias);
                NotifyUpdated();
            }
        }
        /// <summary>
        /// Appends without checking for an existing entry and returns the new position, e.g. 2 when
        /// the list already held two items.
        /// </summary>
        public int Add(SelectedColumn item, string alias) {
            int index;
            using (new UpdateRegion(this)) {
                items.Add(new KeyValuePair<SelectedColumn, string>(item, alias));
                NotifyUpdated();
                index = items.Count - 1;
            }
            return index;
        }
        /// <summary>
        /// An empty list is left alone, so clearing it raises no update.
        /// </summary>
        public void Clear() {
            if (Count > 0) {
                using (new UpdateRegion(this)) {
                    items.Clear();
                    NotifyUpdated();
                }
            }
        }
        public void Delete(int index) {
            using (new UpdateRegion(this)) {
                items.RemoveAt(index);
                NotifyUpdated();
            }
        }
        /// <summary>
        /// SelectedColumn defines no equality of its own, so this matches by reference and returns
        /// the first match or -1.
        /// </summary>
        public int IndexOf(SelectedColumn item) {
            for (int i = 0; i < items.Count; i++) {
                KeyValuePair<SelectedColumn, string> entry = items[i];
                if (entry.Key == item) {
                    return i;
                }
            }
            return -1;
        }
        public int IndexOf(OutputColumn column) {
            for (int i = 0; i < Count; i++) {
                KeyValuePair<SelectedColumn, string> entry = items[i];
                if (entry.Key.Column == column) {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// String equality compares by value, so this finds the first entry with equal expression
        /// text, and null matches an entry whose expression is null.
        /// </summary>
        public int IndexOf(string expression) {
            for (int i = 0; i < Count; i++) {
                KeyValuePair<SelectedColumn, string> entry = items[i];
                if (entry.Key.Expression == expression) {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Each Remove returns the index the entry had before removal, or -1 when nothing matched
        /// and the list is unchanged.
        /// </summary>
        public int Remove(SelectedColumn item) {
            int index = IndexOf(item);
            if (index != -1) {
                Delete(index);
            }
            return index;
        }
        public int Remove(OutputColumn column) {
            int index = IndexOf(column);
            if (index != -1) {
                Delete(index);
            }
            return index;
        }
        public int Remove(string expression) {
            int index = IndexOf(expression);
            if (index != -1) {
                Delete(index);
            }
            return index;
        }
        public IEnumerator<KeyValuePair<SelectedColumn, string>> GetEnumerator() {
            return items.GetEnumerator();
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }
}
