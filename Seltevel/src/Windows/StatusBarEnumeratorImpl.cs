/*
 * Steps an index over the items of an unmanaged status bar; a flag set at construction marks
 * whether tray items are meant. The index starts at -1, before the first item.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace Seltevel.Windows {
    internal sealed partial class StatusBarEnumeratorImpl : IEnumerator {
        [return: MarshalAs(UnmanagedType.U1)]
        public bool MoveNext() {
            // The index only advances when the next position is below getCount(). With 3 items
            // MoveNext returns true for 0, 1 and 2, then false, leaving the index at 2.
            int idx = m_index + 1;
            if (idx < getCount()) {
                m_index = idx;
                return true;
            }
            return false;
        }
        public void Reset() { m_index = -1; }

        private unsafe AcApStatusBar* m_statusbarImpl;
        private bool m_bTrayItem;
        private int m_index;
        internal unsafe StatusBarEnumeratorImpl(AcApStatusBar* impl, [MarshalAs(UnmanagedType.U1)]bool trayItem) {
            this.m_statusbarImpl = impl;
            this.m_bTrayItem = trayItem;
            this.m_index = -1;
        }
    }
}
