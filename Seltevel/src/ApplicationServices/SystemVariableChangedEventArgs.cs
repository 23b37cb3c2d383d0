using System;
using Teigha.Geometry;

namespace Seltevel.ApplicationServices
{
    /// <summary>
    /// Event data for the SystemVariableChanged event.
    /// </summary>
    public sealed class SystemVariableChangedEventArgs : EventArgs
    {
        private string m_name;
        private bool m_changed;

        internal SystemVariableChangedEventArgs(string name, bool changed)
        {
            m_name = name;
            m_changed = changed;
        }

        /// <summary>
        /// Get the name of the system variable.
        /// </summary>
        public string Name { get { return m_name; } }

        /// <summary>
        /// Get whether the value was changed.
        /// </summary>
        public bool Changed { get { return m_changed; } }
    }

    /// <summary>
    /// Event data for the SystemVariableChanging event.
    /// </summary>
    public sealed class SystemVariableChangingEventArgs : EventArgs
    {
        private string m_name;

        internal SystemVariableChangingEventArgs(string name)
        {
            m_name = name;
        }

        /// <summary>
        /// Get the name of the system variable.
        /// </summary>
        public string Name { get { return m_name; } }
    }

    /// <summary>
    /// Event data for the BeginDoubleClick event.
    /// </summary>
    public sealed class BeginDoubleClickEventArgs : EventArgs
    {
        private Point3d m_location;

        internal BeginDoubleClickEventArgs(Point3d location)
        {
            m_location = location;
        }

        /// <summary>
        /// Get the picked point.
        /// </summary>
        public Point3d Location { get { return m_location; } }
    }
}
