using System;

namespace Seltevel.EditorInput
{
    /// <summary>
    /// Event data for a point monitor: the input point and the tooltip text handlers add to.
    /// </summary>
    public sealed class PointMonitorEventArgs : EventArgs
    {
        private InputPointContext m_context;
        private string m_toolTip;

        internal PointMonitorEventArgs(InputPointContext context)
        {
            m_context = context;
        }

        public InputPointContext Context
        {
            get { return m_context; }
        }

        public void AppendToolTipText(string value)
        {
            m_toolTip = m_toolTip + value;
        }

        internal string AdditionalTooltipText
        {
            get { return m_toolTip; }
        }
    }
}
