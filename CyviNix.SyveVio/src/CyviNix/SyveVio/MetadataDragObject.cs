using System.Collections.Generic;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Data of a drag started in a metadata tree: the dragged metadata items and the structure items that show them.
	/// </summary>
	public class MetadataDragObject
	{
		private readonly List<MetadataItem> metadataDragged = new List<MetadataItem>();
		private readonly List<MetadataStructureItem> draggedStructureItems = new List<MetadataStructureItem>();

		public List<MetadataItem> MetadataDragged
		{
			get { return this.metadataDragged; }
		}

		public List<MetadataStructureItem> DraggedStructureItems
		{
			get { return this.draggedStructureItems; }
		}
	}
}
