using System;
using System.Collections;
using Teigha.Runtime;

namespace Seltevel.Windows {
    /// <summary>
    /// The panes of the status bar: a live view over the host's list.
    /// </summary>
    public sealed class PaneCollection : IEnumerable {
        private unsafe AcApStatusBar* m_pImpObj;

        internal unsafe PaneCollection(AcApStatusBar* impObj) { m_pImpObj = impObj; }

        public unsafe int Count { get { return Module1.acedStatusBarGetCount(m_pImpObj, false); } }

        /// <summary>
        /// Adds a pane at the end of the status bar and returns it.
        /// </summary>
        public unsafe Pane Add(string name) {
            AcStatusBarItem* item = Module1.acedStatusBarAdd(m_pImpObj, false, name);
            Interop.CheckBoolean(item != null);
            return (Pane)StatusBarItem.FromNative(item, false);
        }

        /// <summary>
        /// Removes the pane; the host raises its Deleted event.
        /// </summary>
        public unsafe void Remove(Pane pane) {
            Interop.CheckBoolean(Module1.acedStatusBarRemove(m_pImpObj, false, ((StatusBarItem)pane).GetImpObj()));
        }

        public unsafe IEnumerator GetEnumerator() { return new StatusBarEnumeratorImpl(m_pImpObj, false); }
    }

    /// <summary>
    /// The tray items of the status bar: a live view over the host's list.
    /// </summary>
    public sealed class TrayItemCollection : IEnumerable {
        private unsafe AcApStatusBar* m_pImpObj;

        internal unsafe TrayItemCollection(AcApStatusBar* impObj) { m_pImpObj = impObj; }

        public unsafe int Count { get { return Module1.acedStatusBarGetCount(m_pImpObj, true); } }

        /// <summary>
        /// Adds a tray item and returns it.
        /// </summary>
        public unsafe StatusBarItem Add(string name) {
            AcStatusBarItem* item = Module1.acedStatusBarAdd(m_pImpObj, true, name);
            Interop.CheckBoolean(item != null);
            return StatusBarItem.FromNative(item, true);
        }

        /// <summary>
        /// Removes the tray item; the host raises its Deleted event.
        /// </summary>
        public unsafe void Remove(StatusBarItem item) {
            Interop.CheckBoolean(Module1.acedStatusBarRemove(m_pImpObj, true, item.GetImpObj()));
        }

        public unsafe IEnumerator GetEnumerator() { return new StatusBarEnumeratorImpl(m_pImpObj, true); }
    }
}
