using System;

using Teigha.GraphicsSystem;

namespace Seltevel.GraphicsSystem
{
    /// <summary>
    /// see ObjectEventArgs class
    /// </summary>
    public class ViewEventArgs : EventArgs
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used.
        /// </summary>
        private View m_view;

        /// <summary>
        /// Simple parameterless constructor
        /// </summary>
        public ViewEventArgs()
        {

        }

        internal ViewEventArgs(View view)
        {
            m_view = view;
        }

        /// <summary>
        /// The View associated with this event
        /// </summary>
        public View View
        {
            get { return m_view; }
            set { m_view = value; }
        }   
    }

    public class ViewUpdateEventArgs : EventArgs
    {

        private View m_view;

        private ViewUpdateFlags m_flags;

        /// <summary>
        /// Simple constructor taking no arguments
        /// </summary>
        public ViewUpdateEventArgs()
            : base()
        {
            // A default-constructed instance reports UpdateContent rather than zero flags.
            m_flags = ViewUpdateFlags.UpdateContent;
        }

        internal ViewUpdateEventArgs(View view, ViewUpdateFlags flags)
            : base()
        {
            // View and flags are stored as given; the public setters can replace both later.
            m_view = view;
            m_flags = flags;
        }

        /// <summary>
        /// The View associated with this event
        /// </summary>
        public View View
        {
            get { return m_view; }
            set { m_view = value; }
        }

        /// <summary>
        /// ViewUpdateFlags
        /// </summary>
        public ViewUpdateFlags ViewUpdateFlags
        {
            get { return m_flags; }
            set { m_flags = value; }
        }

    }
}
