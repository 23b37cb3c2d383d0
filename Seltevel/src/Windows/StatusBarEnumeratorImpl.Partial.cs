/*
 * Current fetches the item at m_index from the host's pane list or tray list, chosen by
 * m_bTrayItem.
 */
using System;
using System.Collections;

namespace Seltevel.Windows {
    internal sealed partial class StatusBarEnumeratorImpl {
        public unsafe object Current { get {
            // The count is read live, so an index past a shrunken list throws.
            if (m_index < 0 || m_index >= getCount())
                throw new InvalidOperationException();
            return StatusBarItem.FromNative(Module1.acedStatusBarGetItem(m_statusbarImpl, m_bTrayItem, m_index), m_bTrayItem);
        } }

        private unsafe int getCount() {
            return Module1.acedStatusBarGetCount(m_statusbarImpl, m_bTrayItem);
        }
    }
}
