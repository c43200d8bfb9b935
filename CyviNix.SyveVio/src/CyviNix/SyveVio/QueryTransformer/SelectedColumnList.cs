using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml;

namespace CyviNix.SyveVio.QueryTransformer
{
	/// <summary>
	/// Selected column list.
	/// </summary>
	public class SelectedColumnList : UpdatablePersistent, IEnumerable<KeyValuePair<SelectedColumn, string>>
	{
		#region private
		/// <summary>internal storage</summary>
		private List<KeyValuePair<SelectedColumn, string>> storage;
		#endregion

		#region public
		/// <summary>
		/// <para>Provides access to this property is provided through the collection's indexer in C#.</para>
		/// <para><b>Get Item</b> Gets the <see cref="T:SelectedColumn">SelectedColumn</see> at index value.</para>
		/// <para>In C#, this property is the indexer for the SelectedColumnList class.</para>
		/// </summary>
		public SelectedColumn this[int index] { get { return storage[index].Key; } }

		/// <summary>Gets the number of objects currently accommodated by the SelectedColumnList.</summary>
		public int Count { get { return storage.Count; } }
		#endregion

		/// <summary>
		/// Creates a new instance of <see cref="T:SelectedColumnList">SelectedColumnList</see>.
		/// </summary>
		public SelectedColumnList(UpdatablePersistent parent)
			: base(parent)
		{
			storage = new List<KeyValuePair<SelectedColumn, string>>();
		}

		public override void Dispose()
		{
			if (storage != null)
			{
				storage.Clear();
				storage = null;
			}
			base.Dispose();
		}

		#region public
		/// <summary>
		/// Retrieves an alias of the <see cref="T:SelectedColumn">SelectedColumn</see> at specified position in the <see cref="T:SelectedColumnList">SelectedColumnList</see>.
		/// </summary>
		/// <param name="index">int</param>
		/// <returns>string</returns>
		public string GetAlias(int index)
		{
			return storage[index].Value;
		}

		/// <summary>
		/// Changed the <paramref name="alias">alias</paramref> for a <see cref="T:SelectedColumn">SelectedColumn</see> at a specified position in the list.
		/// </summary>
		/// <param name="index">int.</param>
		/// <param name="alias">string.</param>
		public void SetAlias(int index, string alias)
		{
			using (new UpdateRegion(this))
			{
				KeyValuePair<SelectedColumn, string> pair = storage[index];
				storage[index] = new KeyValuePair<SelectedColumn, string>(pair.Key, alias);
				NotifyUpdated();
			}
		}

		/// <summary>Adds a <paramref name="item">SelectedColumn</paramref> with a its <paramref name="alias">alias</paramref> to the end of the <see cref="T:SelectedColumnList">SelectedColumnList</see>.</summary>
		public int Add(SelectedColumn item, string alias)
		{
			using (new UpdateRegion(this))
			{
				storage.Add(new KeyValuePair<SelectedColumn, string>(item, alias));
				NotifyUpdated();
				return storage.Count - 1;
			}
		}

		/// <summary>Removes all objects from the SelectedColumnList.</summary>
		public void Clear()
		{
			if (Count > 0)
			{
				using (new UpdateRegion(this))
				{
					storage.Clear();
					NotifyUpdated();
				}
			}
		}

		/// <summary>Removes the <see cref="T:SelectedColumn">SelectedColumn</see> at the specified index of the SelectedColumnList.</summary>
		public void Delete(int index)
		{
			using (new UpdateRegion(this))
			{
				storage.RemoveAt(index);
				NotifyUpdated();
			}
		}

		/// <summary>Searches for the SelectedColumn, and returns the zero-based index of the first occurrence within the entire <see cref="T:SelectedColumnList">SelectedColumnList</see>.</summary>
		public int IndexOf(SelectedColumn item)
		{
			for (int i = 0; i < storage.Count; i++)
				if (storage[i].Key == item)
					return i;

			return -1;
		}

		/// <summary>Searches for the SelectedColumn that references the output column, and returns the zero-based index of the first occurrence within the entire <see cref="T:SelectedColumnList">SelectedColumnList</see>.</summary>
		public int IndexOf(OutputColumn column)
		{
			for (int i = 0; i < Count; i++)
				if (storage[i].Key.Column == column)
					return i;

			return -1;
		}

		/// <summary>Searches for the SelectedColumn with the specified expression, and returns the zero-based index of the first occurrence within the entire <see cref="T:SelectedColumnList">SelectedColumnList</see>.</summary>
		public int IndexOf(string expression)
		{
			for (int i = 0; i < Count; i++)
				if (storage[i].Key.Expression == expression)
					return i;

			return -1;
		}

		/// <summary>Removes the SelectedColumn from the SelectedColumnList.</summary>
		/// <returns>The index of the removed item.</returns>
		public int Remove(SelectedColumn item)
		{
			int result = IndexOf(item);
			if (result != -1)
				Delete(result);
			return result;
		}

		/// <summary>Removes the SelectedColumn that references the output column from the SelectedColumnList.</summary>
		/// <returns>The index of the removed item.</returns>
		public int Remove(OutputColumn column)
		{
			int result = IndexOf(column);
			if (result != -1)
				Delete(result);
			return result;
		}

		/// <summary>Removes the SelectedColumn with the specified expression from the SelectedColumnList.</summary>
		/// <returns>The index of the removed item.</returns>
		public int Remove(string expression)
		{
			int result = IndexOf(expression);
			if (result != -1)
				Delete(result);
			return result;
		}

		public IEnumerator<KeyValuePair<SelectedColumn, string>> GetEnumerator()
		{
			return storage.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		#endregion

		#region internal
		/// <summary>
		/// Internal serialization routine.
		/// </summary>
		internal void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("SelectedColumns");

			foreach (KeyValuePair<SelectedColumn, string> item in storage)
			{
				writer.WriteStartElement("Item");

				if (item.Key.Column != null)
					writer.WriteAttributeString("column", item.Key.Column.Name);

				writer.WriteAttributeString("expression", item.Key.Expression);
				writer.WriteAttributeString("alias", item.Value);

				writer.WriteEndElement();
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// Internal Deserialization routine.
		/// </summary>
		/// <param name="reader">reader</param>
		/// <param name="queryTransformer">QueryTransformer</param>
		internal void ReadXml(QueryTransformer queryTransformer, XmlReader reader)
		{
			// Clear the selected columns list first
			Clear();

			if (reader.IsEmptyElement)
				return;

			Int32 rootNodeDepth = reader.Depth;

			while (reader.Read())
			{
				// break loop when we leave the element
				if (reader.Depth <= rootNodeDepth)
					break;

				bool prop = reader.IsStartElement();

				// skip non start nodes, if any
				if (!prop)
					continue;

				switch (reader.LocalName)
				{
					case "Item":
						SelectedColumn SelectedColumn = new SelectedColumn();

						string Alias = SelectedColumn.ReadXml(queryTransformer, reader);

						// ignore this column, if it has no expression and no column reference
						if (SelectedColumn.Column == null && string.IsNullOrEmpty(SelectedColumn.Expression))
							break;

						// add selected column
						Add(SelectedColumn, Alias);
						break;
				}
			}
		}

		#endregion
	}
}
