using System;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// .NET user control that provides a handy GUI interface to build SQL queries.
	/// </summary>
	public partial class QueryBuilder : System.Windows.Forms.UserControl
	{
      #region Events
      /// <summary>
      /// Occurs when some link is being deleted.
      /// </summary>
      public event LinkDeletingEventHandler LinkDeleting
      {
         // Add and remove combine handlers into a multicast delegate field without any locking, so
         // subscribe and unsubscribe on the control's UI thread. Adding a null handler changes
         // nothing.
         add { linkDeletingHandler += value; }
         // Removing a handler that was never added is ignored. Removing the only handler leaves
         // the field null, so it must be null-checked before invoking.
         remove { linkDeletingHandler -= value; }
      }
      
      /// <summary>
      /// Occurs when a new link was just created.
      /// </summary>
      public event LinkCreatedEventhandler LinkCreated
      {
         add { linkCreatedHandler += value; }
         remove { linkCreatedHandler -= value; }
      }

      /// <summary>
      /// Occurs when the user drag a link over a table. You can use this event to display a custom cursor while dragging a link within query builder field list.
      /// </summary>
      public event LinkCreatingEventhandler LinkDragOver
      {
         // This event has the same handler type as LinkCreating but its own field, so a handler
         // added here does not receive LinkCreating. Add it to both events to get both
         // notifications.
         add { linkCreatingHandler += value; }
         remove { linkCreatingHandler -= value; }
      }

      /// <summary>
      /// Occurs when some link data is changing.
      /// </summary>
      public event LinkChangingEventHandler LinkChanging
      {
         add { linkChangingHandler += value; }
         remove { linkChangingHandler -= value; }
      }

      /// <summary>
      /// Occurs when a link was changed.
      /// </summary>
      public event LinkChangedEventHandler LinkChanged
      {
         add { linkChangedHandler += value; }
         remove { linkChangedHandler -= value; }
      }

      /// <summary>
      /// Occurs when a link is being created.
      /// </summary>
      public event LinkCreatingEventhandler LinkCreating
      {
         add { linkCreatingHandler2 += value; }
         remove { linkCreatingHandler2 -= value; }
      }

      /// <summary>
      /// Occurs after datasource field is dragged onto the datasource and before it is inserted into grid.
      /// </summary>
      public event BeforeDatasourceFieldDragEventHandler BeforeDatasourceFieldDrag
      {
         add { beforeDatasourceFieldDragHandler += value; }
         remove { beforeDatasourceFieldDragHandler -= value; }
      }

      /// <summary>
      /// Occurs when grid cell value changing in design mode. You can use this event to correct the value in a way you need before it will finally be inserted into the cell after the user releases the mouse button.
      /// </summary>
      public event GridCellValueChangingEventHandler GridCellValueChanging
      {
         // Adding the same handler twice makes it run twice for each change. Each remove drops
         // only the last occurrence of that handler.
         add { gridCellValueChangingHandler += value; }
         remove { gridCellValueChangingHandler -= value; }
      }

      /// <summary>
      /// Occurs after the value of grid cell has been changed by the user.
      /// </summary>
      public event GridCellValueChangedEventHandler GridCellValueChanged
      {
         add { gridCellValueChangedHandler += value; }
         remove { gridCellValueChangedHandler -= value; }
      }

      /// <summary>
      /// Occurs when datasource caption is changed.
      /// </summary>
      public event CustomizeDatasourceCaptionEventHandler CustomizeDatasourceCaption
      {
         add { customizeDatasourceCaptionHandler += value; }
         remove { customizeDatasourceCaptionHandler -= value; }
      }

      /// <summary>
      /// Occurs before cells properties dialog is shown.
      /// </summary>
      public event BeforePropertiesDialogEventHandler BeforePropertiesDialog
      {
         add { beforePropertiesDialogHandler += value; }
         remove { beforePropertiesDialogHandler -= value; }
      }

      /// <summary>
      /// Occurs after cells properties dialog is shown and closed.
      /// </summary>
      public event AfterPropertiesDialogEventHandler AfterPropertiesDialog
      {
         add { afterPropertiesDialogHandler += value; }
         remove { afterPropertiesDialogHandler -= value; }
      }

      /// <summary>
      /// Occurs when a new datasource field is being added to datasource.
      /// </summary>
      public event DatasourceFieldAddingEventHandler DatasourceFieldAdding
      {
         add { datasourceFieldAddingHandler += value; }
         remove { datasourceFieldAddingHandler -= value; }
      }

      /// <summary>
      /// Occurs after a new datasource field was added to datasource.
      /// </summary>
      public event DatasourceFieldAddedEventHandler DatasourceFieldAdded
      {
         add { datasourceFieldAddedHandler += value; }
         remove { datasourceFieldAddedHandler -= value; }
      }

      /// <summary>
      /// Occurs before the datasource field is removed from query.
      /// </summary>
      public event DatasourceFieldRemovingEventHandler DatasourceFieldRemoving
      {
         add { datasourceFieldRemovingHandler += value; }
         remove { datasourceFieldRemovingHandler -= value; }
      }

      /// <summary>
      /// Occurs when datasource field is removed.
      /// </summary>
      public event DatasourceFieldRemovedEventHandler DatasourceFieldRemoved
      {
         add { datasourceFieldRemovedHandler += value; }
         remove { datasourceFieldRemovedHandler -= value; }
      }
      
      /// <summary>
      /// Internal, so only code in this assembly can subscribe; hosts cannot see this event.
      /// </summary>
      internal event System.EventHandler LayoutChanged
      {
         add { designPaneLayoutChangedHandler += value; }
         remove { designPaneLayoutChangedHandler -= value; }
      }

      /// <summary>
      /// Kept separate from LayoutChanged, so a handler on one event is not called for the other.
      /// </summary>
      internal event System.EventHandler QueryChanged
      {
         add { metadataLoadedHandler += value; }
         remove { metadataLoadedHandler -= value; }
      }
      #endregion
   }
}
