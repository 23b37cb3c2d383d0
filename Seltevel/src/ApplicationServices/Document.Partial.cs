/*
 * Wraps a native document pointer as a managed Document and exposes its database, file name, write
 * lock and events. Each member hands GetImpObj() to a Module1 call and then calls GC.KeepAlive, so
 * the wrapper stays reachable until the native call has returned. LockDocument calls acDocLock
 * with true, and DocumentLock.ReleaseLock makes the same call with false. Every lock taken
 * therefore needs its DocumentLock released. The event accessors only combine handlers into their
 * backing delegate fields and remove them.
 */
using System;
using Teigha.DatabaseServices;

namespace Seltevel.ApplicationServices
{
    public sealed partial class Document
    {
        /// <summary>
        /// The native document pointer goes to the base class as an IntPtr with false as the second
        /// argument, whereas DocumentIterator passes true for its own pointer.
        /// </summary>
        internal unsafe Document(AcApDocument* doc) : base(new IntPtr(doc), false)
        {
        }

        /// <summary>
        /// Get the Database of this document.
        /// </summary>
        public Database Database
        {
            get
            {
                unsafe
                {
                    Database db = Module1.acDocGetDatabase(this.GetImpObj());
                    // Keeps this wrapper reachable until acDocGetDatabase has returned; without it
                    // the last use of this is GetImpObj(), after which the object could be
                    // collected while the native call still runs.
                    GC.KeepAlive(this);
                    return db;
                }
            }
        }

        /// <summary>
        /// Get the file name of the document.
        /// </summary>
        public string Name
        {
            get
            {
                unsafe
                {
                    string name = Module1.acDocGetFileName(this.GetImpObj());
                    // Same pattern as Database: the native call gets the pointer first, and only
                    // then may the wrapper become unreachable.
                    GC.KeepAlive(this);
                    return name;
                }
            }
        }

        /// <summary>
        /// Lock the document for writing; dispose the lock to release it.
        /// </summary>
        public DocumentLock LockDocument()
        {
            unsafe
            {
                // CheckErrStat is the same check GetSystemVariable uses to throw on failure, so
                // when locking fails no DocumentLock is created and nothing needs releasing.
                Seltevel.Runtime.CyvivikInterop.CheckErrStat(Module1.acDocLock(this.GetImpObj(), true));
                GC.KeepAlive(this);
                // The lock holds this document, and its ReleaseLock unlocks the same native
                // pointer by calling acDocLock with false.
                return new DocumentLock(this);
            }
        }

        /// <summary>
        /// Each accessor combines into or removes from its backing delegate: removing a handler
        /// that was never added does nothing, and a handler added twice runs twice.
        /// </summary>
        public event CommandEventHandler CommandCancelled
        {
            add { m_pCommandCancelledEvent += value; }
            remove { m_pCommandCancelledEvent -= value; }
        }

        public event CommandEventHandler CommandEnded
        {
            add { m_pCommandEndedEvent += value; }
            remove { m_pCommandEndedEvent -= value; }
        }

        public event CommandEventHandler CommandFailed
        {
            add { m_pCommandFailedEvent += value; }
            remove { m_pCommandFailedEvent -= value; }
        }

        public event CommandEventHandler CommandWillStart
        {
            add { m_pCommandWillStartEvent += value; }
            remove { m_pCommandWillStartEvent -= value; }
        }

        public event EventHandler LispCancelled
        {
            add { m_pLispCancelledEvent += value; }
            remove { m_pLispCancelledEvent -= value; }
        }

        public event EventHandler LispEnded
        {
            add { m_pLispEndedEvent += value; }
            remove { m_pLispEndedEvent -= value; }
        }

        public event LispWillStartEventHandler LispWillStart
        {
            add { m_pLispWillStartEvent += value; }
            remove { m_pLispWillStartEvent -= value; }
        }

        public event UnknownCommandEventHandler UnknownCommand
        {
            add { m_pUnknownCommandEvent += value; }
            remove { m_pUnknownCommandEvent -= value; }
        }

        public event DocumentBeginCloseEventHandler BeginDocumentClose
        {
            add { m_pBeginDocumentCloseEvent += value; }
            remove { m_pBeginDocumentCloseEvent -= value; }
        }

        public event EventHandler CloseAborted
        {
            add { m_pCloseAbortedEvent += value; }
            remove { m_pCloseAbortedEvent -= value; }
        }

        public event EventHandler CloseWillStart
        {
            add { m_pCloseWillStartEvent += value; }
            remove { m_pCloseWillStartEvent -= value; }
        }

        public event EventHandler ImpliedSelectionChanged
        {
            add { m_pImpliedSelectionChangedEvent += value; }
            remove { m_pImpliedSelectionChangedEvent -= value; }
        }

        public event EventHandler ViewChanged
        {
            add { m_pViewChangedEvent += value; }
            remove { m_pViewChangedEvent -= value; }
        }

        public event LayoutSwitchingEventHandler LayoutSwitching
        {
            add { m_pLayoutSwitchingEvent += value; }
            remove { m_pLayoutSwitchingEvent -= value; }
        }

        public event LayoutSwitchedEventHandler LayoutSwitched
        {
            add { m_pLayoutSwitchedEvent += value; }
            remove { m_pLayoutSwitchedEvent -= value; }
        }
    }
}
