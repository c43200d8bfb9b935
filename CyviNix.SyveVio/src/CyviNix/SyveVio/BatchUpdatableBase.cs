/*
 * Tracks nested BeginUpdate/EndUpdate calls with a counter, so that a group of changes produces
 * one set of notifications. The outermost BeginUpdate calls DoUpdateBeginning. The matching
 * outermost EndUpdate calls DoUpdated, only if NotifyUpdated was called since, then calls
 * DoUpdateEnded, and clears the change flag. The three virtual Do methods raise the matching
 * events and are the points where derived classes hook in. Event subscription uses lock-free
 * compare-and-swap loops, while the counter and flag are plain fields.
 */
using System;
using System.ComponentModel;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Base batch updatable class
    /// </summary>
	public class BatchUpdatableBase : DisposeNotificationBase, IBatchUpdatable
	{
		/// <summary>
		/// True once NotifyUpdated has been called; cleared by the final EndUpdate of an update.
		/// </summary>
		private bool updated;
        /// <summary>
        /// Nesting depth; only the transitions 0 to 1 and 1 to 0 trigger notifications.
        /// </summary>
        private int fBeginCount = 0;

        private EventHandler fUpdateBeginning;
        /// <summary>
        /// Occured when updating begins
        /// </summary>
        [Browsable(false)]
        public event EventHandler UpdateBeginning
        {
            add
            {
                // Lock-free subscribe: the combined delegate is published only if the field still
                // holds the value read, otherwise CompareExchange returns the newer value and the
                // loop retries on it.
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
                // Same retry loop with Delegate.Remove instead of Combine.
                EventHandler oldHandler, tmpHandler;
                oldHandler = fUpdateBeginning;
                do
                {
                    tmpHandler = oldHandler;
                    EventHandler newHandler = (EventHandler)System.Delegate.Remove(tmpHandler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref fUpdateBeginning, newHandler, tmpHandler);
                } while (oldHandler != tmpHandler);
            }
        }

        private EventHandler fUpdateEnded;
        /// <summary>
        /// Occured when updating ended
        /// </summary>
        [Browsable(false)]
        public event EventHandler UpdateEnded
        {
            add
            {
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
        [Browsable(false)]
        public event EventHandler Updated
        {
            add
            {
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


        /// <summary>
        /// Notification, that updating of object started. Must be called before Updated.
        /// </summary>
		public void BeginUpdate()
		{
            ++fBeginCount;
			// Nested calls only raise the count; DoUpdateBeginning runs once per outermost update.
			if (fBeginCount == 1)
				DoUpdateBeginning();
		}

        /// <summary>
        /// Notification, that updating of object ended.
        /// </summary>
		public void EndUpdate()
		{
			// Checked before the decrement, so IsUpdating is still true inside the Do overrides
			// and their handlers. Example: three EndUpdate calls see counts 3, 2 and 1; only the
			// third notifies, and the count ends at 0.
			if (fBeginCount == 1)
			{
				if (updated)
				{
					// Updated always comes before UpdateEnded, so UpdateEnded handlers run after
					// any change has been announced.
					DoUpdated();
					DoUpdateEnded();
				}
				else
					DoUpdateEnded();

				// Cleared so the next outermost update starts with no pending change; a
				// NotifyUpdated made from an Updated or UpdateEnded handler is dropped here.
				updated = false;
			}
            --fBeginCount;
	    }

        /// <summary>
        /// Returns, this object updating now or not
        /// </summary>
        /// <remarks>Returns true,if object between BeginUpdate/EndUpdate calls</remarks>
        [Browsable(false)]
        public bool IsUpdating
		{
            get { return (fBeginCount > 0); }
        }

        /// <summary>
        /// Notification, that this object updated
        /// </summary>
        public void NotifyUpdated()
        {
            // Only records the change; nothing is raised until the outermost EndUpdate, and a call
            // made outside any update stays pending until the next outermost EndUpdate.
            updated = true;
        }

        /// <summary>
        /// Represents using block for batch updatable object
        /// </summary>
		public System.IDisposable GetUpdateRegion()
		{
			return new UpdateRegion(this);
		}

        /// <summary>
        /// Invokes when updating started
        /// </summary>
        protected virtual void DoUpdateBeginning()
		{
            // An override that skips the base call suppresses the UpdateBeginning event.
            if (fUpdateBeginning != null)
                fUpdateBeginning(this, EventArgs.Empty);
		}

        /// <summary>
        /// Invokes when updating and updating ended
        /// </summary>
        protected virtual void DoUpdated()
        {
            // An override that skips the base call suppresses the Updated event.
            if(fUpdated != null)
                fUpdated(this, EventArgs.Empty);
        }

        /// <summary>
        /// Invokes when updating ended
        /// </summary>
		protected virtual void DoUpdateEnded()
        {
            // An override that skips the base call suppresses the UpdateEnded event.
            if (fUpdateEnded != null)
                fUpdateEnded(this, EventArgs.Empty);
		}
	}
}
