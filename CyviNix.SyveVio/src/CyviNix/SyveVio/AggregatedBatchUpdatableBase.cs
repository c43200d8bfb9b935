/*
 * Wraps an update counter around a parent batch updatable object, so that nested
 * BeginUpdate/EndUpdate pairs on this object open and close one update level on the parent. The
 * outermost BeginUpdate forwards to the parent and then raises UpdateBeginning. The matching
 * outermost EndUpdate raises Updated, but only if NotifyUpdated was called in between, then raises
 * UpdateEnded, and then closes the parent level. NotifyUpdated is passed to the parent at once.
 * The three events use lock-free accessors, while the counter and flag are plain fields.
 */
using System;


namespace CyviNix.SyveVio
{
    /// <summary>
    /// Implementation of inherited batch updatable class
    /// </summary>
    public class AggregatedBatchUpdatableBase : DisposeNotificationBase, IBatchUpdatable
    {
        /// <summary>
        /// Receives every BeginUpdate, EndUpdate and NotifyUpdated forwarded from this object; the
        /// constructor stores it without a check, so it must be non-null for those calls to work.
        /// </summary>
        private readonly IBatchUpdatable parent;
        public IBatchUpdatable Parent
        {
            get { return parent; }
        }

        /// <summary>
        /// Set by NotifyUpdated and cleared at the outermost EndUpdate; it decides whether Updated
        /// is raised before UpdateEnded.
        /// </summary>
        private bool updated;
        /// <summary>
        /// Nesting depth of open BeginUpdate calls; IsUpdating is true while it is above zero.
        /// </summary>
        private int fBeginCount;

        private EventHandler fUpdateBeginning;
        /// <summary>
        /// Occured when updating begins
        /// </summary>
        public event EventHandler UpdateBeginning
        {
            add
            {
                // Lock-free subscribe: read the current delegate, build the combined one, and
                // publish it only if the field still holds what was read; if another thread
                // swapped it meanwhile, CompareExchange returns that newer value and the loop
                // retries on it.
                EventHandler oldHandler, tmpHandler;
                oldHandler = fUpdateBeginning;
                do
                {
                    tmpHandler = oldHandler;
                    EventHandler newHandler = (EventHandler)System.Delegate.Combine(tmpHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref fUpdateBeginning, newHandler, tmpHandler);
                } while (oldHandler != tmpHandler);
            }
            
            remove
            {
                // Same retry loop with Delegate.Remove; removing a handler that is not subscribed
                // leaves the list unchanged.
                EventHandler oldHandler, tmpHandler;
                oldHandler = fUpdateBeginning;
                do
                {
                    tmpHandler = oldHandler;
                    EventHandler newHandler = (EventHandler)System.Delegate.Remove(tmpHandler, value);
		            oldHandler = System.Threading.Interlocked.CompareExchange(ref fUpdateBeginning, newHandler, tmpHandler);
                }while (oldHandler != tmpHandler);
            }
        }

        private EventHandler fUpdateEnded;
        /// <summary>
        /// Occured when updating ended
        /// </summary>
        public event EventHandler UpdateEnded
        {
            add
            {
                // Same compare-and-swap retry as the UpdateBeginning accessors.
                EventHandler oldHandler, tmpHandler;
                oldHandler = fUpdateEnded;
                do
                {
                    tmpHandler = oldHandler;
                    EventHandler newHandler = (EventHandler)System.Delegate.Combine(tmpHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref fUpdateEnded, newHandler, tmpHandler);
                } while (oldHandler != tmpHandler);
            }
            remove
            {
                EventHandler oldHandler, tmpHandler;
                oldHandler = fUpdateEnded;
                do
                {
                    tmpHandler = oldHandler;
                    EventHandler newHandler = (EventHandler)System.Delegate.Remove(tmpHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref fUpdateEnded, newHandler, tmpHandler);
                } while (oldHandler != tmpHandler);
            }
        }

        private EventHandler fUpdated;
        /// <summary>
        /// Occured when updating
        /// </summary>
        public event EventHandler Updated
        {
            add
            {
                // Same compare-and-swap retry as the UpdateBeginning accessors.
                EventHandler oldHandler, tmpHandler;
                oldHandler = fUpdated;
                do
                {
                    tmpHandler = oldHandler;
                    EventHandler newHandler = (EventHandler)System.Delegate.Combine(tmpHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref fUpdated, newHandler, tmpHandler);
                } while (oldHandler != tmpHandler);
            }
            remove
            {
                EventHandler oldHandler, tmpHandler;
                oldHandler = fUpdated;
                do
                {
                    tmpHandler = oldHandler;
                    EventHandler newHandler = (EventHandler)System.Delegate.Remove(tmpHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref fUpdated, newHandler, tmpHandler);
                } while (oldHandler != tmpHandler);
            }
        }

        public AggregatedBatchUpdatableBase(IBatchUpdatable parent)
        {
            this.parent = parent;
		}

        /// <summary>
        /// Destroy class
        /// </summary>
        public override void Dispose()
        {
            // Closes the single parent level that the outermost BeginUpdate opened, whatever the
            // nesting depth, without raising this object's own events.
            if (IsUpdating)
                parent.EndUpdate();
            base.Dispose();
        }

        /// <summary>
        /// Notification, that updating of object started. Must be called before Updated.
        /// </summary>
        public void BeginUpdate()
        {
            ++fBeginCount;
            // Only the 0-to-1 transition reaches the parent and raises UpdateBeginning; the parent
            // is begun first, so handlers already find it updating.
            if (fBeginCount == 1)
            {
                parent.BeginUpdate();
                if (fUpdateBeginning != null)
                    fUpdateBeginning(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Notification, that updating of object ended.
        /// </summary>
        public void EndUpdate()
        {
            // The count is tested before it is decremented, so IsUpdating is still true while
            // Updated and UpdateEnded handlers run. Example: after two BeginUpdate calls the first
            // EndUpdate only lowers the count from 2 to 1; the second finds 1, raises the events,
            // closes the parent level and lowers the count to 0.
            if (fBeginCount == 1)
            {
                if (updated)
                {
                    if (fUpdated != null)
                        fUpdated(this, EventArgs.Empty);
                    if (fUpdateEnded != null)
                        fUpdateEnded(this, EventArgs.Empty);
                    // This object's end events fire before the parent level closes, so any end
                    // events the parent raises come after these.
                    parent.EndUpdate();
                }
                else
                {
                    if (fUpdateEnded != null)
                        fUpdateEnded(this, EventArgs.Empty);
                    parent.EndUpdate();
                }
                // Reset so the next outermost update starts with no pending change; a
                // NotifyUpdated made from an Updated or UpdateEnded handler is dropped here.
                updated = false;
            }
            --fBeginCount;
		}

        /// <summary>
        /// Returns, this object updating now or not
        /// </summary>
        /// <remarks>Returns true,if object between BeginUpdate/EndUpdate calls</remarks>
        public bool IsUpdating
        {
            get { return fBeginCount > 0; }
        }

        /// <summary>
        /// Notification, that this object updated
        /// </summary>
		public void NotifyUpdated()
        {
            updated = true;
            // Forwarded at once rather than at EndUpdate, so the parent learns of the change even
            // while this object's update is still open.
            parent.NotifyUpdated();
        }

        /// <summary>
        /// Represents using block for batch updatable object
        /// </summary>
        public System.IDisposable GetUpdateRegion()
        {
            return new UpdateRegion(this);
        }
    }
}
