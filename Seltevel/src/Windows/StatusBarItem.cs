/*
 * Wraps an unmanaged status bar item and passes its mouse-down and deletion notifications on to
 * managed handlers. Each event keeps its own delegate field, which is combined and removed by
 * hand, and the internal Fire methods invoke it. Create and the protected constructors let
 * subclasses such as Pane wrap their own pointer types.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Runtime;

namespace Seltevel.Windows {
    /// <summary>
    /// Represents a .NET version of a statusbar item.
    /// </summary>
    public partial class StatusBarItem : DisposableWrapper {
        #region Construction
        protected StatusBarItem() { }//Create subclass 
        protected StatusBarItem(IntPtr unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool autodelete) : base(unmanagedPointer, autodelete) { }
        internal static StatusBarItem Create(IntPtr unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool autodelete) { return new StatusBarItem(unmanagedPointer, autodelete); }
        /// <summary>
        /// Casts the wrapper's stored UnmanagedObject to the item type; Pane casts this result
        /// further to its own type.
        /// </summary>
        internal unsafe AcStatusBarItem* GetImpObj() { return (AcStatusBarItem*)UnmanagedObject.ToPointer(); }
        #endregion
        #region Events
        //---Event StatusBarMouseDownEvent
        public event StatusBarMouseDownEventHandler MouseDown { add { m_pMouseDownEvent = (StatusBarMouseDownEventHandler)Delegate.Combine(m_pMouseDownEvent, value); } remove { m_pMouseDownEvent = (StatusBarMouseDownEventHandler)Delegate.Remove(m_pMouseDownEvent, value); } }
        /// <summary>
        /// Calls the combined handlers in the order they subscribed, and does nothing when none are
        /// attached.
        /// </summary>
        internal void FireMouseDown(StatusBarMouseDownEventArgs e) {
            if (m_pMouseDownEvent != null)
                m_pMouseDownEvent(this, e);
        }
        /// <summary>
        /// Null while no handler is subscribed, and null again once Delegate.Remove takes out the
        /// last one, which is why FireMouseDown checks it first.
        /// </summary>
        private StatusBarMouseDownEventHandler m_pMouseDownEvent;

        //---Event StatusBarDeletedEvent
        public event EventHandler Deleted { add { m_pDeletedEvent = (EventHandler)Delegate.Combine(m_pDeletedEvent, value); } remove { m_pDeletedEvent = (EventHandler)Delegate.Remove(m_pDeletedEvent, value); } }
        /// <summary>
        /// Same pattern as FireMouseDown: invokes the deletion handlers only if any are attached.
        /// </summary>
        internal void FireDeleted(EventArgs e) {
            if (m_pDeletedEvent != null)
                m_pDeletedEvent(this, e);
        }
        private EventHandler m_pDeletedEvent;
        #endregion
    }
}
