using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Drawing of the field rows, ticking fields into the query, and dragging a field onto another
    /// data source's field to link them (the same behaviour as the core's DataSourceFieldList).
    /// </summary>
    public sealed partial class DevExpressDataSourceFieldList
    {
        /// <summary>
        /// Returns null for the "*" row.
        /// </summary>
        private MetadataField FieldAt(int index)
        {
            return ((TextAndObject<MetadataField>)((CheckedListBoxItem)Items[index]).Value).obj;
        }

        private void OnDrawFieldItem(object sender, ListBoxDrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
                return;

            DrawFieldItem(e.Graphics, e.Bounds, FieldAt(e.Index), e);
            e.Handled = true;
        }

        /// <summary>The check box of a row, at its left edge.</summary>
        private Rectangle CheckRect(int index)
        {
            Rectangle itemRectangle = GetItemRectangle(index);
            return new Rectangle(itemRectangle.Left, itemRectangle.Top, itemRectangle.Height, itemRectangle.Height);
        }

        /// <summary>
        /// Nothing happens, not even focusing, while the data source is being disposed. A left
        /// press selects the row under the cursor; a press below the last row selects -1.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            DataSource dataSource = DataSourceControl.DataSource;
            if (dataSource.IsDisposing)
                return;

            Select();
            Focus();

            DataSourceControl.DesignPane.FocusedControl = DataSourceControl;
            DataSourceControl.DesignPane.GetControl().Invalidate();
            Refresh();

            dataSource.QueryBuilder.FireControlOwnerFocusedEvent(dataSource);

            if (e.Button == MouseButtons.Left)
            {
                int index = IndexFromPoint(e.X, e.Y);
                SelectedIndex = index;
                dataSource.QueryBuilder.UpdateTreePosition(dataSource);

                // A press on the row text (not on its check box) starts dragging the field.
                if (index != -1 && !CheckRect(index).Contains(e.X, e.Y))
                {
                    bool cancel = false;
                    dataSource.QueryBuilder.FireBeforeDatasourceFieldDragEvent(dataSource, FieldAt(index), ref cancel);

                    if (!cancel)
                        DoDragDrop(this, DragDropEffects.Move | DragDropEffects.Copy | DragDropEffects.Link);
                }
            }
        }

        /// <summary>
        /// A right release opens the data source menu wherever it lands. A left release toggles
        /// only when it falls inside the check box of the row selected on the press.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ICustomContextMenu popupMenu = DataSourceControl.DataSource.GetPopupMenu();
                DataSourceControl.DataSource.QueryBuilder.ShowContextMenu(popupMenu, DataSourceControl, DataSourceControl.DataSource, PointToClient(MousePosition));
                return;
            }

            int selectedIndex = SelectedIndex;
            if (selectedIndex == -1 || !CheckRect(selectedIndex).Contains(e.X, e.Y))
                return;

            // A click on the check box adds the field to the query or removes it; the check itself
            // follows through UpdateChecks once the query has changed.
            DataSource dataSource = DataSourceControl.DataSource;
            QueryColumnList queryColumnList = dataSource.Query.QueryColumnList;
            bool cancel = false;

            // Ends the update region even when a handler cancels and the method returns early.
            using (new UpdateRegion(queryColumnList))
            {
                MetadataField metadataField = FieldAt(selectedIndex);
                // The "*" row passes a null field and a null name.
                string fieldName = metadataField != null ? metadataField.Name : null;

                if (!GetItemChecked(selectedIndex))
                {
                    dataSource.QueryBuilder.FireDataSourceFieldAddingEvent(dataSource, metadataField, ref cancel);
                    if (cancel)
                        return;

                    // An existing column for the field is reused instead of being added a second
                    // time.
                    QueryColumnListItem item = queryColumnList.FindField(dataSource, fieldName) ?? queryColumnList.AddField(dataSource, fieldName);
                    item.SelectUI = true;

                    dataSource.QueryBuilder.FireDataSourceFieldAddedEvent(dataSource, metadataField, item);
                }
                else
                {
                    dataSource.QueryBuilder.FireDatasourceFieldRemovingEvent(dataSource, metadataField, ref cancel);
                    if (cancel)
                        return;

                    queryColumnList.RemoveFields(dataSource, fieldName);

                    dataSource.QueryBuilder.FireDatasourceFieldRemovedEvent(dataSource, metadataField);
                }
            }
        }

        /// <summary>
        /// When a field of another data source in the same pane is dragged over a field of this list
        /// and the two may be linked, gives both fields and the foreign key between them, if any.
        /// </summary>
        private bool CanLink(DragEventArgs e, out DataSource sourceDataSource, out MetadataField sourceField, out MetadataField targetField, out MetadataForeignKey foreignKey)
        {
            sourceDataSource = null;
            sourceField = targetField = null;
            foreignKey = null;

            var source = e.Data.GetDataPresent(typeof(DevExpressDataSourceFieldList))
                ? (DevExpressDataSourceFieldList)e.Data.GetData(typeof(DevExpressDataSourceFieldList))
                : null;
            if (source == null || source == this || source.DataSourceControl.DesignPane != DataSourceControl.DesignPane)
                return false;

            // DragEventArgs coordinates are screen coordinates.
            int index = IndexFromPoint(PointToClient(new Point(e.X, e.Y)));
            if (index == -1 || source.SelectedIndex == -1)
                return false;

            DataSource dataSource = DataSourceControl.DataSource;
            sourceDataSource = source.DataSourceControl.DataSource;
            targetField = FieldAt(index);
            sourceField = source.FieldAt(source.SelectedIndex);
            if (sourceDataSource == dataSource || sourceField == null || targetField == null)
                return false;

            MetadataObject sourceObject = sourceDataSource.MetadataObject;
            MetadataObject targetObject = dataSource.MetadataObject;
            if (sourceObject != null && targetObject != null)
            {
                using (var sourceNames = new MetadataNameList(dataSource.SQLContext))
                using (var targetNames = new MetadataNameList(dataSource.SQLContext))
                {
                    sourceNames.Add(sourceField.Name);
                    targetNames.Add(targetField.Name);
                    foreignKey = sourceObject.Items.FindForeignKey(sourceNames, targetObject.GetQualifiedName(), targetNames)
                                 ?? targetObject.Items.FindForeignKey(targetNames, sourceObject.GetQualifiedName(), sourceNames);
                }
            }

            if (dataSource.Query.FindLink(sourceDataSource, sourceField.Name, dataSource, targetField.Name) != null ||
                dataSource.Query.FindLink(dataSource, targetField.Name, sourceDataSource, sourceField.Name) != null)
                return false;

            LinkManipulations manipulations = dataSource.QueryBuilder.BehaviorOptions.LinkManipulations;
            if (manipulations == LinkManipulations.LinkCompatibleTypesOnly)
                return sourceField.FieldType == targetField.FieldType;

            return manipulations == LinkManipulations.Allow ||
                   (manipulations == LinkManipulations.AllowForeignKeysOnly && foreignKey != null);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            // Reset on every move, so a position that cannot be linked shows no drop.
            e.Effect = DragDropEffects.None;
            if (CanLink(e, out DataSource sourceDataSource, out MetadataField sourceField, out MetadataField targetField, out MetadataForeignKey foreignKey))
            {
                bool cancel = false;
                DataSourceControl.DataSource.QueryBuilder.FireLinkDragOverEvent(sourceDataSource, sourceField, DataSourceControl.DataSource, targetField, foreignKey, ref cancel);
                if (!cancel)
                    e.Effect = DragDropEffects.Link;
            }

            base.OnDragOver(e);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            if (CanLink(e, out DataSource sourceDataSource, out MetadataField sourceField, out MetadataField targetField, out MetadataForeignKey foreignKey))
            {
                DataSource dataSource = DataSourceControl.DataSource;
                bool cancel = false;
                dataSource.QueryBuilder.FireLinkCreatingEvent(sourceDataSource, sourceField, dataSource, targetField, foreignKey, ref cancel);

                if (!cancel)
                {
                    var syntaxProvider = dataSource.QueryBuilder.SQLContext.SyntaxProvider;
                    // Field names are wrapped in the syntax provider's quote characters before the
                    // link is added.
                    Link link = dataSource.Query.AddLink(sourceDataSource, syntaxProvider.QuoteBegin + sourceField.Name + syntaxProvider.QuoteEnd,
                                                         dataSource, syntaxProvider.QuoteBegin + targetField.Name + syntaxProvider.QuoteEnd);
                    dataSource.QueryBuilder.FireLinkCreatedEvent(link);
                }
            }

            base.OnDragDrop(e);
        }
    }
}
