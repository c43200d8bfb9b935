using System;
using System.ComponentModel;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Updatable persistent class
    /// </summary>
    /// <seealso cref="IBatchUpdatable"/>
    /// <seealso cref="IUpdatable"/>
	public class UpdatablePersistent : IDisposable, IBatchUpdatable, IUpdatable, IDisposeNotification
	{
        /// <summary>
        /// Occurs when the object is being disposed
        /// </summary>
        [Browsable(false)]
        public event EventHandler Disposing;

        /// <summary>
        /// Occurs when the object has been updated
        /// </summary>
        [Browsable(false)]
        public event EventHandler Updated;

        /// <summary>
        /// Occurs when the object begins a batch update
        /// </summary>
        [Browsable(false)]
        public event EventHandler UpdateBeginning;

        /// <summary>
        /// Occurs when the current batch update is complete.
        /// </summary>
        [Browsable(false)]
        public event EventHandler UpdateEnded;

        private bool isDisposing;
	    private UpdatablePersistent parent;
	    private int updateCount;
	    private bool internalUpdateCount;

	    /// <summary>
	    /// Initializes a new instance of the <see cref="UpdatablePersistent"/> class
	    /// </summary>
		public UpdatablePersistent() : this(null)
		{
		}

	    /// <summary>
	    /// Initializes a new instance of the <see cref="UpdatablePersistent"/> class
	    /// </summary>
	    /// <param name="parent"></param>
	    public UpdatablePersistent(UpdatablePersistent parent)
		{
			// A null parent is allowed and ends the upward chain of notifications.
			this.parent = parent;
		}

        /// <summary>
        /// Gets or sets the parent
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UpdatablePersistent Parent
        {
            get { return parent; }
            // Changing the parent does not move any pending change. An update already flagged is
            // sent to whichever parent is set when the batch ends.
            set { parent = value; }
        }

        /// <summary>
        /// Releases the resources occupied by the instance
        /// </summary>
        public virtual void Dispose()
        {
            // The flag is set before Disposing is raised, so handlers can check IsDisposing and
            // skip work on an object that is going away.
            this.isDisposing = true;
            if (Disposing != null)
                Disposing(this, EventArgs.Empty);
        }
        
        /// <summary>
        /// This method is called by inheritors when the object is assigned from another source.
        /// Performs deep assignment. 
        /// </summary>
        /// <param name="source">Source object to assign from</param>
        public virtual void Assign(object source)
		{
		}

		/// <summary>
		/// This method is called from NotifyUpdated method and must be overriden by inheritors to provide
		/// a specific realisation
		/// </summary>
		protected virtual void DoUpdated()
		{
		    var p = parent;
            // The change is passed up to the parent before this object's own Updated handlers run.
            // Each ancestor raises its own notification unless it is inside a batch.
            if (p != null)
                parent.NotifyUpdated();

            if (Updated != null)
                Updated(this, EventArgs.Empty);
		}
        
        /// <summary>
        /// Notifies an entity about any internal changes
        /// </summary>
		public void NotifyUpdated()
		{
		    // Inside a batch the change is only recorded, so any number of changes produce a
		    // single Updated when the batch closes.
		    if (IsUpdating)
		        this.internalUpdateCount = true;
		    else
		    {
		        // Outside a batch the change is wrapped in a one-level batch. EndUpdate then runs
		        // at depth 1 and raises the notification right away.
		        BeginUpdate();
		        this.internalUpdateCount = true;
		        EndUpdate();
		    }
		}

        /// <summary>
        /// Begins a batch update operation
        /// </summary>
        public void BeginUpdate()
        {
            // Nested calls only count. UpdateBeginning is raised just when the depth goes from 0
            // to 1.
            this.updateCount++;
            if (updateCount == 1)
                FireBeginUpdateEvent();
        }

        /// <summary>
        /// Ends a batch update operation
        /// </summary>
        public void EndUpdate()
	    {
	        const int plainUpdate = 1;

	        // Only the outermost EndUpdate raises the update notification, and it does so before
	        // the count drops. IsUpdating is therefore still true inside DoUpdated, so a
	        // NotifyUpdated call made by a handler there only sets the flag.
	        if (updateCount == plainUpdate)
	        {
	            var doFireUpdated = this.internalUpdateCount;
	            if (doFireUpdated)
	            {
	                DoUpdated();
	                // The flag is cleared after DoUpdated. Any change reported while handlers ran
	                // is dropped rather than raised again.
	                this.internalUpdateCount = false;
	            }
	        }

	        // Each EndUpdate must pair with a BeginUpdate. An unmatched call drives the count
	        // below zero, and from then on neither the begin nor the end event is raised at the
	        // expected depth.
	        updateCount--;
	        // UpdateEnded follows Updated, so listeners of the end event see the parent already
	        // notified.
	        if (updateCount == 0)
	            FireEndUpdateEvent();
	    }

	    /// <summary>
        /// Gets a value indicating whether the instance is currently being disposed
        /// </summary>
        [Browsable(false)]
        public bool IsDisposing
        {
            get { return isDisposing; }
            protected set { isDisposing = value; }
        }

        /// <summary>
        /// Gets a value indicating whether the instance is currently being updated
        /// </summary>
        [Browsable(false)]
        public bool IsUpdating
        {
            // This is true between the first BeginUpdate and its matching EndUpdate, including
            // while DoUpdated runs.
            get { return updateCount > 0; }
        }

        /// <summary>
        /// Manually adds an event handler for the <see cref="Updated"/> event
        /// </summary>
        /// <param name="handler"></param>
        public void RegisterUpdateNotification(EventHandler handler)
		{
			Updated += handler;
		}

        /// <summary>
        /// Manually removes an event handler for the <see cref="Updated"/> event
        /// </summary>
        /// <param name="handler"></param>
        public void UnregisterUpdateNotification(EventHandler handler)
		{
			Updated -= handler;
		}

        /// <summary>
        /// Raises the <see cref="UpdateBeginning"/> event
        /// </summary>
        protected void FireBeginUpdateEvent()
		{
			if (UpdateBeginning != null)
				UpdateBeginning(this, EventArgs.Empty);
		}
        
        /// <summary>
        /// Raises the <see cref="UpdateEnded"/> event
        /// </summary>
		protected void FireEndUpdateEvent()
		{
			if (UpdateEnded != null)
			    UpdateEnded(this, EventArgs.Empty);
		}
    }
}
