/*
 * Represents a table-like FROM item built on an SQLFromObject, which can also point to a common
 * table expression. When the loaded AST references a CTE, LoadFromAST subscribes to the CTE's
 * metadata updates and disposal. The field list is then copied from the CTE, and the datasource
 * disposes itself when the CTE goes away; Dispose removes both handlers again. The caption, the
 * context menu and the name used in generated SQL all prefer the CTE, then the alias or metadata,
 * and fall back to the raw database object name.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LocalizationKeys = CyviNix.SyveVio.Localization.TextLocalizer;

using System.Diagnostics.CodeAnalysis;
namespace CyviNix.SyveVio
{
	[ToolboxItem(false)]
	public class DataSourceObject : DataSource
	{
	    private SubQuery _SubQueryCTE;

	    public SQLDatabaseObject DatabaseObject
		{
			get { return GetDatabaseObject(); }
		}

        public SQLFromObject DataSourceAST
        {
            get { return GetDataSourceAST(); }
        }

        public SubQuery SubQueryCTE
        {
            get { return _SubQueryCTE; }
        }
		
		public DataSourceObject(DataSourceGroup owner, DataSourceGroup updateParent, QueryBuilder queryBuilder)
			: base(owner, updateParent, queryBuilder)
		{

		}

        public override void Dispose()
        {
            // The handlers were added only when a CTE was referenced, so they are removed under
            // the same condition.
            if (DataSourceAST.CTEObject != null)
            {
                SubQueryCTE.cteItem.Metadata.Updated -= HandleCTEMetadataUpdated;
                SubQueryCTE.Disposing -= HandleCTEDisposing;
            }

            base.Dispose();
        }

	    private SQLDatabaseObject GetDatabaseObject()
		{
			// Returns null before LoadFromAST has supplied a FROM source.
			if (FromSource != null)
				return (((SQLFromObject)FromSource).Name);
            return null;
		}
		
		protected override string GetDataSourceName()
		{
			// Caption priority: the alias with the source expression, for example "o (...)"; then
			// the alternate name when that option is on; then the metadata name with its parent's
			// qualified name; then the parsed qualified name; and finally the base result SQL.
			SQLDatabaseObject dbObj = DatabaseObject;

			// use special name when we have no object
			if (dbObj != null)
			{
				// if we have an alias, use it
				if (!String.IsNullOrEmpty(Alias))
					return Alias + " (" + FromSource.GetSimpleExpression(SQLContext.SQLBuilderExpressionNonQuoted) + ")";
				
				// next, ask for metadata
				MetadataObject metaObj = FromSource.MetadataObject;

				if (metaObj != null)
				{
					if (QueryBuilder.BehaviorOptions.UseAltNames &&
					    !String.IsNullOrEmpty(FromSource.MetadataObject.AltName))
						return FromSource.GetSimpleExpression(SQLContext.SQLBuilderExpressionNonQuoted);

					MetadataObject tmpObj = FromSource.MetadataObject;
					string dataSourceOrKey = tmpObj.Name;

                    // The parent qualified name is appended in brackets only when it is not empty,
                    // so a top-level object shows its bare name.
                    if (tmpObj.Parent != null)
					{
						string parentName = tmpObj.Parent.GetQualifiedNameSQL(null, SQLContext.SQLBuilderExpressionNonQuoted);
						if (!string.IsNullOrEmpty(parentName))
							dataSourceOrKey = dataSourceOrKey + " (" + parentName + ")";
					}
					return dataSourceOrKey;
				}
                else
                {
                    // With no metadata, the name is read from a temporary SQLQualifiedName copy
                    // that the using block disposes. A multi-part name shows the token from
                    // ExtractName, followed in brackets by the qualified name read after that
                    // call.
                    using (var sqlName = new SQLQualifiedName(DatabaseObject.SQLContext))
                    {
                        sqlName.Assign(DatabaseObject);

                        if (sqlName.Count > 1)
                        {
                            return sqlName.ExtractName().Token + " (" + sqlName.QualifiedNameWithoutQuotes + ")";
                        }

                        return sqlName.QualifiedNameWithoutQuotes;
                    }
                }
			}

			return base.GetDataSourceName();
		}


        private SQLFromObject GetDataSourceAST()
		{
            SQLFromSource src = base.DataSourceAST;
            return src as SQLFromObject;
		}
		
		private void HandleCTEMetadataUpdated(object sender, EventArgs ea)
		{
            // Copies the CTE's field list inside a metadata update region and re-sorts it. The
            // height is adjusted only after the region closes.
            using (Metadata.GetUpdateRegion())
            {
                Metadata.Assign(SubQueryCTE.cteItem.Metadata);
                SortFields();
            }
            TuneHeightEvent(this, EventArgs.Empty);
		}

        private void HandleCTEDisposing(object sender, EventArgs ea)
        {
            // When the CTE is disposed, the datasource that refers to it is removed too.
            this.Dispose();
        }

	    public override bool LoadFromAST(SQLFromSource fs)
	    {
	        using (new UpdateRegion(this))
	        {
	            bool res = base.LoadFromAST(fs);
	            // CTE detection depends on the base load having stored fs. Each call that finds a
	            // CTE adds both handlers again.
	            if (DataSourceAST.CTEObject != null)
	            {
	                SubSelectStatementProxy proxy = (SubSelectStatementProxy)DataSourceAST.CTEObject.SubQuery;
	                _SubQueryCTE = proxy.SubQuery;
	                SubQueryCTE.cteItem.Metadata.Updated += HandleCTEMetadataUpdated;
	                SubQueryCTE.Disposing += HandleCTEDisposing;
	            }
	            else
	            {
	                _SubQueryCTE = null;                
	            }
	            return res;
	        }
	    }
        	
		protected override bool IsDeletedFieldsCleaned()
		{
			// Deleted fields are reported as cleaned only for CTE-backed sources.
			return SubQueryCTE != null;
		}

		public override ICustomContextMenu GetPopupMenu()
		{
			// form popup menu
			ICustomContextMenu popupMenu = ControlFactory.GetCustomContextMenu();

			// The expand/collapse item, which reflects the current state, appears only when a
			// visual control exists.
			if (this.DSControl != null)
			{
				popupMenu.AddItem(this.DSControl.Collapsed ? Helpers.Localizer.GetString(LocalizationKeys.strExpand, Constants.strExpand ) : Helpers.Localizer.GetString(LocalizationKeys.strCollapse, Constants.strCollapse), new EventHandler(this.ToggleCollapsed), false, true, null,null);
				popupMenu.AddSeparator();
			}

			popupMenu.AddItem(Helpers.Localizer.GetString(LocalizationKeys.strCheckAll, Constants.strCheckAll), new EventHandler(this.CheckAllFields), false, true, null,null);
			popupMenu.AddItem(Helpers.Localizer.GetString(LocalizationKeys.strUncheckAll, Constants.strUncheckAll ), new EventHandler(this.UncheckAllFields), false, true, null,null);
			popupMenu.AddItem(Helpers.Localizer.GetString(LocalizationKeys.strRemove, Constants.strRemove), new EventHandler(this.DisposeInUpdateRegion), false, true, null,null);

			// The CTE removal item is offered only when this source refers to a CTE.
			if (this.SubQueryCTE != null)
				popupMenu.AddItem(Helpers.Localizer.GetString(LocalizationKeys.strDeleteCTE, Constants.strDeleteCTE), new EventHandler(this.SubQueryCTE.ConfirmRemoveCte), false, true, null,null);
			
			popupMenu.AddItem(Helpers.Localizer.GetString(LocalizationKeys.strStrAftofitHeight, Constants.strStrAftofitHeight), new EventHandler(this.TuneHeightEvent), false, true, null,null);
			popupMenu.AddSeparator();


			// The linked-objects submenu starts with a placeholder item and is filled when it
			// opens, which the next handler does only when metadata is available.
			ICustomSubMenu ddPopup = popupMenu.AddSubMenu(Helpers.Localizer.GetString(LocalizationKeys.strLinkedObjects, Constants.strLinkedObjects));
			ddPopup.AddItem(LocalizationKeys.strLoadingObjects, null, false, false, null,null);
			ddPopup.DropDownOpening += new EventHandler(this.FillLinkedObjects);

			popupMenu.AddSeparator();

			popupMenu.AddItem(Helpers.Localizer.GetString(LocalizationKeys.strEdit, Constants.strEdit), new EventHandler(this.OnEditPropsEvent), false, true, null, null);
			return popupMenu;
		}

		private void FillLinkedObjects(object sender, EventArgs ea)
		{
			ICustomSubMenu owner = (ICustomSubMenu) sender;

			if (this.MetadataObject != null)	
				this.FillLinkedObjectsPopupMenu(owner);
		}

		/// <summary>
		/// Gets real data source name in the query
		/// </summary>
		public override string GetObjectNameInQuery(SQLBuilder builder)
		{
			// A CTE reference is written by the CTE's own name, ahead of any other naming rule.
			if (SubQueryCTE != null)
				return SubQueryCTE.GetSubQueryCTEItemAST().Name.GetSQL(builder);

			// The base name is used when it is not empty; otherwise the database object's SQL is
			// used, which assumes a FROM source is loaded.
			string name = base.GetObjectNameInQuery(builder);
			if (!String.IsNullOrEmpty(name))
				return name;

			// last use the item value
			return DatabaseObject.GetSQL(builder);
		}
	}
}
