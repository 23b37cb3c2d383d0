using System;
using Teigha.Runtime;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows;

namespace Seltevel.ApplicationServices
{
    /// <summary>
    /// Contains event data for the PreTranslateMessage event.
    /// </summary>
    public sealed class PreTranslateMessageEventArgs : EventArgs
    {
        private ValueType m_msg;

        private bool m_handled;

        public PreTranslateMessageEventArgs(ValueType msg)
        {
            // A null message becomes a default MSG, so Message never unboxes null. Any other value
            // must be a boxed MSG, or the cast in Message throws InvalidCastException.
            if (msg == null)
                m_msg = new System.Windows.Interop.MSG();
            else
                m_msg = msg;
            m_handled = false;
        }

        /// <summary>
        /// Gets or sets whether the dispatch of the event is handled or not.
        /// </summary>
        public bool Handled
        {
            get { return m_handled; }
            set { m_handled = value; }
        }

        /// <summary>
        /// Gets the message to be dispatched.
        /// </summary>
        public MSG Message
        {
            get { return (MSG)m_msg; }
        }
    }
}
