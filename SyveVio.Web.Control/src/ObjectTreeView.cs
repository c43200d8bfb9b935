/*
 * Renders the metadata object tree's client container as a server control. AutoExpandSingleNode
 * and ShowFields are held on the control and copied into SessionStore.Current during Init. The
 * expand level and the sort settings are read and written straight through the session store, with
 * fixed defaults when there is no session. PreRender adjusts CssClass. RenderContents builds a div
 * holding a filter box, a single loading node, a hidden list for filtered items and an overlay,
 * and copies paging attributes from the session onto it.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Web.Configuration;
using System.Web.UI.HtmlControls;
using CyviNix.SyveVio.Web.Server;

namespace CyviNix.SyveVio.Web.Control
{
	/// <summary>
	/// The <b>ObjectTreeView</b> control.
	/// </summary>
	[ToolboxData("<{0}:ObjectTree runat=server />")]
    public class ObjectTreeView : BaseControl
	{
		/// <summary>
		/// The value reaches the session store only in OnInit, so assigning it after Init does not
		/// update the session during that request.
		/// </summary>
		private bool _autoExpandSingleNode = true;

		/// <summary>
		/// Determines whether the single root node of object tree must be expanded automatically or not.
		/// </summary>
		public bool AutoExpandSingleNode
		{
			get { return _autoExpandSingleNode; }
			set { _autoExpandSingleNode = value; }
		}

	    [Description("Show fields in tree")]
	    [DefaultValue(false)]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Category("Appearance")]
        public bool ShowFields { get; set; }

        [System.ComponentModel.Category("Appearance")]
        [DefaultValue(false)]
        [Bindable(true), Description("Show descriptions in tree")]
        public bool ShowDescriptons { get; set; }

        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue(1), Description("Level of tree nodes auto-expanding. Default is 1. Use -1 to expand all nodes.")]
        public int DefaultExpandLevel
        {
            // With no session store this reads 1 and assignments are dropped; with one, the level
            // is shared by everything using that session.
            get { return SessionStore.Current != null ? SessionStore.Current.DefaultExpandLevel : 1; }
            set
            {
                if (SessionStore.Current != null)
                {
                    SessionStore.Current.DefaultExpandLevel = value;
                }
            }
        }

		[Bindable(true)]
		[DefaultValue(ObjectsSortingType.Name)]
		[Description("Metadata objects sorting.")]
        [Browsable(true)]
		public ObjectsSortingType SortingType
		{
            // Follows the same session-backed pattern, falling back to Name and ignoring writes
            // when there is no session.
            get { return SessionStore.Current != null ? SessionStore.Current.MetadataItemsSortingType : ObjectsSortingType.Name; }
            set
            {
                if (SessionStore.Current != null)
                {
                    SessionStore.Current.MetadataItemsSortingType = value;
                }
            }
		}

		[Bindable(true)]
		[DefaultValue(SQLOrderByOrders.Asc)]
		[Description("Metadata objects sorting order.")]
        [Browsable(true)]
		public SQLOrderByOrders SortOrder
		{
            // Falls back to Asc with no session; the order is stored next to SortingType in the
            // session store.
            get { return SessionStore.Current != null ? SessionStore.Current.MetadataItemsSortOrder : SQLOrderByOrders.Asc; }
            set
            {
                if (SessionStore.Current != null)
                {
                    SessionStore.Current.MetadataItemsSortOrder = value;
                }
            }
		}

	    // Client module
		public override string ClientID
		{
            // The id is fixed regardless of the naming container, so every instance reports
            // "qb-ui-tree-view".
            get { return "qb-ui-tree-view"; }
		}

		/// <summary>
		/// Raises the Init event for ObjectTree control.
		/// </summary>
		/// <param name="e">The event data</param>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
            // The copy runs after base.OnInit, and values declared in markup are already applied
            // by then, so the session sees them.
            if (SessionStore.Current != null)
            {
                SessionStore.Current.ShowFields = this.ShowFields;
                SessionStore.Current.AutoExpandSingleNode = this.AutoExpandSingleNode;
            }
		}

        protected override void OnPreRender(EventArgs e)
        {
            // Assigning rather than appending replaces any CssClass set in markup when ShowFields
            // is on; otherwise the existing class is kept and " block-flat" is appended once
            // (CssClass is kept in view state, so a postback already has it).
            if (this.ShowFields)
            {
                this.CssClass = "showFields";
            }

            // Padding both sides with spaces matches only a whole class token: "a block-flat" is
            // detected, but "block-flatter" is not, so that case still gets " block-flat"
            // appended.
            if (!(" " + this.CssClass + " ").Contains(" block-flat "))
                this.CssClass += " block-flat";
            base.OnPreRender(e);
        }

		/// <summary>
		/// Outputs the content of the ObjectTree control to a provided HtmlTextWriter output stream.
		/// </summary>
		/// <param name="output">Represents an output stream to render HTML content to.</param>
		protected override void RenderContents(HtmlTextWriter output)
		{
			base.RenderContents(output);

			// The div is built afresh on every render and never joins the control tree, so it
			// keeps no view state; the placeholder exists only to render it and is disposed
			// afterwards.
			using (PlaceHolder placeHolder = new PlaceHolder())
			{
				HtmlGenericControl treeViewDiv = new HtmlGenericControl("div");
				treeViewDiv.Attributes["class"] = "qb-ui-tree-view ui-widget disable-selection";
			    // This goes through the session-backed getter, so without a session the attribute
			    // is "1".
			    treeViewDiv.Attributes["DefaultExpandLevel"] = this.DefaultExpandLevel.ToString();
				if (ShowFields)
				{
					// With both flags on, the class becomes "qb-ui-tree-view ui-widget
					// disable-selection showFields showDescriptons".
					treeViewDiv.Attributes["class"] += " showFields";
				}
		        
		        if (ShowDescriptons)
		        {
	                treeViewDiv.Attributes["class"] += " showDescriptons";
		        }

	            // Paging attributes are emitted only when a session exists; otherwise the div
	            // carries none of them.
	            if (SessionStore.Current != null)
	            {
	                treeViewDiv.Attributes["VisiblePaginationLinksCount"] = SessionStore.Current.VisiblePaginationLinksCount.ToString();
	                treeViewDiv.Attributes["ItemsPerPage "] = SessionStore.Current.ItemsPerPage.ToString();
	                treeViewDiv.Attributes["PreloadedPagesCount"] = SessionStore.Current.PreloadedPagesCount.ToString();
	                treeViewDiv.Attributes["VisiblePaginationLinksCount"] = SessionStore.Current.VisiblePaginationLinksCount.ToString();
	            }

				// The static markup holds the filter input and its clear icon, one node labelled
				// with the localizer's Loading string (or "Loading..." without a session), and an
				// initially hidden container for filtered items.
				treeViewDiv.InnerHtml = @"<div id=""qb-ui-tree-item-filter-block"" class=""qb-ui-tree-item-filter-block"">
									<table class=""format-table""><tr>
										<td width=""1%""><div class=""icon-filter""></div></td>
										<td width=""98%""><input id=""qb-ui-tree-item-filter-input"" autocomplete=""off""></td>
										<td width=""1%""><div id=""qb-ui-tree-item-filter-clear"" class=""icon-cross""></div></td>
									</tr></table>
								</div>
                                <div class=""qb-ui-tree-item-block disable-selection"">								
									<div id=""qb-ui-tree-items""><ul><li class="" ""><div class=""node-expandable"">&nbsp;</div><span class=""tree-node loading"">" + (SessionStore.Current != null ? SessionStore.Current.Localizer.Strings.Loading : "Loading...") + @"</span></li></ul></div>
									<div id=""qb-ui-tree-filtered-items"" class=""qb-hidden""></div>
								</div>";

	            // Unlike in Grid, the overlay goes inside the tree div, after the item blocks,
	            // rather than straight after the base content.
	            treeViewDiv.InnerHtml += this.GetOverlay();

				placeHolder.Controls.Add(treeViewDiv);
				// The tree div is written after whatever base.RenderContents produced.
				placeHolder.RenderControl(output);
			}
		}

        private string GetOverlay()
        {
            return "<div class='qb-ui-overlay'></div>";
        }
    }
}
