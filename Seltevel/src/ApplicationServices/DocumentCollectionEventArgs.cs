using System;
using System.Runtime.InteropServices;
using Seltevel.Runtime;

namespace Seltevel.ApplicationServices
{
    /// <summary>
    /// Event data for the DocumentCreated, DocumentToBeDestroyed, DocumentCreateFailed,
    /// and DocumentBecomeCurrent events; Document is caller-allocated.
    /// </summary>
    public sealed class DocumentCollectionEventArgs : EventArgs
    {
        /// <summary>
        /// Holds a reference to the given document. No null check is made.
        /// </summary>
        private Document m_document;

        // Init/ctor.
        internal DocumentCollectionEventArgs(Document doc)
        {
            m_document = doc;
        }

        /// <summary>
        /// Get the associated Document object.
        /// </summary>
        public Document Document { get { return m_document; } }
    }

    /// <summary>
    /// Event data for the DocumentActivationChanged event.
    /// </summary>
    public sealed class DocumentActivationChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The activation state after the change.
        /// </summary>
        private bool m_newvalue;

        // Init/ctor.
        internal DocumentActivationChangedEventArgs([MarshalAs(UnmanagedType.U1)] bool newvalue)
        {
            m_newvalue = newvalue;
        }

        /// <summary>
        /// Get the new document activation state.
        /// </summary>
        public bool NewValue { get { return m_newvalue; } }
    }

    /// <summary>
    /// Contains event data for the DocumentDestroyed event.
    /// </summary>
    public sealed class DocumentDestroyedEventArgs : EventArgs
    {
        /// <summary>
        /// Carries only a file name, so handlers of this event get no Document object.
        /// </summary>
        private string m_filename;

        // Init/ctor.
        internal DocumentDestroyedEventArgs(string filename)
        {
            m_filename = filename;
        }

        /// <summary>
        /// Get the filename of the document being destroyed.
        /// </summary>
        public string FileName { get { return m_filename; } }
    }

    /// <summary>
    /// Event data for the DocLockModeChangeVetoed event.
    /// </summary>
    public sealed class DocumentLockModeChangeVetoedEventArgs : EventArgs
    {
        private string m_globalcommandname;

        private Document m_document;

        // Init/ctor.
        internal DocumentLockModeChangeVetoedEventArgs(string globalcommandname, Document document)
        {
            // Both values are stored as passed, with no null checks.
            m_globalcommandname = globalcommandname;
            m_document = document;
        }

        public Document Document { get { return m_document; } }


        public string GlobalCommandName { get { return m_globalcommandname; } }
    }
}
