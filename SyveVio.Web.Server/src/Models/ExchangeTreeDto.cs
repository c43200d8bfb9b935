/*
 * Builds the state of a chain of drop-down lists used to browse a metadata tree. Each
 * TreeSelectDto is built from one MetadataStructureItem: it loads that item's children and turns
 * each into an option whose value is the item's GUID in the session hash store, so a value sent
 * back by the client resolves through the same store. ExchangeTreeDto keeps these lists in order
 * and derives a slash-separated path from the option chosen in each. Both depend on
 * SessionStore.Current for the hash store, the localizer and the setting that adds an "All"
 * option.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace CyviNix.SyveVio.Web.Server.Models
{
    public class ExchangeTreeDto
    {
        public string Action = "";
        public string Filter = "";
        public bool? ItemsListIncomplete = false;
        public int? ItemsPacketSize = 30;
        public int? ItemsStart = 0;
        public List<TreeSelectDto> Selects;

	    public List<DataSourceDto> Items;

		public int? ItemsCount;

		string path = "";
		public string Path
		{
			get
			{
				return GetPath();
			}

			set
			{
				if (path != value)
					SetPath(value);
			}
		}

		private string GetPath()
		{
			var result = "";

			foreach (var s in Selects)
			{
				string caption="";
				string value = s.GetSelectedValue();
				if (value=="*")
				{
					caption = value;
				}
				else 
				{
					MetadataStructureItem item = SessionStore.Current.HashStore.GetObject(value) as MetadataStructureItem;
					if (item != null)
					{
						caption = item.GetDisplayCaption();
						// When the item has no display caption, its quoted metadata name is used
						// instead.
						if (String.IsNullOrEmpty(caption) && item.MetadataItem != null)
							caption = item.MetadataItem.NameQuoted;
					}
                }
				if (!String.IsNullOrEmpty(caption))
					result = result + "/" + caption; 
			}
			return result;
		}
		private void SetPath(string value)
		{
            
		}

		public bool ShowAllItemInGroupingSelectLists
		{
			get
			{
				// Outside an HTTP request this returns false without touching the session store.
				if (HttpContext.Current == null)
					return false;

				return SessionStore.Current.ShowAllItemInGroupingSelectLists;

			}
		}

		public ExchangeTreeDto()
        {
	        // Selects is created here so that GetPath can always iterate it.
	        Selects = new List<TreeSelectDto>();
        }
    }


	
	
	
    public class TreeSelectDto
    {
		public TreeSelectDto()
		{
		}

        public TreeSelectDto(MetadataStructureItem item): this(item, "")
        {

        }

        /// <summary>
        /// The folder is turned into its hash-store GUID string, the same form used for option
        /// values, so it can match one of them.
        /// </summary>
        public TreeSelectDto(MetadataStructureItem item, MetadataStructureItem activeFolder)
			: this(item, SessionStore.Current.HashStore.GetGuid(activeFolder, HashStoreType.MetaData).ToString())
        {
			
		}

		public TreeSelectDto(MetadataStructureItem item, string selectedValue)
		{
			Label = item.GetDisplayCaption();
			Guid = SessionStore.Current.HashStore.GetGuid(item, HashStoreType.MetaData);

			if (item.MetadataItem != null)
				Type = item.MetadataItem.Type;

			// Children must be loaded before Items is counted and listed below.
			item.LoadChildItems();

			// The placeholder and "All" entries appear only when there is more than one child.
			// With a single child, GetSelectedOption treats that one option as chosen.
			if (item.Items.Count > 1)
			{
				// "All" is preselected when the setting is on and either "*" was chosen, or this
				// is a namespace with nothing chosen.
				bool selected = SessionStore.Current.ShowAllItemInGroupingSelectLists && (selectedValue=="*" ||
					((item.MetadataItem != null && (item.MetadataItem.Type & MetadataType.Namespaces) != 0) && String.IsNullOrEmpty(selectedValue)));

                // The disabled placeholder is selected only when nothing was chosen and "All" is
                // not preselected.
                Options.Add(new SelectOptionDto
                {
					Text = SessionStore.Current.Localizer.Strings.Select,
                    Value = "",
                    IsSelected = String.IsNullOrEmpty(selectedValue) && !selected,
                    Disabled = true
                });

                if (SessionStore.Current.ShowAllItemInGroupingSelectLists)
                {
                    Options.Add(new SelectOptionDto
                    {
                        Text = SessionStore.Current.Localizer.Strings.All,
                        Value = "*",
                        IsSelected = selected
                    });
                }

			}

		    foreach (var obj in item.Items)
		    {
				// An option is selected when the value matches its GUID string, its caption or its
				// metadata name, so several options can be selected together.
				Options.Add(new SelectOptionDto {
					Text = obj.GetDisplayCaption()	, 
					Value = SessionStore.Current.HashStore.GetGuid(obj, HashStoreType.MetaData).ToString(), 
					IsSelected = !String.IsNullOrEmpty(selectedValue) && 
					(SessionStore.Current.HashStore.GetGuid(obj, HashStoreType.MetaData).ToString() == selectedValue || 
						obj.Caption==selectedValue || (obj.MetadataItem!=null && obj.MetadataItem.Name==selectedValue))});
		    }

		}


	    public List<SelectOptionDto> Options = new List<SelectOptionDto>();
		public string SelectedValue;

        public SelectOptionDto GetSelectedOption()
        {
			// A list with exactly one option returns it even when its IsSelected flag is not set.
			if (Options.Count == 1)
				return Options[0];
            // Returns the first option marked selected, or null when none is, which
            // GetSelectedValue turns into an empty string.
            return Options.Find(o => o.IsSelected == true);
        }

        public string GetSelectedValue()
        {
            var value = GetSelectedOption();
            if (value == null)
                return string.Empty;
            return value.Value;
        }


        /// <summary>
        /// Starts as the all-zero GUID until a constructor assigns the item's hash-store GUID.
        /// </summary>
        public Guid? Guid = new Guid();

        public string Label;
        public MetadataType Type;

        public bool IsChanged = false;

	
	}

	public class SelectOptionDto
	{
		public string Value;
		public string Text;

		public bool? IsSelected;
		public bool? Disabled = false;

		public SelectOptionDto()
		{			
		}
		/// <summary>
		/// The text serves as both the label and the submitted value.
		/// </summary>
		public SelectOptionDto(string text)
		{
			Text = text;
			Value = text;
			IsSelected = false;
		}

	}
}
