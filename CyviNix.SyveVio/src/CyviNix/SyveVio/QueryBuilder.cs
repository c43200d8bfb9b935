/*
 * Defines a Windows Forms user control and declares its state and fourteen of its public events.
 * The fields hold typed option objects, panes such as splitters, trees, a search box and a tab
 * control, metadata structures, select statements, flags and one delegate field for each event.
 * Each event's add and remove accessor does nothing but update its own delegate field with a
 * compare-and-swap loop. Because of this, subscribing and unsubscribing from several threads at
 * once neither drops nor duplicates a handler, and no lock object is needed.
 */
using System;
using System.Runtime.CompilerServices ;
using System.ComponentModel;
using System.ComponentModel.Design ;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Provides the user interface for the SQL Query.
	/// </summary>
    [ToolboxItem(typeof(QueryBuilderToolboxItem))]
    [ToolboxBitmap(typeof(QueryBuilder), "Query_Builder.QueryBuilder.bmp")]
    [Designer(typeof(QueryBuilderDesigner))]
	public partial class QueryBuilder : System.Windows.Forms.UserControl
	{
		#region Members

		/// <summary>
		/// Because the field is ThreadStatic, each thread has its own copy. It starts null on every
		/// thread until that thread assigns it, so an image list set on the UI thread is not seen
		/// from a worker thread.
		/// </summary>
		[ThreadStatic] public static ImageList DefaultImageList ;
		private BaseSQLContext sqlContext ;
		private Query query ;
		private SQLSelectStatement cachedSelect ;
		private SQLSelectStatement loadingStatement ;
		private ParameterList parameterList ;
		internal bool extendedSubqueries ;
		private SubQuery activeSubQuery ;
		/// <summary>
		/// Both flags are static, so all instances in the application domain share them. Once
		/// either is set to true, it stays true for every control created later.
		/// </summary>
		private static bool isToolboxRegistered ;
		private static bool isDesignerRegistered ;
		private int nestingLevel ;
		internal IAddObjectForm addObjectForm ;
		private SQLGenerationOptions sqlGenerationOptions ;
		private BehaviorOptions behaviorOptions ;
		private AddObjectFormOptions addObjectFormOptions ;
		private VisualOptions visualOptions ;
		private PanesConfigurationOptions panesConfigurationOptions ;
		private DesignPaneOptions designPaneOptions ;
		private DataSourceOptions dataSourceOptions ;
		private QueryColumnListOptions columnListSettings ;
		private DatabaseSchemaTreeOptions databaseSchemaTreeOptions ;
		private QueryTreeBinder queryStructureTreeSettings ;
		private ICustomTreeView queryStructureTree ;
		internal System.Windows.Forms.Panel leftPane ;
		private ICustomSplitter leftSplitter ;
		private MetadataStructureTreeController databaseSchemaTreeController ;
		private ICustomTreeView databaseSchemaTree ;
		private ISearchBox searchBox ;
		internal System.Windows.Forms.Panel metadataPanel ;
		private ICustomSplitter rightSplitter ;
		private ICustomTabControl tabControl ;
		private MetadataContainer metadataContainer ;
		private MetadataStructure metadataStructure ;
		private bool disposed ;
		private bool isRefreshing ;
		private string searchText ;
		private bool isLoadingQuery ;
		/// <summary>
		/// Being readonly, this flag can only be assigned in a constructor or initializer, so its
		/// value stays fixed for the control's lifetime.
		/// </summary>
		private readonly bool isDesignTime ;
		private bool isLayoutDirty ;
		private bool isQuickSearchActive ;
		private bool isDragInProgress ;
		private bool isDisposing ;
		/// <summary>
		/// A Windows Forms timer raises Tick on the thread that runs the message loop, so its
		/// handler can touch controls without marshaling.
		/// </summary>
		private System.Windows.Forms.Timer searchTimer;
		private MetadataStructure cachedStructure ;
		private MetadataStructure loadingMetadataStructure ;
		/// <summary>
		/// BackgroundWorker runs DoWork on a thread pool thread, where controls must not be touched
		/// directly. ProgressChanged and RunWorkerCompleted are posted to the synchronization
		/// context that was current when RunWorkerAsync was called.
		/// </summary>
		private System.ComponentModel.BackgroundWorker backgroundWorker ;
		private ObjectsSortingType objectSortOrder ;
		private IExpressionEditor expressionEditor;
		internal UserQueries userQueries;
		private ICustomSplitter bottomSplitter ;

		/// <summary>
		/// Each delegate field here holds the whole invocation list of one event, and null means no
		/// subscribers. Delegates are immutable, so the accessors always swap in a new instance
		/// rather than change the old one. A reader that copies a field to a local gets a
		/// consistent list even while another thread subscribes.
		/// </summary>
		private System.EventHandler destroyingHandler ;
		private SqlErrorEvenHandler sqlErrorHandler ;
		private DataSourceAddingEventHandler dataSourceAddingHandler ;
		private DataSourceAddedEventHandler dataSourceAddedHandler ;
		private DataSourceDeletingEventHandler dataSourceDeletingHandler ;
		private PopupMenuEventHandler popupMenuHandler ;
		private System.EventHandler activeSubQueryChangedHandler ;
		private System.EventHandler activeUnionSubQueryChangedHandler ;
		private System.EventHandler sleepChangedHandler ;
		private QueryAwakeEventHandler awakeHandler ;
		private CustomExpressionBuilderEventHandler customExpressionBuilderHandler ;
		private CustomizeDatasourceFieldListEventHandler customizeDatasourceFieldListHandler ;
		private FieldListDrawItemEventHandler fieldListDrawItemHandler ;
		private FocusedDesignPaneControlChangedEventHandler focusedDesignPaneControlChangedHandler ;
		private LinkDeletingEventHandler linkDeletingHandler ;
		private LinkCreatedEventhandler linkCreatedHandler ;
		private LinkCreatingEventhandler linkCreatingHandler ;
		private LinkChangingEventHandler linkChangingHandler ;
		private LinkChangedEventHandler linkChangedHandler ;
		/// <summary>
		/// This field has the same delegate type as linkCreatingHandler but is a separate field, so
		/// a handler stored in one is never invoked through the other.
		/// </summary>
		private LinkCreatingEventhandler linkCreatingHandler2 ;
		private BeforeDatasourceFieldDragEventHandler beforeDatasourceFieldDragHandler ;
		private GridCellValueChangingEventHandler gridCellValueChangingHandler ;
		private GridCellValueChangedEventHandler gridCellValueChangedHandler ;
		private CustomizeDatasourceCaptionEventHandler customizeDatasourceCaptionHandler ;
		private BeforePropertiesDialogEventHandler beforePropertiesDialogHandler ;
		private AfterPropertiesDialogEventHandler afterPropertiesDialogHandler ;
		private DatasourceFieldAddingEventHandler datasourceFieldAddingHandler ;
		private DatasourceFieldAddedEventHandler datasourceFieldAddedHandler ;
		private DatasourceFieldRemovingEventHandler datasourceFieldRemovingHandler ;
		private DatasourceFieldRemovedEventHandler datasourceFieldRemovedHandler ;
		private System.EventHandler controlOwnerFocusedHandler ;
		private System.EventHandler metadataLoadedHandler ;
		private System.EventHandler queryCompiledHandler ;
		private System.EventHandler languageChangedHandler ;
		private ControlCreatedEventHandler controlCreatedHandler ;
		private ControlDestroyingEventHandler controlDestroyingHandler ;
		private UserMessageEventHandler userMessageHandler;
		private GetDiagramObjectWidthEventHandler diagramObjectWidthHandler;
		private GetProcedureParametersEventHandler procedureParametersHandler;
		private GetDataSourceFieldToolTipTextEventHandler dataSourceFieldToolTipHandler;
		private GetDatabaseSchemaTreeToolTipTextEventHandler getDatabaseSchemaTreeToolTipTextHandler;
		private System.EventHandler designPaneLayoutChangedHandler ;
		private System.EventHandler metadataStructureChangedHandler;
		private BeforeQuickSearchStartedEventHandler beforeQuickSearchHandler;
		private QuickSearchFinishedEventHandler quickSearchFinishedHandler;

		#endregion

		#region Public Events

		/// <summary>
		/// The event has explicit accessors, so subscriptions land in destroyingHandler and nowhere
		/// else. All the events below repeat this shape with their own field and delegate type.
		/// </summary>
		public event System.EventHandler Destroying
		{
			// Appends value to the current list without locking. Delegate.Combine returns value
			// itself when the field is null, and returns the current list unchanged when value is
			// null.
			add
			{
                System.EventHandler previous ;
                System.EventHandler updated;
                // The loop reads the field, builds the combined list and writes it back only if
                // the field still holds what was read. For example, suppose the field holds A and
                // this thread adds B while another thread swaps A for A+C first. CompareExchange
                // then returns A+C, which is not previous, so the loop runs again with previous =
                // A+C and stores A+C+B. With no contention the body runs once.
                System.EventHandler current = this.destroyingHandler ; do
{ previous = current ; updated = ( System.EventHandler )System.Delegate.Combine( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.destroyingHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
			// Delegate.Remove drops the last occurrence of value's invocation list. If value was
			// never added, the same reference is written back, and removing the only handler
			// leaves the field null.
			remove
			{
                System.EventHandler previous ;
                System.EventHandler updated;
                // Identity is checked with ReferenceEquals, because two distinct delegates with
                // the same targets are Equal. Only the exact reference read earlier proves that no
                // other thread swapped the field in between.
                System.EventHandler current = this.destroyingHandler ; do
{ previous = current ; updated = ( System.EventHandler )System.Delegate.Remove( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.destroyingHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
		}


		/// <summary>
		/// Subscribers are stored in sqlErrorHandler, which uses the SqlErrorEvenHandler delegate
		/// type.
		/// </summary>
		public event SqlErrorEvenHandler SqlError
		{
			add
			{
                SqlErrorEvenHandler previous ;
                SqlErrorEvenHandler updated;
                // The cast is required because Delegate.Combine returns System.Delegate. Combining
                // delegates of different types throws ArgumentException, but the typed value
                // parameter rules that out here.
                SqlErrorEvenHandler current = this.sqlErrorHandler ; do
{ previous = current ; updated = ( SqlErrorEvenHandler )System.Delegate.Combine( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.sqlErrorHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
			// Same removal loop as for Destroying, applied to sqlErrorHandler.
			remove
			{
                SqlErrorEvenHandler previous ;
                SqlErrorEvenHandler updated;
                SqlErrorEvenHandler current = this.sqlErrorHandler ; do
{ previous = current ; updated = ( SqlErrorEvenHandler )System.Delegate.Remove( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.sqlErrorHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
		}

		/// <summary>
		/// Stored in dataSourceAddingHandler. If the same handler is added twice, Combine appends
		/// it twice, so it will run twice per raise.
		/// </summary>
		public event DataSourceAddingEventHandler DataSourceAdding
		{
			add
			{
				DataSourceAddingEventHandler previous ;
                DataSourceAddingEventHandler updated;
                // Interlocked.CompareExchange acts as a full memory barrier, so a thread that next
                // reads dataSourceAddingHandler sees the swapped-in list.
                DataSourceAddingEventHandler current = this.dataSourceAddingHandler ; do
{ previous = current ; updated = ( DataSourceAddingEventHandler )System.Delegate.Combine( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.dataSourceAddingHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
			// After a handler has been added twice, one removal drops only the later copy and the
			// handler still runs once.
			remove
			{
				DataSourceAddingEventHandler previous ;
                DataSourceAddingEventHandler updated;
                DataSourceAddingEventHandler current = this.dataSourceAddingHandler ; do
{ previous = current ; updated = ( DataSourceAddingEventHandler )System.Delegate.Remove( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.dataSourceAddingHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
		}

		/// <summary>
		/// Stored in dataSourceAddedHandler, which is a separate field from
		/// dataSourceAddingHandler, so each list is subscribed independently.
		/// </summary>
		public event DataSourceAddedEventHandler DataSourceAdded
		{
			add
			{
				DataSourceAddedEventHandler previous ;
                DataSourceAddedEventHandler updated;
                DataSourceAddedEventHandler current = this.dataSourceAddedHandler ; do
{ previous = current ; updated = ( DataSourceAddedEventHandler )System.Delegate.Combine( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.dataSourceAddedHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
			// Removing from an empty field passes null to Delegate.Remove, which returns null, so
			// the loop writes null back and ends after one pass.
			remove
			{
				DataSourceAddedEventHandler previous ;
                DataSourceAddedEventHandler updated;
                DataSourceAddedEventHandler current = this.dataSourceAddedHandler ; do
{ previous = current ; updated = ( DataSourceAddedEventHandler )System.Delegate.Remove( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.dataSourceAddedHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
		}

		/// <summary>
		/// Stored in dataSourceDeletingHandler. The field keeps a strong reference to each
		/// subscriber's target, which stays reachable from the control until it is removed.
		/// </summary>
		public event DataSourceDeletingEventHandler DataSourceDeleting
		{
			add
			{
				DataSourceDeletingEventHandler previous ;
                DataSourceDeletingEventHandler updated;
                DataSourceDeletingEventHandler current = this.dataSourceDeletingHandler ; do
{ previous = current ; updated = ( DataSourceDeletingEventHandler )System.Delegate.Combine( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.dataSourceDeletingHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
			// Same compare-and-swap removal, applied to dataSourceDeletingHandler.
			remove
			{
				DataSourceDeletingEventHandler previous ;
                DataSourceDeletingEventHandler updated;
                DataSourceDeletingEventHandler current = this.dataSourceDeletingHandler ; do
{ previous = current ; updated = ( DataSourceDeletingEventHandler )System.Delegate.Remove( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.dataSourceDeletingHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
		}
    
		
		/// <summary>
		/// The public name ValidateContextMenu is backed by popupMenuHandler with the
		/// PopupMenuEventHandler type. Event and field names differ here, so code searching for one
		/// will not find the other by name.
		/// </summary>
		public event PopupMenuEventHandler ValidateContextMenu
		{
			add
			{
				PopupMenuEventHandler previous ;
                PopupMenuEventHandler updated;
                PopupMenuEventHandler current = this.popupMenuHandler ; do
{ previous = current ; updated = ( PopupMenuEventHandler )System.Delegate.Combine( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.popupMenuHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
			// Removal goes through popupMenuHandler, the same field that the add accessor writes.
			remove
			{
				PopupMenuEventHandler previous ;
                PopupMenuEventHandler updated;
                PopupMenuEventHandler current = this.popupMenuHandler ; do
{ previous = current ; updated = ( PopupMenuEventHandler )System.Delegate.Remove( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.popupMenuHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
		}

		/// <summary>
		/// Stored in activeSubQueryChangedHandler as a plain System.EventHandler, so subscribers
		/// receive the standard sender and EventArgs pair.
		/// </summary>
		public event System.EventHandler ActiveSubQueryChanged
		{
			add
			{
				System.EventHandler previous ;
                System.EventHandler updated ;
                System.EventHandler current = this.activeSubQueryChangedHandler ; do
{ previous = current ; updated = ( System.EventHandler )System.Delegate.Combine( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.activeSubQueryChangedHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
			// Same removal loop, acting on activeSubQueryChangedHandler.
			remove
			{
				System.EventHandler previous ;
                System.EventHandler updated ;
                System.EventHandler current = this.activeSubQueryChangedHandler ; do
{ previous = current ; updated = ( System.EventHandler )System.Delegate.Remove( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.activeSubQueryChangedHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
		}

		/// <summary>
		/// Kept in activeUnionSubQueryChangedHandler, a separate field from
		/// activeSubQueryChangedHandler, so handlers of one are never called for the other.
		/// </summary>
		public event System.EventHandler ActiveUnionSubQueryChanged
		{
			add
			{
				System.EventHandler previous ;
                System.EventHandler updated ;
                System.EventHandler current = this.activeUnionSubQueryChangedHandler ; do
{ previous = current ; updated = ( System.EventHandler )System.Delegate.Combine( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.activeUnionSubQueryChangedHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
			// Removal acts only on activeUnionSubQueryChangedHandler.
			remove
			{
				System.EventHandler previous ;
                System.EventHandler updated ;
                System.EventHandler current = this.activeUnionSubQueryChangedHandler ; do
{ previous = current ; updated = ( System.EventHandler )System.Delegate.Remove( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.activeUnionSubQueryChangedHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
		}

		/// <summary>
		/// The public name SleepModeChanged is backed by sleepChangedHandler, a System.EventHandler
		/// field.
		/// </summary>
		public event System.EventHandler SleepModeChanged
		{
			add
			{
				System.EventHandler previous ;
                System.EventHandler updated ;
                System.EventHandler current = this.sleepChangedHandler ; do
{ previous = current ; updated = ( System.EventHandler )System.Delegate.Combine( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.sleepChangedHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
			// Removal acts on sleepChangedHandler, the field written by the add accessor above.
			remove
			{
				System.EventHandler previous ;
                System.EventHandler updated ;
                System.EventHandler current = this.sleepChangedHandler ; do
{ previous = current ; updated = ( System.EventHandler )System.Delegate.Remove( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.sleepChangedHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
		}

		/// <summary>
		/// The public name QueryAwake is backed by awakeHandler, which uses the
		/// QueryAwakeEventHandler type.
		/// </summary>
		public event QueryAwakeEventHandler QueryAwake
		{
			add
			{
				QueryAwakeEventHandler previous ;
                QueryAwakeEventHandler updated;
                QueryAwakeEventHandler current = this.awakeHandler ; do
{ previous = current ; updated = ( QueryAwakeEventHandler )System.Delegate.Combine( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.awakeHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
			// Removal acts on awakeHandler. A handler that was never added leaves the field
			// untouched.
			remove
			{
				QueryAwakeEventHandler previous ;
                QueryAwakeEventHandler updated;
                QueryAwakeEventHandler current = this.awakeHandler ; do
{ previous = current ; updated = ( QueryAwakeEventHandler )System.Delegate.Remove( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.awakeHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
		}
    
		/// <summary>
		/// Stored in customExpressionBuilderHandler. In a multicast invoke, handlers run in
		/// subscription order, and an exception from one stops the rest from running.
		/// </summary>
		public event CustomExpressionBuilderEventHandler CustomExpressionBuilder
		{
			add
			{
				CustomExpressionBuilderEventHandler previous ;
                CustomExpressionBuilderEventHandler updated;
                CustomExpressionBuilderEventHandler current = this.customExpressionBuilderHandler ; do
{ previous = current ; updated = ( CustomExpressionBuilderEventHandler )System.Delegate.Combine( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.customExpressionBuilderHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
			// Removal goes through customExpressionBuilderHandler with the same retry on a lost
			// swap.
			remove
			{
				CustomExpressionBuilderEventHandler previous ;
                CustomExpressionBuilderEventHandler updated;
                CustomExpressionBuilderEventHandler current = this.customExpressionBuilderHandler ; do
{ previous = current ; updated = ( CustomExpressionBuilderEventHandler )System.Delegate.Remove( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.customExpressionBuilderHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
		}

		/// <summary>
		/// Stored in customizeDatasourceFieldListHandler. Adding a null value leaves the current
		/// list as it was.
		/// </summary>
		public event CustomizeDatasourceFieldListEventHandler CustomizeDatasourceFieldList
		{
			add
			{
				CustomizeDatasourceFieldListEventHandler previous ;
                CustomizeDatasourceFieldListEventHandler updated;
                CustomizeDatasourceFieldListEventHandler current = this.customizeDatasourceFieldListHandler ; do
{ previous = current ; updated = ( CustomizeDatasourceFieldListEventHandler )System.Delegate.Combine( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.customizeDatasourceFieldListHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
			// Removal acts on customizeDatasourceFieldListHandler only.
			remove
			{
				CustomizeDatasourceFieldListEventHandler previous ;
                CustomizeDatasourceFieldListEventHandler updated;
                CustomizeDatasourceFieldListEventHandler current = this.customizeDatasourceFieldListHandler ; do
{ previous = current ; updated = ( CustomizeDatasourceFieldListEventHandler )System.Delegate.Remove( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.customizeDatasourceFieldListHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
		}

		/// <summary>
		/// Stored in fieldListDrawItemHandler under the FieldListDrawItemEventHandler type.
		/// </summary>
		public event FieldListDrawItemEventHandler FieldListDrawItem
		{
			add
			{
				FieldListDrawItemEventHandler previous ;
                FieldListDrawItemEventHandler updated;
                FieldListDrawItemEventHandler current = this.fieldListDrawItemHandler ; do
{ previous = current ; updated = ( FieldListDrawItemEventHandler )System.Delegate.Combine( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.fieldListDrawItemHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
			// Removal acts on fieldListDrawItemHandler. When the last handler goes, the field
			// becomes null rather than an empty delegate.
			remove
			{
				FieldListDrawItemEventHandler previous ;
                FieldListDrawItemEventHandler updated;
                FieldListDrawItemEventHandler current = this.fieldListDrawItemHandler ; do
{ previous = current ; updated = ( FieldListDrawItemEventHandler )System.Delegate.Remove( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.fieldListDrawItemHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
		}
    
		/// <summary>
		/// Stored in focusedDesignPaneControlChangedHandler, the last event in this region, with
		/// the same lock-free add.
		/// </summary>
		public event FocusedDesignPaneControlChangedEventHandler FocusedDesignPaneControlChanged
		{
			add
			{
				FocusedDesignPaneControlChangedEventHandler previous ;
                FocusedDesignPaneControlChangedEventHandler updated;
                FocusedDesignPaneControlChangedEventHandler current = this.focusedDesignPaneControlChangedHandler ; do
{ previous = current ; updated = ( FocusedDesignPaneControlChangedEventHandler )System.Delegate.Combine( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.focusedDesignPaneControlChangedHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
			// Removal mirrors the add accessor on focusedDesignPaneControlChangedHandler. A
			// concurrent add and remove both survive, because each retries until its own swap
			// succeeds.
			remove
			{
				FocusedDesignPaneControlChangedEventHandler previous ;
                FocusedDesignPaneControlChangedEventHandler updated;
                FocusedDesignPaneControlChangedEventHandler current = this.focusedDesignPaneControlChangedHandler ; do
{ previous = current ; updated = ( FocusedDesignPaneControlChangedEventHandler )System.Delegate.Remove( previous ,value ) ; current = System.Threading.Interlocked.CompareExchange( ref this.focusedDesignPaneControlChangedHandler , updated , previous ) ; } while( !object.ReferenceEquals( current , previous ) );
			}
		}

		#endregion
	}
}
