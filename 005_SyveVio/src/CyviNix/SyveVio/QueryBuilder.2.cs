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
         add { syq += value; }
         // Removing a handler that was never added is ignored. Removing the only handler leaves
         // the field null, so it must be null-checked before invoking.
         remove { syq -= value; }
      }
      
      /// <summary>
      /// Occurs when a new link was just created.
      /// </summary>
      public event LinkCreatedEventhandler LinkCreated
      {
         add { syr += value; }
         remove { syr -= value; }
      }

      /// <summary>
      /// Occurs when the user drag a link over a table. You can use this event to display a custom cursor while dragging a link within query builder field list.
      /// </summary>
      public event LinkCreatingEventhandler LinkDragOver
      {
         // This event has the same handler type as LinkCreating but its own field, so a handler
         // added here does not receive LinkCreating. Add it to both events to get both
         // notifications.
         add { sys += value; }
         remove { sys -= value; }
      }

      /// <summary>
      /// Occurs when some link data is changing.
      /// </summary>
      public event LinkChangingEventHandler LinkChanging
      {
         add { syt += value; }
         remove { syt -= value; }
      }

      /// <summary>
      /// Occurs when a link was changed.
      /// </summary>
      public event LinkChangedEventHandler LinkChanged
      {
         add { syu += value; }
         remove { syu -= value; }
      }

      /// <summary>
      /// Occurs when a link is being created.
      /// </summary>
      public event LinkCreatingEventhandler LinkCreating
      {
         add { syv += value; }
         remove { syv -= value; }
      }

      /// <summary>
      /// Occurs after datasource field is dragged onto the datasource and before it is inserted into grid.
      /// </summary>
      public event BeforeDatasourceFieldDragEventHandler BeforeDatasourceFieldDrag
      {
         add { syw += value; }
         remove { syw -= value; }
      }

      /// <summary>
      /// Occurs when grid cell value changing in design mode. You can use this event to correct the value in a way you need before it will finally be inserted into the cell after the user releases the mouse button.
      /// </summary>
      public event GridCellValueChangingEventHandler GridCellValueChanging
      {
         // Adding the same handler twice makes it run twice for each change. Each remove drops
         // only the last occurrence of that handler.
         add { syx += value; }
         remove { syx -= value; }
      }

      /// <summary>
      /// Occurs after the value of grid cell has been changed by the user.
      /// </summary>
      public event GridCellValueChangedEventHandler GridCellValueChanged
      {
         add { syy += value; }
         remove { syy -= value; }
      }

      /// <summary>
      /// Occurs when datasource caption is changed.
      /// </summary>
      public event CustomizeDatasourceCaptionEventHandler CustomizeDatasourceCaption
      {
         add { syz += value; }
         remove { syz -= value; }
      }

      /// <summary>
      /// Occurs before cells properties dialog is shown.
      /// </summary>
      public event BeforePropertiesDialogEventHandler BeforePropertiesDialog
      {
         add { sza += value; }
         remove { sza -= value; }
      }

      /// <summary>
      /// Occurs after cells properties dialog is shown and closed.
      /// </summary>
      public event AfterPropertiesDialogEventHandler AfterPropertiesDialog
      {
         add { szb += value; }
         remove { szb -= value; }
      }

      /// <summary>
      /// Occurs when a new datasource field is being added to datasource.
      /// </summary>
      public event DatasourceFieldAddingEventHandler DatasourceFieldAdding
      {
         add { szc += value; }
         remove { szc -= value; }
      }

      /// <summary>
      /// Occurs after a new datasource field was added to datasource.
      /// </summary>
      public event DatasourceFieldAddedEventHandler DatasourceFieldAdded
      {
         add { szd += value; }
         remove { szd -= value; }
      }

      /// <summary>
      /// Occurs before the datasource field is removed from query.
      /// </summary>
      public event DatasourceFieldRemovingEventHandler DatasourceFieldRemoving
      {
         add { sze += value; }
         remove { sze -= value; }
      }

      /// <summary>
      /// Occurs when datasource field is removed.
      /// </summary>
      public event DatasourceFieldRemovedEventHandler DatasourceFieldRemoved
      {
         add { szf += value; }
         remove { szf -= value; }
      }
      
      /// <summary>
      /// Internal, so only code in this assembly can subscribe; hosts cannot see this event.
      /// </summary>
      internal event System.EventHandler LayoutChanged
      {
         add { szg += value; }
         remove { szg -= value; }
      }

      /// <summary>
      /// Kept separate from LayoutChanged, so a handler on one event is not called for the other.
      /// </summary>
      internal event System.EventHandler QueryChanged
      {
         add { szh += value; }
         remove { szh -= value; }
      }
      #endregion
   }
}
