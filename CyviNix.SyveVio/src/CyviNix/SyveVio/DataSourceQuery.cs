/*
 * Represents a derived table, a subquery used as a FROM item, whose field list mirrors the
 * subquery's output columns. LoadFromAST reaches the SubQuery behind the SQLFromQuery proxy and
 * subscribes to its metadata updates. Each update copies the fields, applies the column alias list
 * and resizes the datasource. Dispose removes the subscription, and the context menu can switch
 * the editor to the subquery.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using LocalizationKeys = CyviNix.SyveVio.Localization.TextLocalizer;

namespace CyviNix.SyveVio
{
	[ToolboxItem(false)]
	public class DataSourceQuery : DataSource
	{
	    private SubQuery _Query;

		public SubQuery Query
		{
			get { return _Query; }
		}

		/// <summary> 
		/// Initializes FromTable dataSource
		/// </summary>
		/// <param name="owner">DataSources collection</param>
		/// <param name="updateParent">Parent container handle</param>
        public DataSourceQuery(DataSourceGroup owner, DataSourceGroup updateParent, QueryBuilder queryBuilder)
			: base(owner, updateParent, queryBuilder)
		{
		}
		
		public override void Dispose()
		{
            // Assumes LoadFromAST has already run, since Query is only set there.
            Query.Metadata.Updated -= QueryMetadataUpdated;
			base.Dispose();
		}

        protected void SwitchToDerivedTableEvent(object sender, EventArgs e)
        {
            SwitchToSubqueryTab();
        }

	    public override bool LoadFromAST(SQLFromSource fs)
	    {
	        using (new UpdateRegion(this))
	        {
	            bool res = base.LoadFromAST(fs);
	            // fs must be an SQLFromQuery wrapping a SubSelectStatementProxy, or the casts
	            // throw.
	            _Query = ((SubSelectStatementProxy) ((SQLFromQuery) fs).SubQuery).SubQuery;
	            Query.Metadata.Updated += QueryMetadataUpdated;
	            return res;
	        }
	    }

	    public override ICustomContextMenu GetPopupMenu()
		{
			// form popup menu
			ICustomContextMenu popupMenu = ControlFactory.GetCustomContextMenu();
			popupMenu.AddItem(Helpers.Localizer.GetString(LocalizationKeys.strSwitchToDerivedTable, Constants.strSwitchToDerivedTable), new EventHandler(SwitchToDerivedTableEvent), false, true, null,null);
			popupMenu.AddItem(Helpers.Localizer.GetString(LocalizationKeys.strRemove, Constants.strRemove), new EventHandler(DisposeInUpdateRegion), false, true, null,null);
			popupMenu.AddItem(Helpers.Localizer.GetString(LocalizationKeys.strStrAftofitHeight, Constants.strStrAftofitHeight), new EventHandler(TuneHeightEvent), false, true, null,null);			
			popupMenu.AddSeparator();
			popupMenu.AddItem(Helpers.Localizer.GetString(LocalizationKeys.strEdit, Constants.strEdit), new EventHandler(OnEditPropsEvent), false, true, null,null);

			return popupMenu;
		}

		public void SwitchToSubqueryTab()
		{
			// Making the subquery active is what moves the editor to its tab.
			QueryBuilder.ActiveSubQuery = Query;
		}

        private void QueryMetadataUpdated(object sender, EventArgs e)
		{
			ReloadFieldsFromUnderlyingSubquery();
		}

		protected override bool IsDeletedFieldsCleaned()
		{
			return true;
		}

		protected void ReloadFieldsFromUnderlyingSubquery()
		{
			using (Metadata.GetUpdateRegion())
			{
				// The fields are replaced with a copy of the subquery's metadata, and any column
				// alias list then overrides the names.
				Metadata.Assign(Query.Metadata);
                AstAliasExpressionsList derAlias = FromSource.ColumnNamesList;
				if (derAlias != null)
				{
					IList<MetadataField> fields = Metadata.Fields.GetItems();
					for (int i = 0; i < fields.Count; i++)
					{
						MetadataField f = fields[i];
						// Field i takes alias i where one exists; a field without an alias gets a
						// new alias with its own name. Example: 3 fields and aliases (x, y) give
						// fields x, y and the original third name, with a third alias appended.
						if (i < derAlias.Count && derAlias[i].Alias != null)
							f.Name = derAlias[i].Alias.Token;
						else
						{
							SQLAliasExpression alias = new SQLAliasExpression(SQLContext);
							alias.Alias = new AstTokenIdentifier(SQLContext, f.Name);
							derAlias.Add(alias);
						}
					}
					// Trims surplus aliases, so 4 aliases over 3 fields become 3.
					derAlias.Count = Metadata.Count;
				}

                SortFields();
			}

			// Height is tuned after the metadata region closes, once the field list has its final
			// size.
			TuneHeightEvent(this, EventArgs.Empty);
		}

		public override void RefreshMetadata()
		{
			ReloadFieldsFromUnderlyingSubquery();
		}
	}
}
