using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.Common;

namespace CyviNix.SyveVio
{
	public partial class QueryBuilder : UserControl
	{
        /// <summary>
        /// Shows the expression editor for the specified column expression or condition and applies the edited value.
        /// Fires the CustomExpressionBuilder event when no expression editor is set.
        /// </summary>
        /// <remarks>
        /// This method is not intended for direct use from your code.<br>
        /// This method supports the SyveVio infrastructure and is not intended to be used directly from your code.</br>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public void FireCustomExpressionBuilderEvent(QueryColumnListItem queryColumnListItem, int column, int row, int conditionIndex, string expression)
        {
            IExpressionEditor editorToUse = ExpressionEditor;

            if (editorToUse != null)
            {
                string oldString = expression;

                AstNode inputNode;
                if (conditionIndex != -1)
                    inputNode = queryColumnListItem.GetASTCondition(conditionIndex);
                else
                    inputNode = queryColumnListItem.Expression;

                editorToUse.ExpressionAST = inputNode;
                editorToUse.ActiveUnionSubQuery = queryColumnListItem.QueryColumnList.UnionSubQuery;
                if (editorToUse.Show())
                {
                    string strVal;
                    strVal = oldString;

                    object newValue = editorToUse.Expression;

                    bool abort = false;
                    FireGridCellValueChangingEvent(queryColumnListItem, column, row, strVal, ref newValue, ref abort);
                    if (!abort)
                    {
                        if (conditionIndex > -1)
                            queryColumnListItem.ConditionStrings[conditionIndex] = newValue.ToString();
                        else
                            queryColumnListItem.ExpressionString = newValue.ToString();
                    }

                    FireGridCellValueChangedEvent(queryColumnListItem, column, row, strVal, newValue);
                }
            }
            else
            {
                if (customExpressionBuilderHandler != null)
                    customExpressionBuilderHandler(queryColumnListItem, conditionIndex, expression);
            }
        }

        private void RefreshDataSourceGroupMetadata(DataSourceGroup dataSourceGroup)
        {
            if(dataSourceGroup is null)
                return;

            for(int i = 0; i < dataSourceGroup.Count; i++)
            {
                switch(dataSourceGroup[i] is DataSource)
                {
                    case true:
                        ((DataSource)dataSourceGroup[i]).RefreshMetadata();
                        break;
                    default:
                        if(dataSourceGroup[i] is DataSourceGroup)
                        {
                            RefreshDataSourceGroupMetadata((DataSourceGroup)dataSourceGroup[i]);
                        }
                        break;
                }
            }
            foreach(Link link in dataSourceGroup.Links)
            {
                link.RefreshMetadata();
            }
        }

        private void RefreshUnionGroupMetadata(UnionGroup unionGroup)
        {
            for(int i = 0; i < unionGroup.Count; i++)
            {
                switch(unionGroup[i] is UnionGroup)
                {
                    case true:
                        RefreshUnionGroupMetadata((UnionGroup)unionGroup[i]);
                        break;
                    default:
                        if(unionGroup[i] is UnionSubQuery)
                            RefreshDataSourceGroupMetadata(((UnionSubQuery)unionGroup[i]).FromClause);
                        break;
                }
            }
        }

        /// <summary>
        /// Refresh metadata for each datasource in the query
        /// </summary>
        public void RefreshDatasourcesMetadata()
        {
            foreach(SubQuery item in SubQueries)
            {
                RefreshSubQueryMetadata(item);
            }
        }

        private void RefreshSubQueryMetadata(SubQuery subQuery)
        {
            BeginUpdate();
            try
            {
                RefreshUnionGroupMetadata(subQuery);

                for(int i = 0; i < subQuery.SubQueryCount; i++)
                {
                    RefreshSubQueryMetadata(subQuery.SubQueries[i]);
                }
            }
            finally
            {
                EndUpdate();
            }
        }
        
        
        internal void FireSortMetadataFields(DataSource ds, MetadataList fieldsList)
        {
            if(customizeDatasourceFieldListHandler != null)
                customizeDatasourceFieldListHandler(ds, fieldsList);
        }
        
        
        /// <summary>
        /// Drawing of the datasource metadata
        /// </summary>
        /// <remarks>
        /// This method is not intended for direct use from your code.<br>
        /// This method supports the SyveVio infrastructure and is not intended to be used directly from your code.</br>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public void FireFieldListDrawItemEvent(Graphics g, Rectangle rect, DrawItemState state, MetadataField @field, ref bool handled)
        {
            if(fieldListDrawItemHandler != null)
                fieldListDrawItemHandler(g, rect, state, @field, ref handled);
        }
        
        /// <summary>
        /// Fires when an event control obtains the focus
        /// </summary>
        /// <remarks>
        /// This method is not intended for direct use from your code.<br>
        /// This method supports the SyveVio infrastructure and is not intended to be used directly from your code.</br>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public void FireFocusedDesignPaneControlChangedEvent(IDesignPane sender, Control control)
        {
            if(focusedDesignPaneControlChangedHandler != null)
                focusedDesignPaneControlChangedHandler(sender, control);
        }
        
        private ParameterList GetParameterList()
        {
            bool hasCachedSelect = HasCachedSelect();
            if(!hasCachedSelect)
            {
                SyncParameterList();
            }
            
            return parameterList;
        }
        
        /// <summary>
        /// Deleting a link between two datasources
        /// </summary>
        /// <remarks>
        /// This method is not intended for direct use from your code.<br>
        /// This method supports the SyveVio infrastructure and is not intended to be used directly from your code.</br>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public void FireLinkDeletingEvent(Link link, ref bool abort)
        {
            if(linkDeletingHandler != null)
                linkDeletingHandler(link, ref abort);
        }
        
        /// <summary>
        /// Created a link between two datasources
        /// </summary>
        /// <remarks>
        /// This method is not intended for direct use from your code.<br>
        /// This method supports the SyveVio infrastructure and is not intended to be used directly from your code.</br>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public void FireLinkCreatedEvent(Link link)
        {
            if(linkCreatedHandler != null)
                linkCreatedHandler(link);
        }
        
        /// <summary>
        /// Creating a link between two datasources
        /// </summary>
        /// <remarks>
        /// This method is not intended for direct use from your code.<br>
        /// This method supports the SyveVio infrastructure and is not intended to be used directly from your code.</br>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public void FireLinkDragOverEvent(DataSource fromDatasource, MetadataField fromField, DataSource toDatasource, 
            MetadataField toField, MetadataForeignKey correspondingMetadataForeignKey, ref bool abort)
        {
            if(linkCreatingHandler != null)
                linkCreatingHandler(fromDatasource, fromField, toDatasource, toField, correspondingMetadataForeignKey, ref abort);
        }
        
        /// <summary>
        /// Creating a link between two datasources
        /// </summary>
        /// <remarks>
        /// This method is not intended for direct use from your code.<br>
        /// This method supports the SyveVio infrastructure and is not intended to be used directly from your code.</br>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public void FireLinkCreatingEvent(DataSource fromDatasource, MetadataField fromField, DataSource toDatasource, 
            MetadataField toField, MetadataForeignKey correspondingMetadataForeignKey, ref bool abort)
        {
            if(linkCreatingHandler2 != null)
                linkCreatingHandler2(fromDatasource, fromField, toDatasource, toField, correspondingMetadataForeignKey, ref abort);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal void FireLinkChangingEvent(Link link, ref bool cancel)
        {
            if(linkChangingHandler != null)
                linkChangingHandler(link, ref cancel);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal void FireLinkChangedEvent(Link link)
        {
            if(linkChangedHandler != null)
                linkChangedHandler(link);
        }
        
        /// <summary>
        /// Before dragging field between a datasource and the result grid
        /// </summary>
        /// <remarks>
        /// This method is not intended for direct use from your code.<br>
        /// This method supports the SyveVio infrastructure and is not intended to be used directly from your code.</br>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public void FireBeforeDatasourceFieldDragEvent(DataSource datasource, MetadataField field, ref bool abort)
        {
            if(beforeDatasourceFieldDragHandler != null)
                beforeDatasourceFieldDragHandler(this, datasource.Query, datasource, field, ref abort);
        }
        
        /// <summary>
        /// Changing the value of columns and WHERE conditions properties
        /// </summary>
        /// <remarks>
        /// This method is not intended for direct use from your code.<br>
        /// This method supports the SyveVio infrastructure and is not intended to be used directly from your code.</br>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public void FireGridCellValueChangingEvent(QueryColumnListItem queryColumnListItem, int column, int row, object oldValue, ref object newValue, ref bool abort)
        {
            if(gridCellValueChangingHandler != null)
                gridCellValueChangingHandler(queryColumnListItem, column, row, oldValue, ref newValue, ref abort);
        }
        
        /// <summary>
        /// Changed the value of columns and WHERE conditions properties
        /// </summary>
        /// <remarks>
        /// This method is not intended for direct use from your code.<br>
        /// This method supports the SyveVio infrastructure and is not intended to be used directly from your code.</br>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public void FireGridCellValueChangedEvent(QueryColumnListItem queryColumnListItem, int column, int row, object oldValue, object newValue)
        {
            if(gridCellValueChangedHandler != null)
                gridCellValueChangedHandler(queryColumnListItem, column, row, oldValue, newValue);
        }
        
        internal void FireDataSourceCaptionChanging(DataSource dataSource, ref string captionStr)
        {
            if(customizeDatasourceCaptionHandler != null)
                customizeDatasourceCaptionHandler(dataSource, ref captionStr);
        }
        
        internal void FireBeforePropertiesDialogEvent(ControlOwner sender, ref bool cancel)
        {
            if(beforePropertiesDialogHandler != null)
                beforePropertiesDialogHandler(this, sender, ref cancel);
        }
        
        internal void FireAfterPropertiesDialogEvent(ControlOwner sender)
        {
            if(afterPropertiesDialogHandler != null)
                afterPropertiesDialogHandler(this, sender);
        }
        
        /// <summary>
        /// Occurs when adding a field of a datasource to the query.
        /// </summary>
        /// <remarks>
        /// This method is not intended for direct use from your code.<br>
        /// This method supports the SyveVio infrastructure and is not intended to be used directly from your code.</br>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public void FireDataSourceFieldAddingEvent(DataSource dataSource, MetadataField field, ref bool abort)
        {
            if(datasourceFieldAddingHandler != null)
                datasourceFieldAddingHandler(dataSource, field, ref abort);
        }
        
        /// <summary>
        /// Occurs after a field of a datasource is added to the query.
        /// </summary>
        /// <remarks>
        /// This method is not intended for direct use from your code.<br>
        /// This method supports the SyveVio infrastructure and is not intended to be used directly from your code.</br>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public void FireDataSourceFieldAddedEvent(DataSource dataSource, MetadataField field, QueryColumnListItem queryColumnListItem)
        {
            if(datasourceFieldAddedHandler != null)
                datasourceFieldAddedHandler(dataSource, field, queryColumnListItem);
        }
        
        /// <summary>
        /// Occurs before removing a field of a datasource from the query.
        /// </summary>
        /// <remarks>
        /// This method is not intended for direct use from your code.<br>
        /// This method supports the SyveVio infrastructure and is not intended to be used directly from your code.</br>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public void FireDatasourceFieldRemovingEvent(DataSource dataSource, MetadataField field, ref bool abort)
        {
            if(datasourceFieldRemovingHandler != null)
                datasourceFieldRemovingHandler(dataSource, field, ref abort);
        }
        
        /// <summary>
        /// Occurs after a field is removed from the query
        /// </summary>
        /// <remarks>
        /// This method is not intended for direct use from your code.<br>
        /// This method supports the SyveVio infrastructure and is not intended to be used directly from your code.</br>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public void FireDatasourceFieldRemovedEvent(DataSource dataSource, MetadataField field)
        {
            if(datasourceFieldRemovedHandler != null)
                datasourceFieldRemovedHandler(dataSource, field);
        }
        
        internal void FireControlCreatedEvent(ControlOwner sender, Control control)
        {
            if(controlCreatedHandler != null)
                controlCreatedHandler(sender, control);
        }
        
        internal void FireControlDestroyingEvent(ControlOwner sender, Control control)
        {
            if(controlDestroyingHandler != null)
                controlDestroyingHandler(sender, control);
        }
        
        internal void FireViewRefreshedEvent()
        {
            if(queryCompiledHandler != null)
                queryCompiledHandler(this, EventArgs.Empty);
        }
        
        /// <summary>
        /// Fires when an event control obtains the focus
        /// </summary>
        /// <remarks>
        /// This method is not intended for direct use from your code.<br>
        /// This method supports the SyveVio infrastructure and is not intended to be used directly from your code.</br>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public void FireControlOwnerFocusedEvent(object sender)
        {
            if(controlOwnerFocusedHandler != null)
                controlOwnerFocusedHandler(sender, EventArgs.Empty);
        }
        
        private void OnAltNamesOptionChanged(object sender, EventArgs e)
        {
            using(new UpdateRegion(SQLContext))
            {
                SQLContext.SQLBuilderExpression.UseAltNames = BehaviorOptions.UseAltNames;
                SQLContext.SQLBuilderExpressionQuoted.UseAltNames = BehaviorOptions.UseAltNames;
                SQLContext.SQLBuilderExpressionNonQuoted.UseAltNames = BehaviorOptions.UseAltNames;
                SQLContext.SQLBuilderMetadata.UseAltNames = BehaviorOptions.UseAltNames;
                this.Query.NotifySQLUpdatedRecursive();
            }
        }
        
        private void OnSqlGenerationOptionsChanged(object sender, EventArgs e)
        {
            using(new UpdateRegion(SQLContext))
            {
                IdentQuotation quote;


                if(!SQLGenerationOptions.QuoteAllIdentifiers)
                    quote = IdentQuotation.IfNeed;
                else
                    quote = IdentQuotation.All;

                SQLContext.SQLBuilderExpression.QuoteIdentifiers = quote;
                SQLContext.SQLBuilderExpressionForServer.QuoteIdentifiers = quote;

                SQLContext.SQLBuilderExpression.ObjectPrefixSkipping = SQLGenerationOptions.ObjectPrefixSkipping;
                SQLContext.SQLBuilderExpressionQuoted.ObjectPrefixSkipping = SQLGenerationOptions.ObjectPrefixSkipping;
                SQLContext.SQLBuilderExpressionNonQuoted.ObjectPrefixSkipping = SQLGenerationOptions.ObjectPrefixSkipping;
                SQLContext.SQLBuilderMetadata.ObjectPrefixSkipping = SQLGenerationOptions.ObjectPrefixSkipping;
                SQLContext.SQLBuilderExpressionForServer.ObjectPrefixSkipping = SQLGenerationOptions.ObjectPrefixSkipping;
                SQLContext.SQLBuilderExpressionForServerWithoutQuotes.ObjectPrefixSkipping = SQLGenerationOptions.ObjectPrefixSkipping;

                SQLContext.SQLBuilderExpression.OuterKeywordInLinks = SQLGenerationOptions.OuterKeywordInLinks;
                SQLContext.SQLBuilderExpressionQuoted.OuterKeywordInLinks = SQLGenerationOptions.OuterKeywordInLinks;
                
                SQLContext.SQLBuilderExpressionNonQuoted.OuterKeywordInLinks = SQLGenerationOptions.OuterKeywordInLinks;
                SQLContext.SQLBuilderMetadata.OuterKeywordInLinks = SQLGenerationOptions.OuterKeywordInLinks;
                SQLContext.SQLBuilderExpressionForServer.OuterKeywordInLinks = SQLGenerationOptions.OuterKeywordInLinks;
                SQLContext.SQLBuilderExpressionForServerWithoutQuotes.OuterKeywordInLinks = SQLGenerationOptions.OuterKeywordInLinks;

                SQLContext.SQLBuilderExpression.InnerKeywordInLinks = SQLGenerationOptions.InnerKeywordInLinks;
                SQLContext.SQLBuilderExpressionQuoted.InnerKeywordInLinks = SQLGenerationOptions.InnerKeywordInLinks;
                SQLContext.SQLBuilderExpressionNonQuoted.InnerKeywordInLinks = SQLGenerationOptions.InnerKeywordInLinks;
                SQLContext.SQLBuilderMetadata.InnerKeywordInLinks = SQLGenerationOptions.InnerKeywordInLinks;
                SQLContext.SQLBuilderExpressionForServer.InnerKeywordInLinks = SQLGenerationOptions.InnerKeywordInLinks;
                SQLContext.SQLBuilderExpressionForServerWithoutQuotes.InnerKeywordInLinks = SQLGenerationOptions.InnerKeywordInLinks;

                SQLContext.SQLBuilderExpression.AsKeywordInExpressionAlias = SQLGenerationOptions.AsKeywordInExpressionAlias;
                SQLContext.SQLBuilderExpressionQuoted.AsKeywordInExpressionAlias = SQLGenerationOptions.AsKeywordInExpressionAlias;
                SQLContext.SQLBuilderExpressionNonQuoted.AsKeywordInExpressionAlias = SQLGenerationOptions.AsKeywordInExpressionAlias;
                SQLContext.SQLBuilderMetadata.AsKeywordInExpressionAlias = SQLGenerationOptions.AsKeywordInExpressionAlias;
                SQLContext.SQLBuilderExpressionForServer.AsKeywordInExpressionAlias = SQLGenerationOptions.AsKeywordInExpressionAlias;
                SQLContext.SQLBuilderExpressionForServerWithoutQuotes.AsKeywordInExpressionAlias = SQLGenerationOptions.AsKeywordInExpressionAlias;

                SQLContext.SQLBuilderExpression.AsKeywordInObjectAlias = SQLGenerationOptions.AsKeywordInObjectAlias;
                SQLContext.SQLBuilderExpressionQuoted.AsKeywordInObjectAlias = SQLGenerationOptions.AsKeywordInObjectAlias;
                SQLContext.SQLBuilderExpressionNonQuoted.AsKeywordInObjectAlias = SQLGenerationOptions.AsKeywordInObjectAlias;
                SQLContext.SQLBuilderMetadata.AsKeywordInObjectAlias = SQLGenerationOptions.AsKeywordInObjectAlias;
                SQLContext.SQLBuilderExpressionForServer.AsKeywordInObjectAlias = SQLGenerationOptions.AsKeywordInObjectAlias;
                SQLContext.SQLBuilderExpressionForServerWithoutQuotes.AsKeywordInObjectAlias = SQLGenerationOptions.AsKeywordInObjectAlias;
                
                this.Query.NotifySQLUpdatedRecursive();
            }
        }
        
        private void OnTabsOptionsChanged(object sender, EventArgs e)
        {
            if(tabControl != null)
            {
                tabControl.TabsAppearance = this.VisualOptions.TabsAppearance;
            }
            
            if(IsInitialized)
            {
                UpdateTabIcons();
                UpdateVisibleSubQueries();
            }
        }
        
        private void OnPanesConfigurationChanged(object sender, EventArgs e)
        {
            // left panel
            while(leftPane != null && metadataPanel != null)
            {
                bool swapTrees = this.PanesConfigurationOptions.SwapTrees;
                
                if(swapTrees)
                {
                    while(leftPane.Controls.Contains(queryStructureTree.GetControl()))
                    {
                        leftPane.Controls.Remove(queryStructureTree.GetControl());
                        metadataPanel.Controls.Remove(databaseSchemaTree.GetControl());
                        metadataPanel.Controls.Remove(searchBox.GetControl());
                        leftPane.Controls.Add(databaseSchemaTree.GetControl());
                        leftPane.Controls.Add(searchBox.GetControl());
                        metadataPanel.Controls.Add(queryStructureTree.GetControl());
                        break;
                    }
                    break;
                }

                while(!leftPane.Controls.Contains(queryStructureTree.GetControl()))
                {
                    leftPane.Controls.Remove(databaseSchemaTree.GetControl());
                    leftPane.Controls.Remove(searchBox.GetControl());
                    metadataPanel.Controls.Remove(queryStructureTree.GetControl());
                    leftPane.Controls.Add(queryStructureTree.GetControl());
                    metadataPanel.Controls.Add(databaseSchemaTree.GetControl());
                    metadataPanel.Controls.Add(searchBox.GetControl());
                    break;
                }
                break;
            }

            while(leftPane != null)
            {
                switch(this.PanesConfigurationOptions.LeftTreePaneVisible)
                {
                    case false:
                        leftPane.Visible = false;
                        leftSplitter.Visible = false;
                        break;
                    default:
                        switch(this.PanesConfigurationOptions.SwapTrees)
                        {
                            case false:
                                if(queryStructureTree != null)
                                {
                                    queryStructureTree.Font = this.QueryStructureTreeOptions.Font;
                                    queryStructureTree.BackColor = this.QueryStructureTreeOptions.BackColor;
                                    queryStructureTree.ImageList = this.QueryStructureTreeOptions.ImageList;
                                }
                                break;
                            default:
                                if(databaseSchemaTree != null)
                                {
                                    databaseSchemaTree.Font = this.DatabaseSchemaTreeOptions.Font;
                                    databaseSchemaTree.BackColor = this.DatabaseSchemaTreeOptions.BackColor;
                                    databaseSchemaTree.ImageList = this.MetadataStructureOptions.ImageList;
                                }
                                break;
                        }
                        leftSplitter.Visible = true;
                        leftPane.Visible = true;
                        leftPane.Width = this.PanesConfigurationOptions.LeftTreePaneWidth;
                        break;
                }
                break;
            }
            
            // right panel
            while(metadataPanel != null)
            {
                switch(this.PanesConfigurationOptions.RightTreePaneVisible)
                {
                    case false:
                        metadataPanel.Visible = false;
                        rightSplitter.Visible = false;
                        break;
                    default:
                        switch(this.PanesConfigurationOptions.SwapTrees)
                        {
                            case false:
                                if(databaseSchemaTree != null)
                                {
                                    databaseSchemaTree.Font = this.DatabaseSchemaTreeOptions.Font;
                                    databaseSchemaTree.BackColor = this.DatabaseSchemaTreeOptions.BackColor;
                                    databaseSchemaTree.ImageList = this.MetadataStructureOptions.ImageList;
                                }
                                break;
                            default:
                                if(queryStructureTree != null)
                                {
                                    queryStructureTree.Font = this.QueryStructureTreeOptions.Font;
                                    queryStructureTree.BackColor = this.QueryStructureTreeOptions.BackColor;
                                    queryStructureTree.ImageList = this.QueryStructureTreeOptions.ImageList;
                                }
                                break;
                        }
                        rightSplitter.Visible = true;
                        metadataPanel.Visible = true;
                        metadataPanel.Width = this.PanesConfigurationOptions.RightTreePaneWidth;
                        break;
                }
                break;
            }
            
            // user queries
            while(metadataPanel != null && userQueries != null)
            {
                switch(this.PanesConfigurationOptions.UserQueriesPaneVisible)
                {
                    case false:
                        userQueries.GetControl().Visible = false;
                        bottomSplitter.Visible = false;
                        break;
                    default:
                        bottomSplitter.Visible = true;
                        userQueries.GetControl().Visible = true;
                        userQueries.GetControl().Height = this.PanesConfigurationOptions.UserQueriesPaneHeight;
                        break;
                }
                break;
            }

            while(leftSplitter != null && rightSplitter != null && tabControl != null && ((!this.PanesConfigurationOptions.SubQueryTabsVisible && tabControl is QueryTabControl2) || (this.PanesConfigurationOptions.SubQueryTabsVisible && tabControl is QueryTabControl)))
            {
                leftSplitter.GetControl().SuspendLayout();
                rightSplitter.GetControl().SuspendLayout();
                SuspendLayout();

                DestroyQueryControls();
                
                Controls.Remove(tabControl.GetControl());
                tabControl.Dispose();
                tabControl = ControlFactory.GetTabControl(this);
                tabControl.Dock = DockStyle.Fill;
                tabControl.RightToLeftLayout = RightToLeftLayout;
                this.Controls.Add(tabControl.GetControl());

                tabControl.GetControl().BringToFront();

                ResumeLayout();
                leftSplitter.GetControl().ResumeLayout(false);
                rightSplitter.GetControl().ResumeLayout(false);
                
                CreateQueryControls();
                break;
            }
        }
        
        private void OnDatabaseSchemaTreeOptionsChanged(object sender, EventArgs e)
        {
            ICustomTreeView dbTreeCustom = databaseSchemaTree;
            while(dbTreeCustom != null)
            {
                ICustomTreeView dbTreeCustom2 = databaseSchemaTree;
                Color backColor = this.DatabaseSchemaTreeOptions.BackColor;
                
                while(true)
                {
                    dbTreeCustom2.BackColor = backColor;
                    databaseSchemaTree.Font = this.DatabaseSchemaTreeOptions.Font;
                    databaseSchemaTree.ForeColor = this.DatabaseSchemaTreeOptions.TextColor;
                    break;
                }
                break;
            }
            
            while(searchBox != null)
            {
                searchBox.Visible = this.DatabaseSchemaTreeOptions.SearchBoxVisible;
                searchBox.Dock = this.DatabaseSchemaTreeOptions.SearchBoxDocking == SearchBoxDock.Bottom ? DockStyle.Bottom : DockStyle.Top;
                break;
            }
        }
        
        private void OnRightTreePaneResized(object sender, EventArgs e)
        {
            while(this.PanesConfigurationOptions.RightTreePaneVisible == metadataPanel.Visible)
            {
                if(this.PanesConfigurationOptions.RightTreePaneVisible)
                {
                    this.PanesConfigurationOptions.rightTreePaneWidth = metadataPanel.Width;
                }
                break;
            }
        }

        private void OnLeftTreePaneResized(object sender, EventArgs e)
        {
            while(this.PanesConfigurationOptions.LeftTreePaneVisible == leftPane.Visible)
            {
                if(this.PanesConfigurationOptions.LeftTreePaneVisible)
                {
                    this.PanesConfigurationOptions.leftTreePaneWidth = leftPane.Width;
                }
                break;
            }
        }
        
        private void OnUserQueriesPaneResized(object sender, EventArgs e)
        {
            while(this.PanesConfigurationOptions.UserQueriesPaneVisible == userQueries.GetControl().Visible)
            {
                if(this.PanesConfigurationOptions.UserQueriesPaneVisible)
                {
                    this.PanesConfigurationOptions.userQueriesPaneHeight = userQueries.GetControl().Height;
                }
                break;
            }
        }
        
        private void ResetSubQueryNameCounter()
        {
            subQueryNameCounter = 1;
        }
        
        private int NextSubQueryNameIndex()
        {
            int result = subQueryNameCounter;
            subQueryNameCounter++;
            return result;
        }
        
        private string NextSubQueryNameSuffix()
        {
            return NextSubQueryNameIndex().ToString();
        }
        
        private bool HasUniqueAliasInGroup(UnionGroup unionGroup, AstTokenIdentifier aliasOrName)
        {
            int i = 0;                    
            while(i < unionGroup.Count)
            {
                QueryBase query = unionGroup[i];
                switch(query is UnionGroup)
                {
                    case true:
                        bool groupResult = HasUniqueAliasInGroup((UnionGroup)query, aliasOrName);
                        while(!groupResult)
                        {
                            return false;
                        }
                        break;
                    default:
                        if(query is UnionSubQuery)
                        {
                            while(!HasUniqueAlias((UnionSubQuery)query, aliasOrName))
                            {
                                return false;
                            }
                            break;
                        }
                        break;
                }
                i++;
            }
            return true;
        }
        
        private bool HasUniqueAlias(UnionSubQuery unionSubQuery, AstTokenIdentifier aliasOrName)
        {
            return unionSubQuery.IsUniqueAlias(aliasOrName);
        }
        
        /// <summary>
        /// Detects if the specified <paramref name="name"/> of subquery is unique among the subqueries of the query. This method call doesn't refresh subqueries metadata, so refresh subqueries metadata manually if needed.
        /// </summary>
        public bool IsUniqueSubQueryName(AstTokenIdentifier name)
        {
            int i = 0;                                        
            while(i < SubQueries.Count)
            {
                SubQuery query = SubQueries[i];
                while(!HasUniqueAliasInGroup(query, name))
                {
                    return false;
                }

                i++;
            }
            return true;
        }
                        
        /// <summary>
        /// Creates a new, unique for the specified scope, name of a subquery
        /// </summary>
        public AstTokenIdentifier CreateUniqueSubQueryName()
        {
            AstTokenIdentifier subQueryName = new AstTokenIdentifier(SQLContext);

            subQueryName.Token = ResourceStrings.GetInternedString("", 61312) + NextSubQueryNameSuffix();

            while(!IsUniqueSubQueryName(subQueryName))
            {
                subQueryName.Token = ResourceStrings.GetInternedString("", 61312) + NextSubQueryNameSuffix();
            }
            return subQueryName;
        }
        
        /// <summary>
        /// Creates a new, unique for the specified scope, name of a subquery
        /// Return value is a string representation of subquery name
        /// </summary>
        public string CreateUniqueSubQueryNameStr()
        {
            AstTokenIdentifier subQueryName = CreateUniqueSubQueryName();
            try
            {
                return subQueryName.Token;
            }
            finally
            {
                subQueryName.Dispose();
            }
        }

        private void UpdateTabIcons()
        {
            switch(this.VisualOptions.ShowTabIcons)
            {
                case false:
                    tabControl.ImageList = null;
                    return;
                default:
                    switch(this.VisualOptions.TabsImageList == null)
                    {
                        case true:
                            var tabImageList = new ImageList()
                            {
                                ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16), TransparentColor = Color.Transparent
                            };

                            tabImageList.Images.Add(CyviNix.SyveVio.Properties.Resources.tab_main);
                            tabImageList.Images.Add(CyviNix.SyveVio.Properties.Resources.tab_subquery);
                            tabImageList.Images.Add(CyviNix.SyveVio.Properties.Resources.tab_derived);
                            tabImageList.Images.Add(CyviNix.SyveVio.Properties.Resources.tab_cte);
                            tabControl.ImageList = tabImageList;
                            break;
                        default:
                            tabControl.ImageList = this.VisualOptions.TabsImageList;
                            break;
                    }
                    break;
            }
        }
	}
}
