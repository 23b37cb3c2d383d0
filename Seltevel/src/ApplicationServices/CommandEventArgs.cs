using System;
using Teigha.Runtime;

namespace Seltevel.ApplicationServices
{
    /// <summary>
    /// Contains event data for the CommandCancelled,
    /// CommandEnded and CommandFailed events; namely, the
    /// command name.
    /// </summary>
    public sealed class CommandEventArgs : EventArgs
    {
        string m_globalcommandname;

        /// <summary>
        /// Only this constructor sets the name. Args built with the public constructor have a null
        /// GlobalCommandName.
        /// </summary>
        internal CommandEventArgs(string globalcommandname)
        {
            m_globalcommandname = globalcommandname;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CommandEventArgs()
        {
        }

        /// <summary>
        /// Get the global command name (where applicable).
        /// </summary>
        public string GlobalCommandName { get { return m_globalcommandname; } }
    }

    /// <summary>
    /// Contains event data for the LispWillStart event.
    /// </summary>
    public sealed class LispWillStartEventArgs : EventArgs
    {
        string m_firstline;

        internal LispWillStartEventArgs(string firstline)
        {
            // Stored as given, with no null check.
            m_firstline = firstline;
        }

        /// <summary>
        /// Get the first line of the executed LISP expression (command invocation).
        /// </summary>
        public string FirstLine { get { return m_firstline; } }
    }

    /// <summary>
    /// Contains event data for the UnknownCommand event; namely,
    /// the global command name.
    /// </summary>
    public sealed class UnknownCommandEventArgs : EventArgs
    {
        private string m_globalcommandname;

        /// <summary>
        /// May be useful for building an InteropUserEventArg object.
        /// </summary>
        public UnknownCommandEventArgs()
        {
            // empty
        }

        /// <summary>
        /// The public constructor above leaves GlobalCommandName null. Only this one sets it.
        /// </summary>
        internal UnknownCommandEventArgs(string globalcommandname)
        {
            m_globalcommandname = globalcommandname;
        }

        /// <summary>
        /// Get the global command name.
        /// </summary>
        public string GlobalCommandName { get { return m_globalcommandname; } }
    }

    /// <summary>
    /// Contains event data for the BeginDocumentClose event.
    /// </summary>
    public sealed class DocumentBeginCloseEventArgs : EventArgs
    {
        /// <summary>
        /// Starts false, and Veto can only set it to true. Every handler receives the same args
        /// object, so a veto by any handler stays in effect for the handlers after it.
        /// </summary>
        private bool m_veto;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DocumentBeginCloseEventArgs() { m_veto = false; }

        /// <summary>
        /// When set, signals the application that the close command 
        /// should be vetoed. This event will trigger a CloseAborted event
        /// if the close command was interactive (otherwise it just aborts it).
        /// This method has no effect if the drawing close is not interactive,
        /// e.g. user program call or Windows session terminating.
        /// </summary>
        public void Veto() { m_veto = true; }

        /// <summary>
        /// Returns whether Veto() was called for the current command.
        /// </summary>
        public bool IsVetoed { get { return m_veto; } }
    }

    /// <summary>
    /// Contains event data for the LayoutSwitching event
    /// namely, the name of the old and the new
    /// active layout.
    /// </summary>
    public sealed class LayoutSwitchingEventArgs : EventArgs
    {
        private string newlayout;
        private string oldlayout;

        /// <summary>
        /// Gets or sets the new layout name.
        /// </summary>
        public string NewLayout
        {
            // The setters are public. Handlers share this object, so a value set by one handler is
            // what later handlers read.
            get { return newlayout; }
            set { newlayout = value; }
        }

        /// <summary>
        /// Gets or sets the old layout name.
        /// </summary>
        public string OldLayout
        {
            get { return oldlayout; }
            set { oldlayout = value; }
        }

        /// <summary>
        /// Arguments come old first, then new. Swapping them at a call site would silently swap the
        /// two names.
        /// </summary>
        internal LayoutSwitchingEventArgs(string oldLayout, string newLayout)
        {
            NewLayout = newLayout;
            OldLayout = oldLayout;
        }
    }

    /// <summary>
    /// Contains event data for the LayoutSwitched event
    /// namely, the name new active layout.
    /// </summary>
    public sealed class LayoutSwitchedEventArgs : EventArgs
    {
        private string newlayout;

        /// <summary>
        /// Gets or sets the new layout name.
        /// </summary>
        public string NewLayout
        {
            get { return newlayout; }
            set { newlayout = value; }
        }

        /// <summary>
        /// Stored as given, with no null check.
        /// </summary>
        internal LayoutSwitchedEventArgs(string newLayout)
        {
            NewLayout = newLayout;
        }
    }
}
