/*
 * Base class for objects that batch their change notifications. Nested BeginUpdate/EndUpdate calls
 * are counted, and a NotifyUpdated inside a batch only sets a flag. When the outermost EndUpdate
 * runs with that flag set, DoUpdated notifies the parent and then raises Updated, so each batch
 * sends one notification up the parent chain. Dispose marks the object as disposing and raises
 * Destroying, then Disposing.
 */
using System;

namespace CyviNix.SyveVio
{
	public class UpdatablePersistent : IDisposable, IBatchUpdatable, IUpdatable, IDisposeNotification
	{
		private bool _isDisposing = false;
		private UpdatablePersistent _parent = null;
		/// <summary>
		/// Nesting depth of BeginUpdate calls; IsUpdating is true while it is above zero.
		/// </summary>
		private int _updatingCount;
		/// <summary>
		/// A true/false flag: set when an update arrives during a batch, and cleared after the
		/// outermost EndUpdate fires.
		/// </summary>
		private bool _storedUpdatedNotificationsCount;

		public event EventHandler Updated;

		void IUpdatable.NotifyUpdated()
		{
			NotifyUpdated();
		}

		public event EventHandler Destroying;

		[System.ComponentModel.Browsable(false)]
		public UpdatablePersistent Parent
		{
			get
			{
				return _parent;
			}
			internal set
			{
				_parent = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool IsUpdating
		{
			get
			{
				return IsUpdates();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool IsDisposing
		{
			get
			{
				return _isDisposing;
			}
			protected set
			{
				_isDisposing = value;
			}
		}

		public UpdatablePersistent()
			: base()
		{
			_parent = null;
		}

		public UpdatablePersistent(UpdatablePersistent parent)
			: base()
		{
			_parent = parent;
		}

		public virtual void Dispose()
		{
			// Nothing is released here; the flag is set before either event fires, so handlers
			// already see IsDisposing as true.
			_isDisposing = true;
			if (Destroying != null)
				Destroying(this, EventArgs.Empty);
			if (Disposing != null)
				Disposing(this, EventArgs.Empty);
		}

		/// <summary>
		/// Empty in this class, so calling it on a type that does not override it copies nothing.
		/// </summary>
		public virtual void Assign(object source)
		{
		}

		protected virtual void DoUpdated()
		{
			UpdatablePersistent parent = _parent;
			if (parent != null)
			{
				// The parent is notified before this object's own Updated handlers run.
				_parent.NotifyUpdated();
			}

			if (Updated != null)
				Updated(this, EventArgs.Empty);
		}

		protected internal void NotifyUpdated()
		{
			// if batch updating is active
			if (IsUpdating)
				// store we've got an update 
				_storedUpdatedNotificationsCount = true;
			else
			{
				// else emulate batch updating to prevent melting down from many updates
				// call updated handler only ones here
				BeginUpdate();
				// For example, with the count at 0: BeginUpdate makes it 1, the flag is set, and
				// EndUpdate sees 1 - 1 == 0, so DoUpdated fires at once.
				_storedUpdatedNotificationsCount = true;
				EndUpdate();
			}
		}

		private bool IsUpdates()
		{
			return (_updatingCount > 0);
		}

		public event EventHandler UpdateBeginning;
		public event EventHandler UpdateEnded;

		// Begin batch updating
		public void BeginUpdate()
		{
			_updatingCount++;
		}

		// End batch updating
		public void EndUpdate()
		{
			// batch update stopped
			if ((_updatingCount - 1) == 0)
			{
				// if any update notifications are stored call updated handler
				if (_storedUpdatedNotificationsCount)
				{
					// DoUpdated runs while the count is still 1, so IsUpdating stays true; a
					// NotifyUpdated on this object from an Updated handler only sets the flag that
					// is cleared right after.
					DoUpdated();
					_storedUpdatedNotificationsCount = false;
				}
			}
			// An EndUpdate without a matching BeginUpdate pushes the count below zero, where
			// IsUpdating reads false.
			_updatingCount--;
		}

		public void RegisterUpdateNotification(EventHandler handler)
		{
			Updated += handler;
		}

		public void UnregisterUpdateNotification(EventHandler handler)
		{
			Updated -= handler;
		}

		#region IDisposeNotification Members

		public event EventHandler Disposing;

		#endregion
	}
}
