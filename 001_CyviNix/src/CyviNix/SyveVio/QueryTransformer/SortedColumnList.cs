/*
 * Keeps an ordered list of sort entries and reports each change through the UpdatablePersistent
 * base via UpdateRegion and NotifyUpdated. Unlike SelectedColumnList, Add deduplicates. An entry
 * for the same OutputColumn, or for the same expression when the new item has no column, is
 * replaced in place rather than added again.
 */
using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio.QueryTransformer {
    public class SortedColumnList : UpdatablePersistent, IEnumerable<SortedColumn> {
        private List<SortedColumn> items;
        public SortedColumn this[int index] {
            get {
                return items[index];
            }
        }
        public int Count {
            get {
                return items.Count;
            }
        }
        public SortedColumnList(UpdatablePersistent parent) : base(parent) {
            items = new List<SortedColumn>();
        }
        public override void Dispose() {
            List<SortedColumn> list;
            list = items;
            if (list != null) {
                items.Clear();
                items = null;
            }
            base.Dispose();
        }
        /// <summary>
        /// Replacement keeps the old position. Example: with [A asc, B asc], adding a B desc entry
        /// gives [A asc, B desc] and returns 1. An item with a null Column is matched by expression
        /// alone, which can also hit an entry that has a column and equal expression text.
        /// </summary>
        public int Add(SortedColumn item) {
            int index = -1;
            using (new UpdateRegion(this)) {
                if (item.Column != null) {
                    index = IndexOf(item.Column);
                }
                else {
                    index = IndexOf(item.Expression);
                }
                if(index != -1) {
                    items[index] = item;
                }
                else {
                    items.Add(item);
                    index = items.Count - 1;
                }
                NotifyUpdated();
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
        /// SortedColumn does not override Equals, so List.IndexOf matches by reference.
        /// </summary>
        public int IndexOf(SortedColumn item) {
            return items.IndexOf(item);
        }
        public int IndexOf(OutputColumn column) {
            for (int i = 0; i < Count; i++) {
                OutputColumn current = items[i].Column;
                if(current == column) {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// String equality compares text by value and returns the first matching position, or -1.
        /// </summary>
        public int IndexOf(string expression) {
            for (int i = 0; i < Count; i++) {
                if (items[i].Expression == expression) {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Each Remove returns the former index, or -1 when nothing matched and the list is
        /// unchanged.
        /// </summary>
        public int Remove(SortedColumn item) {
            int index = items.IndexOf(item);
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
        public IEnumerator<SortedColumn> GetEnumerator() {
            return items.GetEnumerator();
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }
}
