using CyviNix.SyveVio;
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
using CyviNix.SyveVio.Properties;
using LocalizedStrings = CyviNix.SyveVio.Localization.TextLocalizer;

namespace CyviNix.SyveVio
{
    [ToolboxItem(false)]
    public class DataSource : DataSourceBase
    {
        private DataSourceType _dataSourceType;
        private string _caption;
        private ArrayList _selectedFields;
        private MetadataList _deletedFields;

        private int _left;
        private int _top;
        private int _width;
        private int _height;
        private bool _collapsed;

        /// <summary>
        /// Gets the datasource type
        /// </summary>
        public DataSourceType DatasourceType { get { return _dataSourceType; } }
        /// <summary>
        /// Gets or sets the table/view/procedure alias in the query
        /// </summary>
        public string Alias { get { return GetAlias(); } set { SetAlias(value); } }
        /// <summary>
        /// Gets the table/view/procedure alias in the query
        /// </summary>
        public SQLAliasObjectAlias AliasAST { get { return GetAliasAST(); } }

        /// <summary>
        /// Gets the datasource caption
        /// </summary>
        public string Caption { get { return _caption; } }

        /// <summary>
        /// Gets the datasource fields
        /// </summary>
        public MetadataList Metadata { get { return GetMetadata(); } }
        /// <summary>
        /// Gets the datasource SQL
        /// </summary>
        public SQLFromSource DataSourceAST { get { return FromSource; } }
        /// <summary>
        /// Gets the database object
        /// </summary>
        public MetadataObject MetadataObject { get { return GetMetadataObject(); } }
        /// <summary>
        /// Gets the object name in query or alias
        /// </summary>
        public string NameInQuery { get { return GetNameInQuery(); } }

        public IDataSourceControl DSControl { get { return GetDSControl(); } }

        /// <summary>
        /// Gets or sets the datasource control's left position
        /// </summary>
        public int Left { get { return GetLeft(); } set { SetLeft(value); } }
        /// <summary>
        /// Gets or sets the datasource control's top position
        /// </summary>
        public int Top { get { return GetTop(); } set { SetTop(value); } }
        /// <summary>
        /// Gets or sets the datasource control's width
        /// </summary>
        public int Width { get { return GetWidth(); } set { SetWidth(value); } }
        /// <summary>
        /// Gets or sets the datasource control's height
        /// </summary>
        public int Height { get { return GetHeight(); } set { SetHeight(value); } }
        /// <summary>
        /// Gets or sets the datasource control's rectangle
        /// </summary>
        public Rectangle Bounds { get { return GetBounds(); } set { SetBounds(value); } }

        /// <summary>
        /// Gets the datasource object icon index
        /// </summary>
        public int IconIndex { get { return GetIconIndex(); } }

        /// <summary>
        /// Gets or sets whether this datasource is collapsed or not
        /// </summary>
        public bool Collapsed
        {
            get
            {
                if (DSControl != null)
                    _collapsed = DSControl.Collapsed;
                return _collapsed;
            }
            set
            {
                if (DSControl != null)
                {
                    DSControl.Collapsed = value;
                    _collapsed = DSControl.Collapsed;
                }
                else
                    _collapsed = value;
            }
        }

        public DataSource(DataSourceGroup owner, DataSourceGroup updateParent, QueryBuilder queryBuilder)
            : base(owner, updateParent, queryBuilder)
        {
            _selectedFields = new ArrayList();
        }

        public override void Dispose()
        {
            IsDisposing = true;
            if (Query.IsDisposing)
            {
                Group = null;
            }
            else
            {
                if (Query != null && Group != null)
                    using (new UpdateRegion(Query))
                    {
                        Group.NotifyReorderNeeded();

                        Query.NotifyDatasourceDestroying(this);

                        Group = null;
                    }

                if (FromSource != null && FromSource.Metadata != null)
                    FromSource.Metadata.Updated -= MetadataUpdatedHandler;

                Helpers.Free(ref _deletedFields);
            }

            base.Dispose();
        }

        private string GetAlias()
        {
            if (FromSource != null && FromSource.Alias != null && FromSource.Alias.Alias != null)
                return FromSource.Alias.Alias.Token;
            return ""; //no alias
        }

        private SQLAliasObjectAlias GetAliasAST()
        {
            if (FromSource == null)
                return null;

            return FromSource.Alias;
        }

        protected virtual void SetAlias(string value)
        {
            if (Alias != value)
            {
                if (FromSource.Alias == null)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        FromSource.Alias = new SQLAliasObjectAlias(SQLContext);
                        FromSource.Alias.Alias = new AstTokenIdentifier(SQLContext, value, false);
                    }
                }
                else
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        FromSource.Alias.Alias.Token = value;
                        FromSource.Alias.Alias.CaseSensitive = false;
                    }
                    else
                        FromSource.Alias = null;
                }

                Query.NotifySQLUpdatedRecursive();
            }
        }


        private int GetHeight()
        {
            if (DSControl != null)
                _height = DSControl.Height;
            return _height;
        }

        private int GetLeft()
        {
            if (DSControl != null)
                _left = DSControl.Left - Query.DesignPane.AutoScrollPosition.X;
            return _left;
        }

        private int GetTop()
        {
            if (DSControl != null)
                _top = DSControl.Top - Query.DesignPane.AutoScrollPosition.Y;
            return _top;
        }

        private int GetWidth()
        {
            if (DSControl != null)
                _width = DSControl.Width;
            return _width;
        }

        private Rectangle GetBounds()
        {
            if (DSControl != null)
            {
                _left = DSControl.Left - Query.DesignPane.AutoScrollPosition.X;
                _top = DSControl.Top - Query.DesignPane.AutoScrollPosition.Y;
                _width = DSControl.Width;
                _height = DSControl.Height;
            }
            return new Rectangle(_left, _top, _width, _height);
        }


        private void SetHeight(int value)
        {
            _height = value;
            if (DSControl != null)
                DSControl.Height = _height;
        }

        private void SetLeft(int value)
        {
            if (DSControl != null)
            {
                _left = value + Query.DesignPane.AutoScrollPosition.X;
                DSControl.Left = _left;
            }
            else
                _left = value;
        }

        private void SetTop(int value)
        {
            if (DSControl != null)
            {
                _top = value + Query.DesignPane.AutoScrollPosition.Y;
                DSControl.Top = _top;
            }
            else
                _top = value;
        }

        private void SetWidth(int value)
        {
            _width = value;
            if (DSControl != null)
                DSControl.Width = _width;
        }

        private void SetBounds(Rectangle value)
        {
            if (DSControl != null)
            {
                _left = value.Left + Query.DesignPane.AutoScrollPosition.X;
                _top = value.Top + Query.DesignPane.AutoScrollPosition.Y;
                _width = value.Width;
                _height = value.Height;
                DSControl.Bounds = new Rectangle(_left, _top, _width, _height);
            }
            else
            {
                _left = value.Left; _top = value.Top; _width = value.Width; _height = value.Height;
            }
        }


        private IDataSourceControl GetDSControl()
        {
            if (controls.Count >= 1)
                return (IDataSourceControl)controls[0];
            return null;
        }


        private int GetIconIndex()
        {
            switch (DatasourceType)
            {
                case DataSourceType.View:
                    return QueryBuilder.MetadataStructureOptions.UserViewImageIndex;
                case DataSourceType.StoredProc:
                    return QueryBuilder.MetadataStructureOptions.UserProcedureImageIndex;
                case DataSourceType.SubQuery:
                    return QueryBuilder.QueryStructureTreeOptions.QueriesImageIndex;
                default:
                    return QueryBuilder.MetadataStructureOptions.UserTableImageIndex;

            }
        }

        private MetadataList GetMetadata()
        {
            if (FromSource != null && FromSource.Metadata != null)
                return FromSource.Metadata;
            return null;
        }

        protected void TuneHeightEvent(Object sender, EventArgs e)
        {
            if (DSControl != null)
                Query.DesignPane.TuneDataSourceHeight(this);
        }

        protected override void DoAfterUpdated()
        {
            do
            {
                base.DoAfterUpdated();

                if (QueryBuilder.IsDisposing || IsDisposing)
                    break;

                UpdateCaption();

            } while (false);
        }

        protected override int GetControlsCount()
        {
            return 1;
        }

        protected override Control CreateControlInternal(int i)
        {
            switch (i)
            {
                case 0:
                    IDataSourceControl c = ControlFactory.GetDataSourceControl(this, Query.UnionPage.DesignPane);

                    c.RightToLeftLayout = QueryBuilder.RightToLeftLayout;

                    Control ctrl = c.GetControl();

                    Query.UnionPage.DesignPane.GetControl().Controls.Add(ctrl);
                    return ctrl;
                default:
                    return null;
            }
        }

        protected override void SaveControlState(int i)
        {
            base.SaveControlState(i);

            _left = DSControl.Left;
            _top = DSControl.Top;
            _width = DSControl.Width;
            _height = DSControl.Height;
            _collapsed = DSControl.Collapsed;
        }

        protected override void RestoreControlState(int i)
        {
            DSControl.FieldListBackColor = QueryBuilder.DataSourceOptions.BackgroundColor;
            DSControl.FieldListFont = QueryBuilder.DataSourceOptions.Font;
            DSControl.RightToLeftLayout = QueryBuilder.RightToLeftLayout;


            if (FromSource != null)
            {
                DSControl.ReloadMetadata(SQLContext, FromSource.Metadata);
            }

            if ((_width == 0) && (_height == 0)
                && (_top == 0) && (_left == 0))
            {
                DSControl.TuneSize();
                _width = DSControl.Width;
                _height = DSControl.Height;

                Point p = Query.DesignPane.FindPositionForNewDataSource(DSControl);

                DSControl.Left = p.X;
                DSControl.Top = p.Y;
            }
            else
            {
                DSControl.Left = _left;
                DSControl.Top = _top;
                if ((_width == 0) || (_height == 0))
                {
                    DSControl.TuneSize();
                    _width = DSControl.Width;
                    _height = DSControl.Height;
                }
                else
                {
                    DSControl.Width = _width;
                    DSControl.Height = _height;
                }

                DSControl.Collapsed = _collapsed;
            }

            UpdateChecks();
        }

        protected void UpdateDatasourceType()
        {
            if (MetadataObject != null)
            {
                switch (MetadataObject.Type)
                {
                    case MetadataType.Table:
                        _dataSourceType = DataSourceType.Table;
                        return;
                    case MetadataType.View:
                        _dataSourceType = DataSourceType.View;
                        return;
                    case MetadataType.Procedure:
                        _dataSourceType = DataSourceType.StoredProc;
                        return;
                    default:
                        _dataSourceType = DataSourceType.Other;
                        return;
                }
            }
            else
            {
                _dataSourceType = DataSourceType.Other;

                if (FromSource != null)
                {
                    if (FromSource is SQLFromQuery)
                        _dataSourceType = DataSourceType.SubQuery;
                    else if (FromSource is SQLFromFunction)
                    {
                        _dataSourceType = DataSourceType.Function;
                    }
                }
            }
        }

        protected void UpdateCaption()
        {
            string newTitle = DataSourceName;

            int selectedCount = _selectedFields.Count;
            if (QueryBuilder.DataSourceOptions.SelectedFieldsCountInCaption)
            {
                if (selectedCount > 0)
                {
                    if (_selectedFields.IndexOf(null) != -1)
                    {
                        if (selectedCount - 1 > 0)
                            newTitle = " (*, " + (selectedCount - 1).ToString(CultureInfo.InvariantCulture) + ") " + newTitle;
                        else
                            newTitle = " (*) " + newTitle;
                    }
                    else
                        newTitle = " (" + selectedCount.ToString(CultureInfo.InvariantCulture) + ") " + newTitle;
                }
            }

            newTitle = newTitle + " ";

            QueryBuilder.FireDataSourceCaptionChanging(this, ref newTitle);

            SetDSCaption(newTitle);

            if (DSControl != null)
                DSControl.UpdateCaption();
        }

        protected override string GetDataSourceName()
        {
            if (!String.IsNullOrEmpty(Alias))
                return Alias;
            return base.GetDataSourceName();
        }

        public override void SaveLayout(XmlDocument document, XmlElement unionSubQuery, SQLBuilder sqlBuilder)
        {
            XmlElement datasourceElement = document.CreateElement("DataSource");
            unionSubQuery.AppendChild(datasourceElement);

            datasourceElement.SetAttribute("SQL", GetResultSQL(sqlBuilder));
            datasourceElement.SetAttribute("x", Left.ToString(CultureInfo.InvariantCulture));
            datasourceElement.SetAttribute("y", Top.ToString(CultureInfo.InvariantCulture));
            datasourceElement.SetAttribute("width", Width.ToString(CultureInfo.InvariantCulture));
            datasourceElement.SetAttribute("height", Height.ToString(CultureInfo.InvariantCulture));
            datasourceElement.SetAttribute("collapsed", Collapsed.ToString(CultureInfo.InvariantCulture));
        }

        public override void LoadLayout(XmlElement unionSubQuery, SQLBuilder sqlBuilder)
        {
            XmlElement datasourceElement = Helpers.FindChildByNameAndAttribute("DataSource", "SQL", GetResultSQL(sqlBuilder), unionSubQuery);
            if (datasourceElement != null)
            {
                XmlElement layoutElement = datasourceElement;

                Left = int.Parse(layoutElement.GetAttribute("x"));
                Top = int.Parse(layoutElement.GetAttribute("y"));
                Width = int.Parse(layoutElement.GetAttribute("width"));
                Height = int.Parse(layoutElement.GetAttribute("height"));

                bool collapsed;
                if (bool.TryParse(layoutElement.GetAttribute("collapsed"), out collapsed))
                    Collapsed = collapsed;
            }
        }

        /// <summary>
        /// Refreshes the datasource metadata from the database metadata
        /// </summary>
        public virtual void RefreshMetadata()
        {
            ArrayList updatedItems = new ArrayList(); //collect changed items during metadata updating
            ArrayList deletedItems = new ArrayList();

            if (FromSource != null && QueryBuilder != null && !QueryBuilder.IsDisposing && SQLContext.SyntaxProvider != null)
            {
                IDisposable updateRegion = Metadata.GetUpdateRegion();
                try
                {
                    FromSource.RestoreColumnPrefixRecursive(true);

                    GatherPrepareAndFixupContext(updatedItems, deletedItems, false);

                    FromSource.PrepareAndFixupRecursive(updatedItems, deletedItems, true);

                    SortFields();
                }
                finally
                {
                    if (updateRegion != null)
                        updateRegion.Dispose();
                }
            }
        }

        private void AddField(bool selected, MetadataField field)
        {
            if (selected)
                _selectedFields.Add(field);
        }

        public override void UpdateChecks()
        {
            if (IsDisposing || QueryBuilder.IsDisposed)
                return;

            _selectedFields.Clear();

            if (FromSource != null)
            {
                if (SQLContext.SyntaxProvider != null && SQLContext.SyntaxProvider.IsSupportAllTableFieldsSelection())
                {
                    bool selected = false;

                    foreach (QueryColumnListItem item in Query.QueryColumnList)
                    {
                        if (item.ExpressionDatasourceAST == FromSource && item.ExpressionColumnAST == null)
                        {
                            selected = item.Select;

                            if (selected)
                                break;
                        }
                    }

                    AddField(selected, null);
                }

                foreach (MetadataField field in FromSource.Metadata.Fields)
                {
                    bool selected = false;

                    foreach (QueryColumnListItem item in Query.QueryColumnList)
                    {
                        if (item.ExpressionDatasourceAST == FromSource && item.ExpressionColumnAST != null
                            && item.ExpressionColumnAST.Count == 1 && SQLContext.SyntaxProvider.CompareNames(item.ExpressionColumnAST[0], field.Name) == 0)
                        {
                            selected = item.Select;

                            if (selected)
                                break;
                        }
                    }

                    AddField(selected, field);
                }
            }

            if (DSControl != null)
            {
                DSControl.UpdateChecks(_selectedFields);
                UpdateCaption();
            }
        }

        public override bool LoadFromAST(SQLFromSource fs)
        {
            using (new UpdateRegion(this))
            {
                bool result = base.LoadFromAST(fs);

                SortFields();

                fs.Metadata.Updated += MetadataUpdatedHandler;

                LoadSubQueries(FromSource);

                UpdateDatasourceType();

                return result;
            }
        }

        public Rectangle CalcFieldRect(string fieldName)
        {
            return DSControl != null ? DSControl.CalcFieldRect(fieldName, true) : new Rectangle(0, 0, 0, 0);
        }

        public int DrawSmallIcon(Graphics g, int x, int y)
        {
            int imageIndex = IconIndex;

            if (imageIndex != -1)
            {
                ImageList imageList = QueryBuilder.AddObjectFormOptions.ImageListSmall;

                if (imageList != null)
                {
                    imageList.Draw(g, x, y, imageIndex);

                    return imageList.ImageSize.Width;
                }
            }

            return 0;
        }

        public override ICustomContextMenu GetPopupMenu()
        {
            ICustomContextMenu popupMenu = ControlFactory.GetCustomContextMenu();

            do
            {
                if (DSControl != null)
                {
                    string caption = DSControl.Collapsed ? Helpers.Localizer.GetString(LocalizedStrings.strExpand, Constants.strExpand) : Helpers.Localizer.GetString(LocalizedStrings.strCollapse, Constants.strCollapse);

                    popupMenu.AddItem(caption, ToggleCollapsed);
                    popupMenu.AddSeparator();
                }

                popupMenu.AddItem(Helpers.Localizer.GetString(LocalizedStrings.strCheckAll, Constants.strCheckAll), CheckAllFields);
                popupMenu.AddItem(Helpers.Localizer.GetString(LocalizedStrings.strUncheckAll, Constants.strUncheckAll), UncheckAllFields);
                popupMenu.AddItem(Helpers.Localizer.GetString(LocalizedStrings.strRemove, Constants.strRemove), DisposeInUpdateRegion);
                popupMenu.AddItem(Helpers.Localizer.GetString(LocalizedStrings.strStrAftofitHeight, Constants.strStrAftofitHeight), TuneHeightEvent);

                popupMenu.AddSeparator();

                ICustomSubMenu subMenu = popupMenu.AddSubMenu(Helpers.Localizer.GetString(LocalizedStrings.strLinkedObjects, Constants.strLinkedObjects));
                subMenu.Enabled = MetadataObject != null;
                subMenu.AddItem("(empty)", null, false, false, null, null);
                subMenu.DropDownOpening += subMenu_DropDownOpening;
                popupMenu.AddSeparator();

                popupMenu.AddItem(Helpers.Localizer.GetString(LocalizedStrings.strEdit, Constants.strEdit), OnEditPropsEvent);

            } while (false);

            return popupMenu;
        }

        private void subMenu_DropDownOpening(object sender, EventArgs e)
        {
            ICustomSubMenu item = (ICustomSubMenu)sender;
            if (MetadataObject != null)
                FillLinkedObjectsPopupMenu(item);
        }


        override internal void DisposeInUpdateRegion(object sender, EventArgs e)
        {
            bool handled = false;
            QueryBuilder.FireDataSourceDeletingEvent(this, ref handled);
            if (handled)
                return;

            //we should take care about QueryBuilder and Query objects because
            //during Dispose() they can be nullified
            QueryBuilder builder = QueryBuilder;
            UnionSubQuery query = Query;

            Dispose();

            if (builder.BehaviorOptions.DeleteUnusedObjects)
            {
                query.DeleteUnusedObjects();

                query.UnionPage.DesignPane.GetControl().Invalidate();
            }
        }

        internal void UncheckAllFields(object sender, EventArgs e)
        {
            QueryColumnList qcl = Query.QueryColumnList;
            using (new UpdateRegion(qcl))
            {
                List<MetadataField> list = Metadata.Fields.GetItems();
                //when we remove some field from fields list, inner iterator will be destroyed, so we should use list
                // removing all fields
                for (int i = 0; i < list.Count; i++)
                {
                    bool handled = false;
                    QueryBuilder.FireDatasourceFieldRemovingEvent(this, list[i], ref handled);
                    if (!handled)
                    {
                        qcl.RemoveFields(this, list[i].Name);
                        QueryBuilder.FireDatasourceFieldRemovedEvent(this, list[i]);
                    }
                }
            }
        }

        internal void CheckAllFields(object sender, EventArgs e)
        {
            QueryColumnList qcl = Query.QueryColumnList;
            using (new UpdateRegion(qcl))
            {
                foreach (MetadataField field in Metadata.Fields)
                {
                    QueryColumnListItem columnItem = qcl.FindField(this, field.Name);
                    if (columnItem == null)
                    {
                        bool handled = false;
                        QueryBuilder.FireDataSourceFieldAddingEvent(this, field, ref handled);
                        if (!handled)
                        {
                            columnItem = qcl.AddField(this, field.Name);
                            QueryBuilder.FireDataSourceFieldAddedEvent(this, field, columnItem);
                        }
                    }

                    if (columnItem != null)
                        columnItem.Select = true;
                }
            }
        }

        internal void ToggleCollapsed(object sender, EventArgs e)
        {
            if (DSControl != null)
                DSControl.Toggle();
        }


        public override void GetDatasources(IList list)
        {
            list.Add(this);
        }

        protected override void SyntaxProviderChanged()
        {
            base.SyntaxProviderChanged();

            do
            {
                if (IsDisposing)
                    break;

                RefreshMetadata();

                if (DSControl == null)
                    break;

                DSControl.SetOptimalHeight();

            } while (false);
        }

        private void SetDSCaption(string s)
        {
            _caption = s;

            if (DSControl != null)
                DSControl.Caption = _caption;
        }


        private MetadataObject GetMetadataObject()
        {
            return FromSource.MetadataObject;
        }

        private void MetadataUpdatedHandler(Object sender, EventArgs e)
        {
            if (!QueryBuilder.IsDisposing)
            {
                if (DSControl != null)
                {
                    DSControl.ReloadMetadata(SQLContext, Metadata);
                    DSControl.SetOptimalHeight();
                }
                else
                    _height = 0;

                UpdateChecks();

                using (new UpdateRegion(this))
                {
                    if (IsDeletedFieldsCleaned())
                        CleanDeletedColumnsFromQuery();
                }
            }
        }

        /// <summary>Rearranges PK fields to the beginning of fields list</summary>
        private void MovePkFieldsToTop()
        {
            int lastPrimaryKeyIndex = 0;
            for (int i = 0; i < Metadata.Count; i++)
            {
                MetadataField field = Metadata[i] as MetadataField;
                if (field != null && field.PrimaryKey)
                {
                    Metadata.Move(i, lastPrimaryKeyIndex);
                    lastPrimaryKeyIndex++;
                }
            }
        }

        internal void SortFields()
        {
            using (Metadata.GetUpdateRegion())
            {
                if (QueryBuilder.DataSourceOptions != null)
                {
                    if (QueryBuilder.DataSourceOptions.SortType == FieldListSortType.Name)
                        Metadata.Sort(new ItemNameComparer());
                    else if (QueryBuilder.DataSourceOptions.SortType == FieldListSortType.Description)
                        Metadata.Sort(new DescriptionComparer());
                    else if (QueryBuilder.DataSourceOptions.SortType == FieldListSortType.None && MetadataObject != null && MetadataObject.Items.Fields.Count > 0)
                        Metadata.Sort(new ItemOrderComparer(MetadataObject.Items));
                    if (QueryBuilder.DataSourceOptions.KeyFieldsFirst)
                        MovePkFieldsToTop();
                }

                QueryBuilder.FireSortMetadataFields(this, Metadata);
            }
        }

        public bool IsFieldSelected(MetadataField field)
        {
            return _selectedFields.IndexOf(field) != -1;
        }

        private bool CheckRefersToDeletedField(AstNodeBase node, MetadataList deleted)
        {
            List<SQLObjectColumn> l = new List<SQLObjectColumn>();
            node.GetReferencedColumnsRecursive(l);
            foreach (SQLObjectColumn column in l)
            {
                if (column.Datasource == FromSource && column.Count == 1 && deleted.FindItem<MetadataField>(column[0]) != null)
                    return true;
            }

            return false;
        }

        private void CleanDeletedColumnsFromQuery()
        {
            if (_deletedFields != null)
            {
                for (int i = _deletedFields.Count - 1; i >= 0; i--)
                {
                    MetadataItem deletedItem = _deletedFields[i];
                    if (deletedItem.Name != null)
                    {
                        if (Metadata.FindItem<MetadataItem>(deletedItem.Name, deletedItem.Type) != null)
                        {
                            _deletedFields.RemoveAt(i);
                        }
                    }
                }
                if (_deletedFields.Count > 0)
                {
                    QueryColumnList qcl = Query.QueryColumnList;
                    for (int i = qcl.Count - 1; i >= 0; i--)
                    {
                        QueryColumnListItem item = qcl[i];

                        //remove item with unknown columns in SELECT field, ORDER or GROUP BYs
                        if (item.Expression != null)
                        {
                            if (CheckRefersToDeletedField(item.Expression, _deletedFields))
                            {
                                item.Dispose();
                                continue;
                            }

                            //update condition items in Conditions field
                            for (int j = 0; j < item.ConditionCount; j++)
                            {
                                SQLExpressionItem condition = item.GetASTCondition(j);
                                if (condition != null && CheckRefersToDeletedField(condition, _deletedFields))
                                {
                                    item.SetConditionFromText(j, "");
                                }
                            }
                        }
                    }
                }
            }
            // push latest updated MetadataList
            if (_deletedFields == null)
                _deletedFields = new MetadataList(SQLContext);

            _deletedFields.Clear();
            _deletedFields.Assign(Metadata);
        }

        protected virtual bool IsDeletedFieldsCleaned()
        {
            return false;
        }

        public virtual string GetObjectNameInQuery(SQLBuilder builder)
        {
            if (MetadataObject != null && builder.UseAltNames && !string.IsNullOrEmpty(this.MetadataObject.AltName))
            {
                using (AstTokenIdentifier tokenQuoteIdenifier = new AstTokenIdentifier(this.SQLContext, this.MetadataObject.AltName, this.SQLContext.SyntaxProvider.IsIdentifiersCaseSensitive()))
                {
                    return tokenQuoteIdenifier.GetSQL(builder);
                }
            }
            return MetadataObject != null ? MetadataObject.GetQualifiedNameSQL(null, builder) : "";
        }

        public virtual string GetNameInQuery(SQLBuilder builder)
        {
            return AliasAST != null ? AliasAST.Alias.GetSQL(builder) : GetObjectNameInQuery(builder);
        }

        public string GetNameInQuery()
        {
            return GetNameInQuery(SQLContext.SQLBuilderExpression);
        }

        void EnumDataSources(List<DataSource> l, DataSourceGroup g, int c)
        {
            for (int i = 0; i < c; i++)
            {
                object o = g[i];
                if (o is DataSourceGroup)
                    EnumDataSources(l, (DataSourceGroup)o, ((DataSourceGroup)o).Count);
                else
                    l.Add((DataSource)o);
            }
        }

        internal override void CollectVisibleDataSources(List<DataSource> dl)
        {
            dl.Add(this);

            DataSourceBase o = this;
            for (DataSourceGroup g = o.Group ; g != null ; o = g, g = o.Group)
            {
                int i = g.IndexOf(o);
                EnumDataSources(dl, g, i);
            }

            ControlOwner owner = this;
            while (owner != null && !(owner is SubQuery))
                owner = owner.Owner;
            if (owner != null)
                owner = owner.Owner;

            if (owner == null)
                return;

            owner.CollectVisibleDataSources(dl);
            if (owner is DataSource)
                dl.Remove((DataSource)owner);
        }

        public void FillLinkedObjectsPopupMenu(ICustomContextMenuBase menu)
        {
            ICustomSubMenu subMenu = menu as ICustomSubMenu;
            ICustomContextMenuBase menuBase = menu;
            if (subMenu != null)
                menuBase.ClearItems();

            bool canAdd = false;

            if (MetadataObject != null)
            {
                List<MetadataForeignKey> fkChecked = new List<MetadataForeignKey>();
                List<Link> links = new List<Link>();
                Query.FromClause.GetLinksRecursive(links);
                foreach (Link link in links)
                {
                    if (link.LeftDatasource == this || link.RightDatasource == this)
                    {
                        MetadataForeignKey f = link.ForeignKey;
                        if (f != null)
                            fkChecked.Add(f);
                    }
                }

                MetadataObject obj = MetadataObject;

                MetadataSelection<MetadataForeignKey> fks = obj.Items.ForeignKeys;

                // Add referencing tables
                IList<MetadataObject> linkingTables = obj.GetReferencingObjects();
                ((List<MetadataObject>)linkingTables).Sort(new ObjectNameComparer());
                Bitmap imgLinkingTable = Properties.Resources.arrow_left;
                foreach (MetadataObject metadataObject in linkingTables)
                {
                    List<MetadataForeignKey> foreignKeys = new List<MetadataForeignKey>();
                    foreach (MetadataForeignKey foreignKey in metadataObject.Items.ForeignKeys)
                    {
                        if (foreignKey.ReferencedObject == obj)
                        {
                            foreignKeys.Add(foreignKey);
                        }
                    }
                    if (foreignKeys.Count == 1)
                    {
                        MetadataForeignKey foreignKey = foreignKeys[0];
                        string tableName = metadataObject.GetQualifiedNameSQL(null, SQLContext.SQLBuilderMetadata);
                        bool check = fkChecked.IndexOf(foreignKey) != -1;
                        menu.AddItem(tableName, LinkedObject_OnClick, check, true, imgLinkingTable, foreignKey);
                        canAdd = true;
                    }
                    else
                    {
                        foreach (MetadataForeignKey foreignKey in foreignKeys)
                        {
                            string tableName = metadataObject.GetQualifiedNameSQL(null, SQLContext.SQLBuilderMetadata);
                            string foreignKeyName = foreignKey.Fields[0];
                            string menuitemLabel = tableName + "." + foreignKeyName;
                            bool check = fkChecked.IndexOf(foreignKey) != -1;
                            menu.AddItem(menuitemLabel, LinkedObject_OnClick, check, true, imgLinkingTable, foreignKey);
                            canAdd = true;
                        }
                    }
                }

                // Add referenced tables
                IList<MetadataObject> linkedTables = obj.GetReferencedObjects();
                ((List<MetadataObject>)linkedTables).Sort(new ObjectNameComparer());
                Bitmap imgReferencedTable = Properties.Resources.arrow_right;
                foreach (MetadataObject metadataObject in linkedTables)
                {
                    List<MetadataForeignKey> foreignKeys = new List<MetadataForeignKey>();
                    foreach (MetadataForeignKey foreignKey in fks)
                    {
                        if (foreignKey.ReferencedObject == metadataObject)
                        {
                            foreignKeys.Add(foreignKey);
                        }
                    }
                    if (foreignKeys.Count == 1)
                    {
                        MetadataForeignKey foreignKey = foreignKeys[0];
                        string tableName = metadataObject.GetQualifiedNameSQL(null, SQLContext.SQLBuilderMetadata);
                        bool check = fkChecked.IndexOf(foreignKey) != -1;
                        menu.AddItem(tableName, LinkedObject_OnClick, check, true, imgReferencedTable, foreignKey);
                        canAdd = true;
                    }
                    else
                    {
                        foreach (MetadataForeignKey foreignKey in foreignKeys)
                        {
                            bool check = fkChecked.IndexOf(foreignKey) != -1;
                            string tableName = metadataObject.GetQualifiedNameSQL(null, SQLContext.SQLBuilderMetadata);
                            string foreignKeyName = foreignKey.Fields[0];
                            string menuitemLabel = tableName + " (" + foreignKeyName + ")";
                            menu.AddItem(menuitemLabel, LinkedObject_OnClick, check, true, imgReferencedTable, foreignKey);
                            canAdd = true;
                        }
                    }
                }
            }

            if (!canAdd)
                menu.AddItem(Helpers.Localizer.GetString(LocalizedStrings.strNoLinkedObjects, Constants.strNoLinkedObjects), null, false, false, null, null);
        }

        void LinkedObject_OnClick(object sender, EventArgs e)
        {
            ICustomMenuItem item = (ICustomMenuItem)sender;
            if (item.Tag == null)
                return;

            bool checkState = item.Checked;

            MetadataForeignKey f2 = item.Tag as MetadataForeignKey;
            if (checkState)
            {
                List<DataSource> l = Query.FindDatasources(f2.Object == this.MetadataObject ? f2.ReferencedObject : f2.Object);
                if (l != null && l.Count > 0)
                {
                    IDataSourceControl c = l[0].DSControl;
                    Query.UnionPage.EnsureDataSourceVisible(c);
                    c.TakeFocus();
                    Query.DesignPane.FocusedControl = c.GetControl();
                }
                return;
            }

            // Specify new link
            if (!checkState)
            {
                MetadataForeignKey fk = item.Tag as MetadataForeignKey;
                MetadataObject obj;
                MetadataNameList fkFields, refFkFields;

                if (fk.Object == this.MetadataObject)
                {
                    obj = fk.ReferencedObject;
                    refFkFields = fk.ReferencedFields;
                    fkFields = fk.Fields;
                }
                else
                {
                    obj = fk.Object;
                    refFkFields = fk.Fields;
                    fkFields = fk.ReferencedFields;
                }

                DataSource newItem = Query.AddObject(obj);

                int maxFieldCount = Math.Max(fkFields.Count, refFkFields.Count);
                for (int j = 0; j < maxFieldCount; j++)
                {
                    Query.AddLink(this, fkFields[j], newItem, refFkFields[j]);
                }

                Query.UnionPage.EnsureDataSourceVisible(newItem.DSControl);
            }
        }

        private class ObjectNameComparer : IComparer<MetadataObject>
        {
            #region IComparer<MetadataObject> Members

            int IComparer<MetadataObject>.Compare(MetadataObject f1, MetadataObject f2)
            {
                string t1 = !string.IsNullOrEmpty(f1.AltName) ? f1.AltName : f1.NameFull;
                string t2 = !string.IsNullOrEmpty(f2.AltName) ? f2.AltName : f2.NameFull;
                return string.Compare(t1, t2, StringComparison.OrdinalIgnoreCase);
            }

            #endregion
        }

        private class ItemNameComparer : IComparer<MetadataItem>
        {
            int IComparer<MetadataItem>.Compare(MetadataItem f1, MetadataItem f2)
            {
                string t1 = !string.IsNullOrEmpty(f1.AltName) ? f1.AltName : f1.Name;
                string t2 = !string.IsNullOrEmpty(f2.AltName) ? f2.AltName : f2.Name;
                return string.Compare(t1, t2, true);
            }
        }

        private class DescriptionComparer : IComparer<MetadataItem>
        {
            int IComparer<MetadataItem>.Compare(MetadataItem f1, MetadataItem f2)
            {
                int c = string.Compare(f1.Description, f2.Description, true);
                if (c != 0)
                    return c;

                string t1 = !string.IsNullOrEmpty(f1.AltName) ? f1.AltName : f1.Name;
                string t2 = !string.IsNullOrEmpty(f2.AltName) ? f2.AltName : f2.Name;
                return string.Compare(t1, t2, true);
            }
        }

        private class ItemOrderComparer : IComparer<MetadataItem>
        {
            private readonly MetadataList _items;

            public ItemOrderComparer(MetadataList items)
            {
                _items = items;
            }

            int IComparer<MetadataItem>.Compare(MetadataItem f1, MetadataItem f2)
            {
                return _items.FindIndex<MetadataItem>(f1.Name) - _items.FindIndex<MetadataItem>(f2.Name);
            }
        }
    }
}
