/*
 * Carries one mouse press on a status bar item: the button, whether it was a double click, and its
 * X and Y position. All of these are fixed at construction and read-only afterwards.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Seltevel.Windows {
    /// <summary>
    /// Provides data for the MouseDown event of a StatusBarItem.
    /// </summary>
    public sealed class StatusBarMouseDownEventArgs : EventArgs {
        #region Construction
        /// <summary>
        /// The constructor is internal, so handlers receive these arguments but cannot build their
        /// own.
        /// </summary>
        internal StatusBarMouseDownEventArgs([MarshalAs(UnmanagedType.U1)] bool doubleclick, int x, int y, MouseButtons button) { m_doubleclick = doubleclick; m_x = x; m_y = y; m_button = button; }
        #endregion

        #region Methods
        /// <summary>
        /// Uses the Windows Forms MouseButtons values, so a handler can compare it directly with
        /// MouseButtons.Left, Right and so on.
        /// </summary>
        public MouseButtons Button { get { return m_button; } }
        public bool DoubleClick { [return: MarshalAs(UnmanagedType.U1)] get { return m_doubleclick; } }
        public int Y { get { return m_y; } }
        public int X { get { return m_x; } }

        private bool m_doubleclick;
        private int m_x;
        private int m_y;
        private MouseButtons m_button;
        #endregion
    }
}
