/*
 * Represents one table, view, procedure, function or subquery in a query diagram, tying an SQL
 * FROM-source AST node (base.FromSource) to an optional on-screen control. Geometry and collapse
 * state are cached in fields while no control exists and synced through the control once it does,
 * with positions converted by the diagram pane's scroll offset. Field checkmarks and the caption
 * are derived from the query's criteria list in UpdateChecks and UpdateCaption, which re-run when
 * the field list raises Updated, after object updates and when controls are restored. Menu
 * handlers add or remove criteria for all fields, and layout is saved to and loaded from XML keyed
 * by the source's SQL text.
 */
namespace CyviNix.SyveVio
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Hidden from the designer toolbox; constructed with its owning group, the group to update and
    /// the QueryBuilder, which the base class receives.
    /// </summary>
    [ToolboxItem(false)]
    public class DataSource : DataSourceBase
    {
        /// <summary>
        /// Classification recomputed by UpdateDatasourceType; it selects the icon in GetIconIndex.
        /// </summary>
        private DataSourceType datasourceType;
        /// <summary>
        /// Last caption stored by SetCaption, including any checked-field count prefix; null until
        /// UpdateCaption first runs.
        /// </summary>
        private string caption;
        /// <summary>
        /// Fields currently selected, rebuilt by UpdateChecks; a null entry stands for the
        /// whole-source (all fields) selection, so Count can exceed the number of checked real
        /// fields by one.
        /// </summary>
        private ArrayList checkedFields;
        /// <summary>
        /// Snapshot of Fields taken at the end of CleanDeletedFields and compared with the new list
        /// on the next run to find fields that disappeared.
        /// </summary>
        private MetadataFieldList previousFields;
        /// <summary>
        /// Cached geometry used while no control exists and refreshed from the control by the
        /// getters; the getters and setters keep left and top in diagram coordinates with the
        /// scroll offset removed, while SaveControlParams stores the control's raw position.
        /// </summary>
        private int left;
        private int top;
        private int width;
        private int height;
        /// <summary>
        /// Cached collapse state, synced with the control by the Collapsed property and
        /// SaveControlParams.
        /// </summary>
        private bool collapsed;

        public DataSource(DatasourceGroup owner, DatasourceGroup updateParent, QueryBuilder queryBuilder) : base(owner, updateParent, queryBuilder)
        {
            this.checkedFields = new ArrayList();
            // Subscribed here and removed in Dispose, so a syntax provider change refreshes
            // metadata for each live data source.
            this.SQLContext.SyntaxProviderChanged += new EventHandler(this.SyntaxProviderChanged);
        }

        /// <summary>
        /// Returns the alias token text, or an empty string when there is no FROM source, alias
        /// node or identifier, so callers get an empty string rather than null for an unaliased
        /// source.
        /// </summary>
        private string GetAlias()
        {
            SQLFromSource fromSource = base.FromSource;
            if ((fromSource != null) && ((fromSource.Alias != null) && (base.FromSource.Alias.Alias != null)))
            {
                return base.FromSource.Alias.Alias.Token;
            }
            return string.Empty;
        }

        private SQLAliasObjectAlias GetAliasAST()
        {
            if (base.FromSource == null)
            {
                return null;
            }
            return base.FromSource.Alias;
        }

        /// <summary>
        /// Writes the alias into the AST: an empty or null value removes the alias node, an
        /// existing node gets its token replaced, and a missing node is created with a new
        /// identifier. The comparison uses the getter, so an unset alias reads as an empty string.
        /// Any change ends with a recursive SQL update so the query text is regenerated. FromSource
        /// must not be null.
        /// </summary>
        protected virtual void SetAlias(string value)
        {
            if (this.Alias != value)
            {
                if (base.FromSource.Alias != null)
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        base.FromSource.Alias = null;
                    }
                    else
                    {
                        base.FromSource.Alias.Alias.Token = value;
                        // A renamed alias is marked case-insensitive, matching the false passed
                        // when a new identifier is created below.
                        base.FromSource.Alias.Alias.CaseSensitive = false;
                    }
                }
                else if (!string.IsNullOrEmpty(value))
                {
                    base.FromSource.Alias = new SQLAliasObjectAlias(this.SQLContext);
                    base.FromSource.Alias.Alias = new AstTokenIdentifier(this.SQLContext, value, false);
                }
                this.Query.NotifySQLUpdatedRecursive();
            }
        }

        /// <summary>
        /// Height and width need no scroll adjustment; with a control its size overwrites the
        /// cache, otherwise the cached value is returned.
        /// </summary>
        private int GetHeight()
        {
            IDataSourceControl dSControl = this.DSControl;
            if (dSControl != null)
            {
                this.height = dSControl.Height;
            }
            return this.height;
        }

        private int GetLeft()
        {
            IDataSourceControl dSControl = this.DSControl;
            if (dSControl != null)
            {
                // WinForms reports AutoScrollPosition as negative when scrolled, so subtracting it
                // turns the control's on-screen Left into a diagram coordinate: with the pane
                // scrolled 100 pixels right (X = -100), a control at Left 20 yields 120.
                this.left = dSControl.Left - this.Query.DiagramPane.AutoScrollPosition.X;
            }
            return this.left;
        }

        private int GetTop()
        {
            IDataSourceControl dSControl = this.DSControl;
            if (dSControl != null)
            {
                this.top = dSControl.Top - this.Query.DiagramPane.AutoScrollPosition.Y;
            }
            return this.top;
        }

        private int GetWidth()
        {
            IDataSourceControl dSControl = this.DSControl;
            if (dSControl != null)
            {
                this.width = dSControl.Width;
            }
            return this.width;
        }

        /// <summary>
        /// Same conversion as GetLeft and GetTop, done once for all four values and returned as one
        /// rectangle.
        /// </summary>
        private Rectangle GetBounds()
        {
            IDataSourceControl dSControl = this.DSControl;
            if (dSControl != null)
            {
                this.left = dSControl.Left - this.Query.DiagramPane.AutoScrollPosition.X;
                this.top = dSControl.Top - this.Query.DiagramPane.AutoScrollPosition.Y;
                this.width = dSControl.Width;
                this.height = dSControl.Height;
            }
            return new Rectangle(this.left, this.top, this.width, this.height);
        }

        /// <summary>
        /// The cache is updated in both branches so the value survives until a control is created.
        /// </summary>
        private void SetHeight(int value)
        {
            IDataSourceControl dSControl = this.DSControl;
            if (dSControl != null)
            {
                this.height = value;
                dSControl.Height = this.height;
            }
            else
            {
                this.height = value;
            }
        }

        /// <summary>
        /// Inverse of GetLeft: adding the negative scroll offset maps a diagram coordinate back to
        /// the screen, so value 120 with X = -100 places the control at 20. Without a control the
        /// value is cached unconverted for RestoreControlParams to apply later.
        /// </summary>
        private void SetLeft(int value)
        {
            IDataSourceControl dSControl = this.DSControl;
            if (dSControl != null)
            {
                this.left = value + this.Query.DiagramPane.AutoScrollPosition.X;
                dSControl.Left = this.left;
            }
            else
            {
                this.left = value;
            }
        }

        private void SetTop(int value)
        {
            IDataSourceControl dSControl = this.DSControl;
            if (dSControl != null)
            {
                this.top = value + this.Query.DiagramPane.AutoScrollPosition.Y;
                dSControl.Top = this.top;
            }
            else
            {
                this.top = value;
            }
        }

        private void SetWidth(int value)
        {
            IDataSourceControl dSControl = this.DSControl;
            if (dSControl != null)
            {
                this.width = value;
                dSControl.Width = this.width;
            }
            else
            {
                this.width = value;
            }
        }

        /// <summary>
        /// Applies all four values in one Bounds assignment, using the same scroll conversion as
        /// SetLeft and SetTop.
        /// </summary>
        private void SetBounds(Rectangle bounds)
        {
            IDataSourceControl dSControl = this.DSControl;
            if (dSControl != null)
            {
                this.left = bounds.Left + this.Query.DiagramPane.AutoScrollPosition.X;
                this.top = bounds.Top + this.Query.DiagramPane.AutoScrollPosition.Y;
                this.width = bounds.Width;
                this.height = bounds.Height;
                dSControl.Bounds = new Rectangle(this.left, this.top, this.width, this.height);
            }
            else
            {
                this.left = bounds.Left;
                this.top = bounds.Top;
                this.width = bounds.Width;
                this.height = bounds.Height;
            }
        }

        /// <summary>
        /// The data source owns a single control (GetControlsCount returns 1), so the first entry
        /// is the diagram control; null until it has been created.
        /// </summary>
        private IDataSourceControl GetDSControl()
        {
            if (this.controls.Count >= 1)
            {
                return (IDataSourceControl) this.controls[0];
            }
            return null;
        }

        /// <summary>
        /// Tables, functions and Other share the table image index; the indexes come from
        /// AddObjectFormOptions and are drawn by DrawSmallIcon from ImageListSmall.
        /// </summary>
        private int GetIconIndex()
        {
            switch (this.DatasourceType)
            {
                case DataSourceType.View:
                    return this.QueryBuilder.AddObjectFormOptions.ImageIndexViews;

                case DataSourceType.StoredProc:
                    return this.QueryBuilder.AddObjectFormOptions.ImageIndexProcs;

                case DataSourceType.SubQuery:
                    return this.QueryBuilder.AddObjectFormOptions.ImageIndexQueries;
            }
            return this.QueryBuilder.AddObjectFormOptions.ImageIndexTables;
        }

        /// <summary>
        /// Returns the FROM source's field list, or null when there is no FROM source.
        /// </summary>
        private MetadataFieldList GetFields()
        {
            SQLFromSource fromSource = base.FromSource;
            if (fromSource != null)
            {
                if (base.FromSource.FieldList != null)
                {
                    return base.FromSource.FieldList;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Only checked entries are stored, so membership in checkedFields alone encodes selection;
        /// a null field records the all-fields selection.
        /// </summary>
        private void AddCheckedField(bool isChecked, MetadataField field)
        {
            if (isChecked)
            {
                this.checkedFields.Add(field);
            }
        }

        /// <summary>
        /// The caption is refreshed after each update unless the builder or this object is being
        /// torn down, since UpdateCaption reaches into QueryBuilder and the control.
        /// </summary>
        protected override void DoAfterUpdated()
        {
            base.DoAfterUpdated();
            if (!this.QueryBuilder.IsDisposing && !this.IsDisposing)
            {
                this.UpdateCaption();
            }
        }

        /// <summary>
        /// Only index 0 builds anything; the factory creates the control, which is added to the
        /// container's child controls before being returned to the base class.
        /// </summary>
        protected override Control CreateControlInternal(int i)
        {
            switch (i)
            {
                case 0:
                {
                    Control control = ControlFactory.GetDataSourceControl(this, this.Query.UnionPage.rhl).GetControl();
                    this.Query.UnionPage.rhl.GetControl().Controls.Add(control);
                    return control;
                }
            }
            return null;
        }

        /// <summary>
        /// Reorders Fields per the builder's FieldListOptions: by display name, by short or long
        /// description, or by metadata order, then optionally moves primary keys to the top. The
        /// customize hook runs last, even without options, so handlers see and can adjust the final
        /// order. BeginUpdate/EndUpdate batches the moves into one update, and the finally block
        /// ensures EndUpdate runs even if a comparer throws.
        /// </summary>
        internal void ApplyFieldSort()
        {
            this.Fields.BeginUpdate();
            try
            {
                if (this.QueryBuilder.FieldListOptions != null)
                {
                    if (this.QueryBuilder.FieldListOptions.SortType == FieldListSortType.Name)
                    {
                        this.Fields.Sort(new NameComparer());
                    }
                    else if (this.QueryBuilder.FieldListOptions.SortType == FieldListSortType.Description)
                    {
                        if (this.QueryBuilder.FieldListOptions.DescriptionColumnOptions.UseLongDescription)
                        {
                            this.Fields.Sort(new LongDescriptionComparer());
                        }
                        else
                        {
                            this.Fields.Sort(new DescriptionComparer());
                        }
                    }
                    else if ((this.QueryBuilder.FieldListOptions.SortType == FieldListSortType.DefaultOrder) && ((this.MetadataObject != null) && (this.MetadataObject.Fields.Count > 0)))
                    {
                        this.Fields.Sort(new FieldIndexComparer(this.MetadataObject.Fields));
                    }
                    if (this.QueryBuilder.FieldListOptions.KeyFieldsFirst)
                    {
                        this.MoveKeyFieldsFirst();
                    }
                }
                this.QueryBuilder.OnCustomizeDatasourceFieldList(this, this.Fields);
            }
            finally
            {
                this.Fields.EndUpdate();
            }
        }

        internal void ToggleCollapsedEvent(object sender, EventArgs e)
        {
            if (this.DSControl != null)
            {
                this.DSControl.Toggle();
            }
        }

        /// <summary>
        /// Moves each primary key to the next slot at the top, keeping keys and the other fields in
        /// their relative order, given that Move takes the item at i and reinserts it at keyIndex.
        /// Example: [a, pk1, b, pk2] becomes [pk1, a, b, pk2] at i = 1, then [pk1, pk2, a, b] at i
        /// = 3. Moving an item toward the front leaves later indexes unchanged, so the loop
        /// continues correctly at i + 1.
        /// </summary>
        private void MoveKeyFieldsFirst()
        {
            int keyIndex = 0;
            for (int i = 0; i < this.Fields.Count; i++)
            {
                MetadataField field = this.Fields[i];
                if (field.PrimaryKey)
                {
                    this.Fields.Move(i, keyIndex);
                    keyIndex++;
                }
            }
        }

        /// <summary>
        /// Collects each column referenced anywhere beneath node and returns true at the first one
        /// that belongs to this data source and whose name is in fields; false when none match or
        /// nothing is referenced.
        /// </summary>
        private bool ReferencesFieldOf(AstNodeBase node, MetadataFieldList fields)
        {
            bool found = false;
            ArrayList list = new ArrayList();
            node.GetReferencedColumnsRecursive(list);
            for (int i = 0; i < list.Count; i++)
            {
                SQLObjectColumn column = (SQLObjectColumn) list[i];
                found = (column.Datasource == base.FromSource) && (fields.FindFieldByName(column) != -1);
                if (found)
                {
                    return found;
                }
            }
            return found;
        }

        /// <summary>
        /// Detects fields that vanished from Fields since the last snapshot and removes criteria
        /// that mention them. Step one deletes from the snapshot each field still present, leaving
        /// only deleted ones: snapshot [id, name, old] against Fields [id, name] leaves [old].
        /// Criteria whose main expression references a deleted field are disposed, and single
        /// conditions referencing one are passed to cne with an empty string. On the first call the
        /// snapshot is null, so nothing is cleaned and only the snapshot is taken.
        /// </summary>
        private void CleanDeletedFields()
        {
            if (this.previousFields != null)
            {
                // Runs backwards so Delete at num does not shift the entries not yet visited.
                for (int num = this.previousFields.Count - 1; num >= 0; num--)
                {
                    MetadataField field = this.previousFields[num];
                    if (this.Fields.FindFieldByName(field.Name) != -1)
                    {
                        this.previousFields.Delete(num);
                    }
                }
                if (this.previousFields.Count > 0)
                {
                    CriteriaList criteriaList = this.Query.CriteriaList;
                    // Also runs backwards, so entries not yet visited keep their indexes if
                    // disposing an item removes it from the list.
                    for (int i = criteriaList.Count - 1; i >= 0; i--)
                    {
                        CriteriaItem item = criteriaList[i];
                        if (item.Expression != null)
                        {
                            if (this.ReferencesFieldOf(item.Expression, this.previousFields))
                            {
                                item.Dispose();
                                // A disposed item needs no per-condition pass.
                                continue;
                            }
                            for (int j = 0; j < item.ConditionCount; j++)
                            {
                                SQLExpressionItem astCondition = item.GetASTCondition(j);
                                if ((astCondition != null) && this.ReferencesFieldOf(astCondition, this.previousFields))
                                {
                                    item.cne(j, string.Empty);
                                }
                            }
                        }
                    }
                }
            }
            // The snapshot is refreshed on every call, so the next comparison is against the
            // fields as they are now.
            if (this.previousFields == null)
            {
                this.previousFields = new MetadataFieldList(null, this.SQLContext);
            }
            this.previousFields.Clear();
            this.previousFields.Assign(this.Fields);
        }

        /// <summary>
        /// Appends the first count members of group, descending into nested groups so that all of
        /// their data sources are added, not just the first count of them.
        /// </summary>
        private void CollectGroupDataSources(List<DataSource> dataSourceList, DatasourceGroup group, int count)
        {
            for (int i = 0; i < count; i++)
            {
                DataSourceBase item = group[i];
                DatasourceGroup subGroup = item as DatasourceGroup;
                if (subGroup != null)
                {
                    this.CollectGroupDataSources(dataSourceList, subGroup, subGroup.Count);
                }
                else
                {
                    dataSourceList.Add((DataSource) item);
                }
            }
        }

        /// <summary>
        /// Draws this source's icon at (x, y) and returns the icon width so callers can advance
        /// past it; returns 0 without drawing when the type has no image (-1) or no small image
        /// list is configured.
        /// </summary>
        public int DrawSmallIcon(Graphics g, int x, int y)
        {
            int iconIndex = this.IconIndex;
            if (iconIndex == -1)
            {
                return 0;
            }
            ImageList imageList = this.QueryBuilder.AddObjectFormOptions.ImageListSmall;
            if (imageList == null)
            {
                return 0;
            }
            imageList.Draw(g, x, y, iconIndex);
            return imageList.ImageSize.Width;
        }

        /// <summary>
        /// Rebuilds the builder's shared popup menu for this source: an expand or collapse toggle
        /// plus separator only when a control exists, then check all, uncheck all, remove, fit
        /// height, a separator and properties. Each label is localized with a built-in fallback
        /// string, and PopupMenuCompleted is called before the menu is returned.
        /// </summary>
        public override System.Windows.Forms.ContextMenu GetPopupMenu()
        {
            this.QueryBuilder.PopupMenuClear();
            if (this.DSControl != null)
            {
                string str;
                if (this.DSControl.Collapsed)
                {
                    str = Helpers.Localizer.GetString("PopupMenuExpand", Helpers.strExpand);
                }
                else
                {
                    str = Helpers.Localizer.GetString("PopupMenuCollapse", Helpers.strCollapse);
                }
                this.QueryBuilder.PopupMenuAddItem(null, str, new EventHandler(this.ToggleCollapsedEvent), false, false, true, null);
                this.QueryBuilder.PopupMenuAddItem(null, "-", null, false, false, true, null);
            }
            this.QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("PopupMenuCheckAll", Helpers.strCheckAll), new EventHandler(this.AddFieldCriteria), false, false, true, null);
            this.QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("PopupMenuUncheckAll", Helpers.strUncheckAll), new EventHandler(this.RemoveFieldCriteria), false, false, true, null);
            this.QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("PopupMenuRemove", Helpers.strRemove), new EventHandler(this.RemoveEvent), false, false, true, null);
            this.QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("PopupMenuFitToSize", Helpers.strStrAftofitHeight), new EventHandler(this.TuneHeightEvent), false, false, true, null);
            this.QueryBuilder.PopupMenuAddItem(null, "-", null, false, false, true, null);
            this.QueryBuilder.PopupMenuAddItem(null, Helpers.Localizer.GetString("PopupMenuProperties", Helpers.strEdit), new EventHandler(this.OnEditPropsEvent), true, false, true, null);
            this.QueryBuilder.PopupMenuCompleted();
            return this.QueryBuilder.PopupMenu;
        }

        /// <summary>
        /// Menu handler that lets the diagram pane compute the height; does nothing without a
        /// control.
        /// </summary>
        protected void TuneHeightEvent(object sender, EventArgs e)
        {
            if (this.DSControl != null)
            {
                this.Query.DiagramPane.TuneDataSourceHeight(this);
            }
        }

        /// <summary>
        /// Matches CreateControlInternal, which only builds index 0.
        /// </summary>
        protected override int GetControlsCount()
        {
            return 1;
        }

        /// <summary>
        /// A non-empty alias takes precedence over the base class name.
        /// </summary>
        protected override string GetDataSourceName()
        {
            if (!string.IsNullOrEmpty(this.Alias))
            {
                return this.Alias;
            }
            return base.GetDataSourceName();
        }

        /// <summary>
        /// Returns the metadata object's name as it should appear in SQL: its AltName formatted as
        /// an identifier when the builder uses alternative names and one exists, otherwise its
        /// qualified name with prefix skipping applied; empty when there is no metadata object.
        /// Temporary AST objects are disposed in finally blocks after their text is read.
        /// </summary>
        public virtual string GetObjectNameInQuery()
        {
            MetadataObject metadataObject = this.MetadataObject;
            if (metadataObject != null)
            {
                if (this.SQLContext.SQLBuilderExpression.UseAltNames && !string.IsNullOrEmpty(this.MetadataObject.AltName))
                {
                    AstTokenIdentifier identifier = new AstTokenIdentifier(this.SQLContext, this.MetadataObject.AltName);
                    try
                    {
                        return identifier.SimpleSQL(this.SQLContext.SQLBuilderExpression);
                    }
                    finally
                    {
                        identifier.Dispose();
                    }
                }
                SQLQualifiedName name = this.MetadataObject.GetNameAsObject(true, true, true, this.SQLContext.SQLBuilderExpression.ObjectPrefixSkipping);
                try
                {
                    return name.QualifiedName;
                }
                finally
                {
                    name.Dispose();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Prefers the alias identifier as formatted by the builder, falling back to the object
        /// name.
        /// </summary>
        protected virtual string GetNameInQuery()
        {
            if (this.AliasAST != null)
            {
                return this.AliasAST.Alias.SimpleSQL(this.SQLContext.SQLBuilderExpression);
            }
            return this.GetObjectNameInQuery();
        }

        /// <summary>
        /// A data source is a leaf, so it contributes only itself.
        /// </summary>
        public override void GetDatasources(ArrayList list)
        {
            list.Add(this);
        }

        /// <summary>
        /// Inserting at position 0 reverses traversal order, so sources visited later end up before
        /// earlier ones.
        /// </summary>
        public override void GetDatasourcesBottomUp(ArrayList l)
        {
            if (base.FromSource != null)
            {
                l.Insert(0, base.FromSource);
            }
        }

        /// <summary>
        /// Delegates to the control; without one an empty rectangle is returned.
        /// </summary>
        public Rectangle CalcFieldRect(SQLQualifiedName field)
        {
            if (this.DSControl != null)
            {
                return this.DSControl.CalcFieldRect(field, true);
            }
            return new Rectangle(0, 0, 0, 0);
        }

        /// <summary>
        /// Builds the list of data sources this one can see: itself, each source preceding it in
        /// every enclosing group (nested groups flattened), then, if it lies inside a subquery,
        /// whatever the subquery's owner can see. When that owner is itself a DataSource its own
        /// entry is removed afterwards, so a subquery source does not list its host. Example: for a
        /// source at index 2 of group G, items 0 and 1 of G are added, then the walk repeats with G
        /// inside its parent group.
        /// </summary>
        internal override void CollectVisibleDataSources(List<DataSource> dataSourceList)
        {
            dataSourceList.Add(this);
            DataSourceBase current = this;
            DatasourceGroup group = current.Group;
            while (group != null)
            {
                int index = group.IndexOf(current);
                this.CollectGroupDataSources(dataSourceList, group, index);
                current = group;
                group = current.Group;
            }
            // Climbs owners to the nearest enclosing SubQuery, then one step further to the object
            // containing it; outside any subquery the walk ends with null and the method returns.
            ControlOwner owner = this;
            while ((owner != null) && !(owner is SubQuery))
            {
                owner = owner.Owner;
            }
            if (owner != null)
            {
                owner = owner.Owner;
            }
            if (owner == null)
            {
                return;
            }
            if (owner is DataSource)
            {
                owner.CollectVisibleDataSources(dataSourceList);
                dataSourceList.Remove((DataSource) owner);
                return;
            }
            owner.CollectVisibleDataSources(dataSourceList);
        }

        /// <summary>
        /// Reads the cache built by UpdateChecks; passing null reports whether the all-fields
        /// selection is on.
        /// </summary>
        public bool IsFieldSelected(MetadataField field)
        {
            return (this.checkedFields.IndexOf(field) != -1);
        }

        /// <summary>
        /// Loads the AST inside a Begin/EndUpdate pair, then sorts fields, subscribes to field list
        /// changes, loads subqueries and classifies the source; the Updated handler is removed
        /// again in Dispose.
        /// </summary>
        public override bool LoadFromAST(SQLFromSource fs)
        {
            this.BeginUpdate();
            bool result = false;
            try
            {
                result = base.LoadFromAST(fs);
                this.ApplyFieldSort();
                fs.FieldList.Updated += new EventHandler(this.FieldListUpdated);
                this.LoadSubQueries(base.FromSource);
                this.UpdateDatasourceType();
            }
            finally
            {
                this.EndUpdate();
            }
            return result;
        }

        /// <summary>
        /// Finds the DataSource element whose Datasource attribute equals this source's result SQL,
        /// as written by SaveLayout, and applies its geometry and collapse state through the
        /// properties, so a live control is moved too. Without a match the layout is left
        /// unchanged.
        /// </summary>
        public override void LoadLayout(XmlElement unionSubQuery, SQLBuilder sqlBuilder)
        {
            XmlElement element = Helpers.FindChildByNameAndAttribute("DataSource", "Datasource", this.GetResultSQL(sqlBuilder), unionSubQuery);
            if (element != null)
            {
                this.Left = int.Parse(element.GetAttribute("Left"));
                this.Top = int.Parse(element.GetAttribute("Top"));
                this.Width = int.Parse(element.GetAttribute("Width"));
                this.Height = int.Parse(element.GetAttribute("Height"));
                this.Collapsed = bool.Parse(element.GetAttribute("Collapsed"));
            }
        }

        /// <summary>
        /// Responds to field list changes: the control reloads and resizes itself, or with no
        /// control the cached height is zeroed so RestoreControlParams sizes the control later.
        /// Checks are then rebuilt, and deleted-field cleanup runs only when a subclass overrides
        /// IsDeletedFieldsCleaned to return true.
        /// </summary>
        private void FieldListUpdated(object sender, EventArgs e)
        {
            if (this.QueryBuilder.IsDisposing)
            {
                return;
            }
            if (this.DSControl != null)
            {
                this.DSControl.ReloadFieldList(this.SQLContext, this.Fields);
                this.DSControl.SetOptimalHeight();
            }
            else
            {
                this.height = 0;
            }
            this.UpdateChecks();
            this.BeginUpdate();
            try
            {
                if (this.IsDeletedFieldsCleaned())
                {
                    this.CleanDeletedFields();
                }
            }
            finally
            {
                this.EndUpdate();
            }
        }

        /// <summary>
        /// Re-resolves the FROM source against current metadata: column prefixes are restored,
        /// contexts gathered and the AST prepared and fixed up recursively, then the fields are
        /// re-sorted. Skipped without a FROM source, when the builder is missing or disposing, or
        /// when no syntax provider is set.
        /// </summary>
        public virtual void RefreshMetadata()
        {
            ArrayList list = new ArrayList();
            ArrayList fixupList = new ArrayList();
            SQLFromSource fromSource = base.FromSource;
            if (fromSource != null)
            {
                QueryBuilder queryBuilder = this.QueryBuilder;
                if ((queryBuilder != null) && (!this.QueryBuilder.IsDisposing && (this.SQLContext.SyntaxProvider != null)))
                {
                    this.Fields.BeginUpdate();
                    try
                    {
                        base.FromSource.RestoreColumnPrefixRecursive(true);
                        base.GatherPrepareAndFixupContext(list, fixupList, false);
                        base.FromSource.PrepareAndFixupRecursive(list, fixupList);
                        this.ApplyFieldSort();
                    }
                    finally
                    {
                        this.Fields.EndUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// The builder's deleting handler can veto the removal through cancel before the source
        /// disposes itself.
        /// </summary>
        internal override void RemoveEvent(object sender, EventArgs e)
        {
            bool cancel = false;
            this.QueryBuilder.OnDiagramObjectDeleting(this.Query, this, ref cancel);
            if (cancel)
            {
                return;
            }
            this.Dispose();
        }

        /// <summary>
        /// Writes one DataSource element per source, keyed by the result SQL that LoadLayout
        /// searches for; numbers and the bool are formatted with the invariant culture.
        /// </summary>
        public override void SaveLayout(XmlDocument document, XmlElement unionSubQuery, SQLBuilder sqlBuilder)
        {
            XmlElement element = document.CreateElement("DataSource");
            unionSubQuery.AppendChild(element);
            element.SetAttribute("Datasource", this.GetResultSQL(sqlBuilder));
            element.SetAttribute("Left", this.Left.ToString(CultureInfo.InvariantCulture));
            element.SetAttribute("Top", this.Top.ToString(CultureInfo.InvariantCulture));
            element.SetAttribute("Height", this.Height.ToString(CultureInfo.InvariantCulture));
            element.SetAttribute("Width", this.Width.ToString(CultureInfo.InvariantCulture));
            element.SetAttribute("Collapsed", this.Collapsed.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Removes criteria for each field, asking the builder first per field; a cancelled field
        /// keeps its criteria. BeginUpdate/EndUpdate batches all changes into one notification.
        /// </summary>
        internal void RemoveFieldCriteria(object sender, EventArgs e)
        {
            CriteriaList criteriaList = this.Query.CriteriaList;
            criteriaList.BeginUpdate();
            try
            {
                for (int i = 0; i < this.Fields.Count; i++)
                {
                    bool cancel = false;
                    this.QueryBuilder.OnDatasourceFieldRemoving(this.Query, this, this.Fields[i], ref cancel);
                    if (!cancel)
                    {
                        criteriaList.RemoveFields(this, this.Fields[i].Name);
                        this.QueryBuilder.OnDatasourceFieldRemoved(this.Query, this, this.Fields[i]);
                    }
                }
            }
            finally
            {
                criteriaList.EndUpdate();
            }
        }

        /// <summary>
        /// Selects each field: an existing criteria item is reused, otherwise one is added once the
        /// adding handler has had a chance to cancel. Cancelled fields get no item and stay
        /// unselected; every new or existing item gets Select set.
        /// </summary>
        internal void AddFieldCriteria(object sender, EventArgs e)
        {
            CriteriaList criteriaList = this.Query.CriteriaList;
            criteriaList.BeginUpdate();
            try
            {
                for (int i = 0; i < this.Fields.Count; i++)
                {
                    CriteriaItem item = criteriaList.FindField(this, this.Fields[i].Name);
                    if (item == null)
                    {
                        bool cancel = false;
                        this.QueryBuilder.OnDatasourceFieldAdding(this.Query, this, this.Fields[i], ref cancel);
                        if (!cancel)
                        {
                            item = criteriaList.AddField(this, this.Fields[i].Name);
                            this.QueryBuilder.OnDatasourceFieldAdded(this.Query, this, this.Fields[i], item);
                        }
                    }
                    if (item != null)
                    {
                        item.Select = true;
                    }
                }
            }
            finally
            {
                criteriaList.EndUpdate();
            }
        }

        /// <summary>
        /// Recomputes checkedFields from the query's criteria and pushes them to the control. When
        /// the syntax provider supports whole-source selection, the first criterion on this source
        /// with no column decides the null entry. Each field is then selected by the first
        /// criterion on this source whose column name matches it; a field with no such criterion
        /// stays unchecked. Example: criteria T.* and T.id, both selected, give [null, id].
        /// </summary>
        public override void UpdateChecks()
        {
            if (this.IsDisposing || this.QueryBuilder.IsDisposed)
            {
                return;
            }
            if (base.FromSource != null)
            {
                this.checkedFields.Clear();
                if ((this.SQLContext.SyntaxProvider != null) && this.SQLContext.SyntaxProvider.IsSupportAllTableFieldsSelection())
                {
                    bool allSelected = false;
                    CriteriaItem item = null;
                    for (int j = 0; j < this.Query.CriteriaList.Count; j++)
                    {
                        item = this.Query.CriteriaList[j];
                        if ((item.ExpressionDatasourceAST == base.FromSource) && (item.ExpressionColumnAST == null))
                        {
                            allSelected = item.Select;
                            break;
                        }
                    }
                    this.AddCheckedField(allSelected, null);
                }
                for (int i = 0; i < base.FromSource.FieldList.Count; i++)
                {
                    bool selected = false;
                    CriteriaItem criteriaItem = null;
                    MetadataField field = base.FromSource.FieldList[i];
                    for (int k = 0; k < this.Query.CriteriaList.Count; k++)
                    {
                        criteriaItem = this.Query.CriteriaList[k];
                        if (((criteriaItem.ExpressionDatasourceAST == base.FromSource) && (criteriaItem.ExpressionColumnAST != null)) && (this.SQLContext.CompareQualifiedNames(criteriaItem.ExpressionColumnAST, field.Name) == 0))
                        {
                            selected = criteriaItem.Select;
                            break;
                        }
                    }
                    this.AddCheckedField(selected, field);
                }
                // The caption is refreshed here so its count prefix follows the new checkedFields.
                if (this.DSControl != null)
                {
                    this.DSControl.UpdateChecks(this.checkedFields);
                    this.UpdateCaption();
                }
            }
        }

        /// <summary>
        /// Applies cached state to a new control: colour, font and fields first. All-zero geometry
        /// means the source was never placed, so the control sizes itself and the pane picks a free
        /// spot. Otherwise the cached position is used, a zero width or height (as set by
        /// FieldListUpdated) triggers auto-sizing, and the collapse state is restored only in this
        /// branch. Checks are rebuilt at the end so the control shows the current selection.
        /// </summary>
        protected override void RestoreControlParams(int i)
        {
            IDataSourceControl dSControl = this.DSControl;
            dSControl.FieldListBackColor = this.QueryBuilder.DiagramObjectColor;
            this.DSControl.FieldListFont = this.QueryBuilder.DiagramObjectFont;
            SQLFromSource fromSource = base.FromSource;
            if (fromSource != null)
            {
                this.DSControl.ReloadFieldList(this.SQLContext, base.FromSource.FieldList);
            }
            if (((this.width == 0) && (this.height == 0)) && ((this.top == 0) && (this.left == 0)))
            {
                this.DSControl.TuneSize();
                this.width = this.DSControl.Width;
                this.height = this.DSControl.Height;
                Point point = this.Query.DiagramPane.FindPositionForNewDataSource(this.DSControl);
                this.DSControl.Left = point.X;
                this.DSControl.Top = point.Y;
            }
            else
            {
                this.DSControl.Left = this.left;
                this.DSControl.Top = this.top;
                if ((this.width == 0) || (this.height == 0))
                {
                    this.DSControl.TuneSize();
                    this.width = this.DSControl.Width;
                    this.height = this.DSControl.Height;
                }
                else
                {
                    this.DSControl.Width = this.width;
                    this.DSControl.Height = this.height;
                }
                this.DSControl.Collapsed = this.collapsed;
            }
            this.UpdateChecks();
        }

        /// <summary>
        /// Copies the control's raw bounds and collapse state into the cache so
        /// RestoreControlParams can reapply them to a later control.
        /// </summary>
        protected override void SaveControlParams(int i)
        {
            base.SaveControlParams(i);
            this.left = this.DSControl.Left;
            this.top = this.DSControl.Top;
            this.width = this.DSControl.Width;
            this.height = this.DSControl.Height;
            this.collapsed = this.DSControl.Collapsed;
        }

        /// <summary>
        /// A new syntax provider can change how names resolve, so metadata is refreshed and the
        /// control resized; skipped while disposing.
        /// </summary>
        protected override void SyntaxProviderChanged(object sender, EventArgs a)
        {
            base.SyntaxProviderChanged(sender, a);
            if (!this.IsDisposing)
            {
                this.RefreshMetadata();
                if (this.DSControl != null)
                {
                    this.DSControl.SetOptimalHeight();
                }
            }
        }

        /// <summary>
        /// Builds the caption from DataSourceName with an optional count prefix when
        /// CheckedFieldsCountInCaption is on: with the all-fields entry present and 3 fields
        /// checked (count 4) the result is "*(3) Orders", with only the all-fields entry "*
        /// Orders", and with 2 fields and no all-fields entry "(2) Orders". The builder's caption
        /// handler can then replace the text before it is stored and shown.
        /// </summary>
        protected void UpdateCaption()
        {
            string caption = this.DataSourceName;
            int count = this.checkedFields.Count;
            if (this.QueryBuilder.CheckedFieldsCountInCaption)
            {
                if (count > 0)
                {
                    if (this.checkedFields.IndexOf(null) != -1)
                    {
                        if ((count - 1) > 0)
                        {
                            caption = "*(" + (count - 1).ToString() + ") " + caption;
                        }
                        else
                        {
                            caption = "* " + caption;
                        }
                    }
                    else
                    {
                        caption = "(" + count.ToString() + ") " + caption;
                    }
                }
            }
            this.QueryBuilder.OnGetDatasourceCaption(this.Query, this, ref caption);
            this.SetCaption(caption);
            if (this.DSControl != null)
            {
                this.DSControl.UpdateCaption();
            }
        }

        /// <summary>
        /// Stores the caption and copies it to the control when one exists.
        /// </summary>
        private void SetCaption(string value)
        {
            this.caption = value;
            if (this.DSControl != null)
            {
                this.DSControl.Caption = this.caption;
            }
        }

        /// <summary>
        /// Classifies the FROM source: a named object is checked as table, then view, then
        /// procedure, defaulting to Other; a subquery is SubQuery; a function counts as Function
        /// only if its name is a procedure name. Any exception during the lookups falls back to
        /// Table.
        /// </summary>
        protected void UpdateDatasourceType()
        {
            try
            {
                if (base.FromSource is SQLFromObject)
                {
                    SQLFromObject fromObject = (SQLFromObject) base.FromSource;
                    if (this.QueryBuilder.IsNameOfTable(fromObject.FromObj))
                    {
                        this.datasourceType = DataSourceType.Table;
                    }
                    else if (this.QueryBuilder.IsNameOfView(fromObject.FromObj))
                    {
                        this.datasourceType = DataSourceType.View;
                    }
                    else if (this.QueryBuilder.IsNameOfProcedure(fromObject.FromObj))
                    {
                        this.datasourceType = DataSourceType.StoredProc;
                    }
                    else
                    {
                        this.datasourceType = DataSourceType.Other;
                    }
                }
                else if (base.FromSource is SQLFromQuery)
                {
                    this.datasourceType = DataSourceType.SubQuery;
                }
                else if ((base.FromSource is SQLFromFunction) && this.QueryBuilder.IsNameOfProcedure(((SQLFromFunction) base.FromSource).Name))
                {
                    this.datasourceType = DataSourceType.Function;
                }
                else
                {
                    this.datasourceType = DataSourceType.Other;
                }
            }
            catch
            {
                this.datasourceType = DataSourceType.Table;
            }
        }

        /// <summary>
        /// Returning false disables CleanDeletedFields in FieldListUpdated; subclasses return true
        /// to enable it.
        /// </summary>
        protected virtual bool IsDeletedFieldsCleaned()
        {
            return false;
        }

        /// <summary>
        /// Sets IsDisposing first so handlers reached during teardown return early. When the whole
        /// query is being disposed the group link is simply dropped; otherwise the group is asked
        /// to reorder and the query told of the removal inside one update batch, then the field
        /// list subscription and the snapshot are released before the base class disposes.
        /// </summary>
        public override void Dispose()
        {
            this.IsDisposing = true;
            this.SQLContext.SyntaxProviderChanged -= new EventHandler(this.SyntaxProviderChanged);
            if (this.Query.IsDisposing)
            {
                this.Group = null;
            }
            else
            {
                if ((this.Query != null) && (this.Group != null))
                {
                    this.Query.BeginUpdate();
                    try
                    {
                        this.Group.NotifyReorderNeeded();
                        this.Query.NotifyDatasourceDestroying(this);
                        this.Group = null;
                    }
                    finally
                    {
                        this.Query.EndUpdate();
                    }
                }
                if ((base.FromSource != null) && (base.FromSource.FieldList != null))
                {
                    base.FromSource.FieldList.Updated -= new EventHandler(this.FieldListUpdated);
                }
                Helpers.Free<MetadataFieldList>(ref this.previousFields);
            }
            base.Dispose();
        }

        /// <summary>
        /// After the base class update, reapplies the builder's colour and font to control 0 and
        /// refreshes the caption.
        /// </summary>
        protected override void UpdateContolParams(int i)
        {
            base.UpdateContolParams(i);
            switch (i)
            {
                case 0:
                    this.DSControl.FieldListBackColor = this.QueryBuilder.DiagramObjectColor;
                    this.DSControl.FieldListFont = this.QueryBuilder.DiagramObjectFont;
                    this.UpdateCaption();
                    break;
            }
        }

        public string Alias
        {
            get
            {
                return this.GetAlias();
            }
            set
            {
                this.SetAlias(value);
            }
        }

        /// <summary>
        /// Null when there is no FROM source or no alias.
        /// </summary>
        public SQLAliasObjectAlias AliasAST
        {
            get
            {
                return this.GetAliasAST();
            }
        }

        public string Caption
        {
            get
            {
                return this.caption;
            }
        }

        /// <summary>
        /// The setter reads back from the control, so the cache holds whatever state the control
        /// accepted; without a control only the cache changes.
        /// </summary>
        public bool Collapsed
        {
            get
            {
                if (this.DSControl != null)
                {
                    this.collapsed = this.DSControl.Collapsed;
                }
                return this.collapsed;
            }
            set
            {
                if (this.DSControl != null)
                {
                    this.DSControl.Collapsed = value;
                    this.collapsed = this.DSControl.Collapsed;
                }
                else
                {
                    this.collapsed = value;
                }
            }
        }

        /// <summary>
        /// Null until the control has been created.
        /// </summary>
        public IDataSourceControl DSControl
        {
            get
            {
                return this.GetDSControl();
            }
        }

        public SQLFromSource DataSourceAST
        {
            get
            {
                return base.FromSource;
            }
        }

        public DataSourceType DatasourceType
        {
            get
            {
                return this.datasourceType;
            }
        }

        /// <summary>
        /// Null when there is no FROM source.
        /// </summary>
        public MetadataFieldList Fields
        {
            get
            {
                return this.GetFields();
            }
        }

        public int Height
        {
            get
            {
                return this.GetHeight();
            }
            set
            {
                this.SetHeight(value);
            }
        }

        public int IconIndex
        {
            get
            {
                return this.GetIconIndex();
            }
        }

        /// <summary>
        /// Diagram coordinate with the scroll offset removed; see GetLeft and SetLeft.
        /// </summary>
        public int Left
        {
            get
            {
                return this.GetLeft();
            }
            set
            {
                this.SetLeft(value);
            }
        }

        public MetadataObject MetadataObject
        {
            get
            {
                return this.FromSource.MetadataObject;
            }
        }

        public string NameInQuery
        {
            get
            {
                return this.GetNameInQuery();
            }
        }

        /// <summary>
        /// All four geometry values in diagram coordinates.
        /// </summary>
        public System.Drawing.Rectangle Bounds
        {
            get
            {
                return this.GetBounds();
            }
            set
            {
                this.SetBounds(value);
            }
        }

        public int Top
        {
            get
            {
                return this.GetTop();
            }
            set
            {
                this.SetTop(value);
            }
        }

        public int Width
        {
            get
            {
                return this.GetWidth();
            }
            set
            {
                this.SetWidth(value);
            }
        }

        /// <summary>
        /// Orders fields case-insensitively by AltName, or by the unquoted name when AltName is
        /// empty.
        /// </summary>
        private class NameComparer : IComparer<MetadataCollectionItemBase>
        {
            int IComparer<MetadataCollectionItemBase>.Compare(MetadataCollectionItemBase qn1, MetadataCollectionItemBase qn2)
            {
                MetadataField firstField = (MetadataField) qn1;
                MetadataField secondField = (MetadataField) qn2;
                string altName = firstField.AltName;
                if (string.IsNullOrEmpty(altName))
                {
                    altName = firstField.NameStrNotQuoted;
                }
                string aName = secondField.AltName;
                if (string.IsNullOrEmpty(aName))
                {
                    aName = secondField.NameStrNotQuoted;
                }
                return string.Compare(altName, aName, true);
            }
        }

        /// <summary>
        /// Orders by short description case-insensitively, breaking ties with the same name rule as
        /// NameComparer.
        /// </summary>
        private class DescriptionComparer : IComparer<MetadataCollectionItemBase>
        {
            int IComparer<MetadataCollectionItemBase>.Compare(MetadataCollectionItemBase qn1, MetadataCollectionItemBase qn2)
            {
                MetadataField firstField = (MetadataField) qn1;
                MetadataField secondField = (MetadataField) qn2;
                int result = string.Compare(firstField.ShortDescription, secondField.ShortDescription, true);
                if (result == 0)
                {
                    string altName = firstField.AltName;
                    if (string.IsNullOrEmpty(altName))
                    {
                        altName = firstField.NameStrNotQuoted;
                    }
                    string aName = secondField.AltName;
                    if (string.IsNullOrEmpty(aName))
                    {
                        aName = secondField.NameStrNotQuoted;
                    }
                    result = string.Compare(altName, aName, true);
                }
                return result;
            }
        }

        /// <summary>
        /// Same as DescriptionComparer but on LongDescription.
        /// </summary>
        private class LongDescriptionComparer : IComparer<MetadataCollectionItemBase>
        {
            int IComparer<MetadataCollectionItemBase>.Compare(MetadataCollectionItemBase qn1, MetadataCollectionItemBase qn2)
            {
                MetadataField firstField = (MetadataField) qn1;
                MetadataField secondField = (MetadataField) qn2;
                int result = string.Compare(firstField.LongDescription, secondField.LongDescription, true);
                if (result == 0)
                {
                    string altName = firstField.AltName;
                    if (string.IsNullOrEmpty(altName))
                    {
                        altName = firstField.NameStrNotQuoted;
                    }
                    string aName = secondField.AltName;
                    if (string.IsNullOrEmpty(aName))
                    {
                        aName = secondField.NameStrNotQuoted;
                    }
                    result = string.Compare(altName, aName, true);
                }
                return result;
            }
        }

        /// <summary>
        /// Orders fields by their position in the metadata field list; the result is the difference
        /// of positions, so positions 2 and 5 give -3. A name not found yields -1 and therefore
        /// sorts before every found field.
        /// </summary>
        private class FieldIndexComparer : IComparer<MetadataCollectionItemBase>
        {
            private readonly MetadataFieldList fieldList;

            public FieldIndexComparer(MetadataFieldList fieldList)
            {
                this.fieldList = fieldList;
            }

            int IComparer<MetadataCollectionItemBase>.Compare(MetadataCollectionItemBase item1, MetadataCollectionItemBase item2)
            {
                return (this.fieldList.FindFieldByName(((MetadataField) item1).Name) - this.fieldList.FindFieldByName(((MetadataField) item2).Name));
            }
        }
    }
}
