/*
 * Defines the two document lock modes and read-only event data for lock mode changes. Both
 * argument classes are built only inside this assembly, from a document, two modes and a command
 * name, and they expose these through read-only properties.
 */
using System;

namespace Seltevel.ApplicationServices
{
    /// <summary>
    /// The lock mode of a document.
    /// </summary>
    public enum DocumentLockMode
    {
        /// <summary>
        /// NotLocked is 0, so a default-initialized DocumentLockMode reads as NotLocked.
        /// </summary>
        NotLocked = 0,
        Write = 1,
    }

    /// <summary>
    /// Event data for the DocumentLockModeChanged event.
    /// </summary>
    public sealed class DocumentLockModeChangedEventArgs : EventArgs
    {
        private Document m_document;
        private DocumentLockMode m_myCurrentMode;
        private DocumentLockMode m_myPreviousMode;
        private string m_globalCommandName;

        /// <summary>
        /// The modes are taken previous first, then current, which is the reverse of the field
        /// declarations; a caller that passes them in field order gets the two properties swapped.
        /// </summary>
        internal DocumentLockModeChangedEventArgs(Document document, DocumentLockMode myPreviousMode, DocumentLockMode myCurrentMode, string globalCommandName)
        {
            m_document = document;
            m_myPreviousMode = myPreviousMode;
            m_myCurrentMode = myCurrentMode;
            m_globalCommandName = globalCommandName;
        }

        public Document Document { get { return m_document; } }

        public DocumentLockMode MyCurrentMode { get { return m_myCurrentMode; } }

        public DocumentLockMode MyPreviousMode { get { return m_myPreviousMode; } }

        public string GlobalCommandName { get { return m_globalCommandName; } }
    }

    /// <summary>
    /// Event data for the DocumentLockModeWillChange event.
    /// </summary>
    public sealed class DocumentLockModeWillChangeEventArgs : EventArgs
    {
        private Document m_document;
        private DocumentLockMode m_myCurrentMode;
        private DocumentLockMode m_myNewMode;
        private string m_globalCommandName;

        /// <summary>
        /// Current mode then new mode, the same before-then-after order as the changed event's
        /// constructor.
        /// </summary>
        internal DocumentLockModeWillChangeEventArgs(Document document, DocumentLockMode myCurrentMode, DocumentLockMode myNewMode, string globalCommandName)
        {
            m_document = document;
            m_myCurrentMode = myCurrentMode;
            m_myNewMode = myNewMode;
            m_globalCommandName = globalCommandName;
        }

        public Document Document { get { return m_document; } }

        public DocumentLockMode MyCurrentMode { get { return m_myCurrentMode; } }

        public DocumentLockMode MyNewMode { get { return m_myNewMode; } }

        public string GlobalCommandName { get { return m_globalCommandName; } }
    }
}
