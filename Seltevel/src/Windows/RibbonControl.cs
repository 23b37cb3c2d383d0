using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Teigha.Runtime;
using Seltevel.Runtime;

namespace Seltevel.Windows {

	/// <summary>
	/// Represents a .NET version of a RibbonControl
	/// </summary>
	public partial class RibbonControl : DisposableWrapper
	{
		#region Constructors
		/// <summary>
		/// Represents a RibbonControl using the given unmanaged pointer.
		/// </summary>
		/// <remarks>
		/// Objects of this type should not be explicitly created
		/// </remarks>
		/// <param name="unmanagedPointer">
		/// The pointer to the AcRibbonControl object for this object.
		/// </param>
		/// <param name="autoDelete">
		/// A Boolean value that indicates whether this object should delete
		/// its unmanaged counterpart when deleted.
		/// </param>
		private protected RibbonControl(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
			// The flag starts false so that any exception from building the managed side releases
			// the base wrapper before the constructor fails.
			bool succeeded = false;
			try
			{
				this.CreateManagedRepresentation();
				// Keeps this object reachable until the managed representation exists, so it
				// cannot be finalized part-way through construction.
				GC.KeepAlive(this);
				succeeded = true;
			}
			finally
			{
				if (!succeeded)
					base.Dispose(true);
			}
		}
		#endregion

		#region Internal methods
		/// <summary>
		/// Returns the underlying unmanaged implementation object
		/// </summary>
		internal unsafe AcRibbonControl* GetImpObj()
		{
			return (AcRibbonControl*)this.UnmanagedObject.ToPointer();
		}
		#endregion

		#region Protected
		/// <summary>
		/// Called from the Dispose of our base to delete the unmanaged object
		/// </summary>
		protected override void DeleteUnmanagedObject() {
			// Do nothing
		}
		#endregion

		#region Events

		/// <summary>
		/// Raised when the RibbonControl has been loaded.
		/// </summary>
		public event EventHandler Loaded;

		/// <summary>
		/// A method that when invoked raises the Loaded event.
		/// </summary>
		/// <param name="o">The sender passed to the handlers</param>
		/// <param name="e">The event data passed to the handlers</param>
		protected void raise_Loaded(object o, System.EventArgs e) {
			EventHandler le = this.Loaded;
			if (le != null)
				le(o, e);
        }

		/// <summary>
		/// Raises Loaded with this control as the sender and empty event data.
		/// </summary>
		internal void NotifyLoaded()
		{
			this.raise_Loaded(this, new System.EventArgs());
		}

		/// <summary>
		/// Raised when the RibbonControl has changed its visibility.
		/// </summary>
		public event DependencyPropertyChangedEventHandler IsVisibleChanged;

		/// <summary>
		/// A method that when invoked raises the IsVisibleChanged event.
		/// </summary>
		/// <param name="o">The sender passed to the handlers</param>
		/// <param name="e">Reflects new value of IsVisible property for the given ribbon control</param>
		protected void raise_IsVisibleChanged(object o, DependencyPropertyChangedEventArgs e) {
			DependencyPropertyChangedEventHandler le = this.IsVisibleChanged;
			if (le != null) {
				le(o, e);
			}
        }
		/// <summary>
		/// Only the new visibility arrives; the event data derives the old value as its opposite.
		/// </summary>
		internal void NotifyVisibilityChanged([MarshalAs(UnmanagedType.U1)] bool visible)
		{
			this.raise_IsVisibleChanged(this, new DependencyPropertyChangedEventArgs(visible));
		}
		#endregion

		#region Data members
		private RibbonTabCollection m_tabs;
		#endregion

		#region DisposableWrapper functions

		private void OnDispose()
		{
			this.ReleaseManagedRepresentation();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// With this attribute, corrupted-state exceptions thrown during disposal can still be
		/// caught here rather than ending the process.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				// The finally block means the base releases the wrapper even if releasing the
				// managed representation throws; the return skips the non-disposing call below.
				try {
					this.OnDispose();
					return;
				}
				finally {
					base.Dispose(true);
				}
			}

			// On the finalizer path, managed members may already be collected, so only the base is
			// told to clean up.
			base.Dispose(false);
		}
		#endregion
	}

	/// <summary>
	/// Provides data for the DependencyPropertyChanged event
	/// </summary>
	public sealed class DependencyPropertyChangedEventArgs : EventArgs
	{
		#region Construction
		internal DependencyPropertyChangedEventArgs([MarshalAs(UnmanagedType.U1)] bool newVal)
		{
			// Visibility is a two-state value, so the old value is always the opposite of the new
			// one: new true gives old false.
			mOldValue = !newVal;
			mNewValue = newVal;
		}
		#endregion Construction

		#region Public methods
		/// <summary>
		/// The new value for the property
		/// </summary>
		public bool NewValue
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mNewValue;
			}
		}

		/// <summary>
		/// The old value for the property. In the case of the IsVisibleChanged this will always be the opposite of the NewValue
		/// </summary>
		public bool OldValue
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mOldValue;
			}
		}
		#endregion Public methods

		#region Data members
		bool mNewValue;
		bool mOldValue;
		#endregion Data members
	}
}
