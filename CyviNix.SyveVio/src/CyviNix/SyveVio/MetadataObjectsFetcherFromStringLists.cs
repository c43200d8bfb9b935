/*
 * Supplies object names from string lists filled by the caller and marks each name as user or
 * system. Init merges UserObjects and then SystemObjects into AllObjects without duplicates, and
 * fills whichever of the two lists is empty from AllObjects. NextRecord then walks AllObjects in
 * order.
 */
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Fetcher for metadata objects from string lists.
	/// </summary>
	public class MetadataObjectsFetcherFromStringLists : BaseMetadataObjectsFetcher
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MetadataObjectsFetcherFromStringLists"/> class.
		/// </summary>
		/// <param name="objects">metadata objects list.</param>
		/// <param name="loadingOptions">metadata loading options.</param>
		public MetadataObjectsFetcherFromStringLists(MetadataList objects, MetadataLoadingOptions loadingOptions) : base(objects, loadingOptions)
		{
		}

		private int index = -1;

		private readonly List<string> _UserObjects = new List<string>();
		public List<string> UserObjects
		{
			get { return _UserObjects; }
		}

		private readonly List<string> _SystemObjects = new List<string>();
		public List<string> SystemObjects
		{
			get { return _SystemObjects; }
		}

		private readonly List<string> _AllObjects = new List<string>();
		public List<string> AllObjects
		{
			get { return _AllObjects; }
		}

		public override void Init()
		{
			for (int i = 0; i < UserObjects.Count; i++)
			{
				string strObjectName = UserObjects[i];
				if (AllObjects.IndexOf(strObjectName) == -1)
					AllObjects.Add(strObjectName);
			}

			for (int i = 0; i < SystemObjects.Count; i++)
			{
				string strObjectName = SystemObjects[i];
				if (AllObjects.IndexOf(strObjectName) == -1)
					AllObjects.Add(strObjectName);
			}

			// Only entries the caller put into AllObjects directly can land here, since the merge
			// has added only system names; for example, All [A, B], System [B] and an empty User
			// list give User [A].
			if (UserObjects.Count == 0)
				for (int i = 0; i < AllObjects.Count; i++)
				{
					string strObjectName = AllObjects[i];
					if (SystemObjects.IndexOf(strObjectName) == -1)
						UserObjects.Add(strObjectName);
				}

			if (SystemObjects.Count == 0)
				for (int i = 0; i < AllObjects.Count; i++)
				{
					string strObjectName = AllObjects[i];
					if (UserObjects.IndexOf(strObjectName) == -1)
						SystemObjects.Add(strObjectName);
				}
		}

		protected override bool CalcSystemFlag()
		{
			// An object counts as system whenever it is absent from UserObjects, whether or not it
			// is listed in SystemObjects.
			return _UserObjects.IndexOf(AllObjects[index]) == -1;
		}

		protected override string CalcObjectName()
		{
			return AllObjects[index];
		}

		protected override bool NextRecord()
		{
			// This works as a single bounds test: index moves from -1 through AllObjects, and
			// false is returned after the last entry.
			while (index < AllObjects.Count - 1)
			{
				index++;
				return true;
			}

			return false;
		}
	}
}
