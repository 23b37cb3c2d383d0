using Teigha.Runtime;
using Seltevel.GraphicsSystem;
using Teigha.DatabaseServices;
using System;
using System.Runtime.InteropServices;
using Seltevel.EditorInput;
using System.Collections;
using System.Collections.Generic;
using Seltevel.Runtime;

namespace Seltevel.ApplicationServices
{
    /// <summary>
    /// Represents a CAD drawing; provides APIs for document level services, 
    /// including access to the Database and to the Editor objects.
    /// </summary>
    /// 
    [Teigha.Runtime.Wrapper("AcApDocument")]
    public sealed partial class Document : DisposableWrapper
    {
        /// <summary>
        /// Created on first access to GraphicsManager, from this document's native pointer, and
        /// then reused.
        /// </summary>
        private GraphicsSystem.Manager h_mGsManager;

        #region Event
        /// <summary>
        /// Each field holds the multicast handlers for one event. The On* methods below raise them
        /// with this document as sender.
        /// </summary>
        CommandEventHandler m_pCommandCancelledEvent;
        CommandEventHandler m_pCommandEndedEvent;
        CommandEventHandler m_pCommandFailedEvent;
        CommandEventHandler m_pCommandWillStartEvent;

        System.EventHandler m_pLispCancelledEvent;
        System.EventHandler m_pLispEndedEvent;
        LispWillStartEventHandler m_pLispWillStartEvent;

        UnknownCommandEventHandler m_pUnknownCommandEvent;

        DocumentBeginCloseEventHandler m_pBeginDocumentCloseEvent;
        System.EventHandler m_pCloseAbortedEvent;
        System.EventHandler m_pCloseWillStartEvent;

        System.EventHandler m_pImpliedSelectionChangedEvent;
        System.EventHandler m_pViewChangedEvent;
        LayoutSwitchingEventHandler m_pLayoutSwitchingEvent;
        LayoutSwitchedEventHandler m_pLayoutSwitchedEvent;        

        // Callback functions, for command events.

        internal void OnCommandCancelledEvent(CommandEventArgs e)
        {
            // Each raiser does nothing when no one is subscribed.
            if (m_pCommandCancelledEvent != null)
                m_pCommandCancelledEvent(this, e);
        }
        internal void OnCommandEndedEvent(CommandEventArgs e)
        {
            if (m_pCommandEndedEvent != null)
                m_pCommandEndedEvent(this, e);
        }
        internal void OnCommandFailedEvent(CommandEventArgs e)
        {
            if (m_pCommandFailedEvent != null)
                m_pCommandFailedEvent(this, e);
        }
        internal void OnCommandWillStartEvent(CommandEventArgs e)
        {
            if (m_pCommandWillStartEvent != null)
                m_pCommandWillStartEvent(this, e);
        }

        // Callback functions, for LISP events.

        internal void OnLispCancelledEvent(EventArgs e)
        {
            if (m_pLispCancelledEvent != null)
                m_pLispCancelledEvent(this, e);
        }
        internal void OnLispEndedEvent(EventArgs e)
        {
            if (m_pLispEndedEvent != null)
                m_pLispEndedEvent(this, e);
        }
        internal void OnLispWillStartEvent(LispWillStartEventArgs e)
        {
            if (m_pLispWillStartEvent != null)
                m_pLispWillStartEvent(this, e);
        }

        // Callback functions, for unknown command event.

        internal void OnUnknownCommandEvent(UnknownCommandEventArgs e)
        {
            if (m_pUnknownCommandEvent != null)
                m_pUnknownCommandEvent(this, e);
        }

        // Callback functions, for close command events.

        internal void OnBeginCloseEvent(DocumentBeginCloseEventArgs e)
        {
            // All handlers get the same args, so a veto from an earlier handler is still visible
            // after later handlers run.
            if (m_pBeginDocumentCloseEvent != null)
                m_pBeginDocumentCloseEvent(this, e);
        }
        internal void OnCloseWillStartEvent(EventArgs e)
        {
            if (m_pCloseWillStartEvent != null)
                m_pCloseWillStartEvent(this, e);
        }
        internal void OnCloseAbortedEvent(EventArgs e)
        {
            if (m_pCloseAbortedEvent != null)
                m_pCloseAbortedEvent(this, e);
        }

        // Callback functions, for implied selection changed events.
        
        internal void OnImpliedSelectionChangedEvent(EventArgs e)
        {
            if (m_pImpliedSelectionChangedEvent != null)
                m_pImpliedSelectionChangedEvent(this, e);
        }

        // Callback functions, for view changed events.

        internal void OnViewChangedEvent(EventArgs e)
        {
            if (m_pViewChangedEvent != null) {
                m_pViewChangedEvent(this, e);
            }
        }

        // Callback functions, for layout events.

        internal void OnLayoutSwitchingEvent(LayoutSwitchingEventArgs e)
        {
            if (m_pLayoutSwitchingEvent != null)
                m_pLayoutSwitchingEvent(this, e);
        }

        internal void OnLayoutSwitchedEvent(LayoutSwitchedEventArgs e)
        {
            if (m_pLayoutSwitchedEvent != null)
                m_pLayoutSwitchedEvent(this, e);
        }

        #endregion
        
        /// <summary>
        /// Created once per Document, on first access to Editor.
        /// </summary>
        private Editor m_editor;
        private Hashtable m_hashTable;

        internal Dictionary<Type, object> m_hCommandClassDictionary;

        /// <summary>
        /// Convert a new drawing or DWG file from main DWG format type to the
        /// compatibility DWG format type.
        /// </summary>
        /// <param name="bPromptForSave">When true Cyvivik may prompt the user to save
        /// the drawing if the drawing is modified.</param>
        public void DowngradeDocOpen([MarshalAs(UnmanagedType.U1)] bool bPromptForSave)
        {
            unsafe
            {
                // The native status is passed to CheckErrStat before the method returns.
                Seltevel.Runtime.CyvivikInterop.CheckErrStat(Teigha.IntPtrs.Module1.DowngradeDocOpen(
                    this.GetImpObj(),
                    bPromptForSave)
                    );
                // Keeps this wrapper reachable until the native call returns. Without it, nothing
                // uses this after GetImpObj reads the pointer, and the wrapper could be finalized
                // during the call.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Converts a DWG file from the compatibility DWG format type to the
        /// main DWG format type.
        /// </summary>
        public void UpgradeDocOpen()
        {
            unsafe
            {
                Seltevel.Runtime.CyvivikInterop.CheckErrStat(Teigha.IntPtrs.Module1.UpgradeDocOpen(this.GetImpObj()));
                // KeepAlive is needed here for the same reason as in DowngradeDocOpen.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// True when the drawing is a saved DWG or DXF file.
        /// </summary>
        public bool IsNamedDrawing
        {
            get
            {
                unsafe
                {
                    bool isNamed = Teigha.IntPtrs.Module1.IsNamedDrawing(this.GetImpObj());
                    // The result is stored first so that KeepAlive runs after the native call and
                    // before return.
                    GC.KeepAlive(this);
                    return isNamed;
                }
            }
        }

        /// <summary>
        /// Access to the Editor object for this Document.
        /// </summary>
        public Editor Editor
        {
            get
            {
                if (m_editor == null) {
                    m_editor = new Editor(this);
                }
                return m_editor;
            }
        }
        
        /// <summary>
        /// Get the Document's transaction manager.
        /// </summary>
        public TransactionManager TransactionManager
        {
            get
            {
                // A new TransactionManager wrapper is built on every access around the database's
                // transaction manager pointer.
                return new TransactionManager(Database.TransactionManager.UnmanagedObject, true);
            }
        }

        /// <summary>
        /// Access the user data hashtable for this document.
        /// </summary>
        public Hashtable UserData
        {
            get
            {
                // Created on first access. It lives as long as this Document object does.
                if (m_hashTable == null)
                    m_hashTable = new Hashtable();
                return m_hashTable;
            }
        }

        /// <summary>
        /// Access to the GraphicsManager object for this Document.
        /// </summary>
        public GraphicsSystem.Manager GraphicsManager
        {
            get
            {
                unsafe
                {
                    // Only the first access reads the native pointer. Later accesses return the
                    // cached manager.
                    if (h_mGsManager == null) {
                        h_mGsManager = new GraphicsSystem.Manager(this.GetImpObj());
                    }
                    return h_mGsManager;
                }
            }
        }
     
        // A doc object should not be explicitly deleted, only through
        // the DocumentManager DestroyDocument().

        protected sealed override void DeleteUnmanagedObject()
        {
            // empty
        }

        private void ThrowIfNotClosed()
        {
            // Throws while this document's pointer is still in DocumentMap. Once the pointer has
            // been removed, this check does nothing.
            IntPtr thisptr = this.UnmanagedObject;
            if (Application.DocumentMap.ContainsKey(thisptr))
                throw new SystemException("Deterministic Document.Dispose() is " +
                    "not allowed until the document is closed!");
        }

        //
        // Internal methods
        //

        /// <summary>
        /// internal access function.
        /// </summary>
        internal unsafe AcApDocument* GetImpObj()
        {
            // Reinterprets the stored handle as the native document pointer. It is valid only
            // while the native document exists.
            return (AcApDocument*)this.UnmanagedObject.ToPointer();
        }

        internal unsafe static Document Create(AcApDocument* doc)
        {
            // A null native pointer gives a null Document rather than an entry in the document
            // manager.
            if (doc == null)
                return null;

            return Application.DocumentManager.AddDocument(doc);
        }

        /// <summary>
        /// Called within the Dispose method, disposes local resources
        /// and flushes any global references to it.
        /// </summary>
        /// <remarks>Dispose(true) is called by user code explicitly,
        /// only when the Document is closed.</remarks>
        /// <param name="disposing">Whether unmanaged resources are being freed/released.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose(
            [MarshalAs(UnmanagedType.U1)] 
            bool disposing
            )
        {
            // base.Dispose(true) runs in finally, so the base teardown happens even when the
            // DocumentMap check throws. The exception still reaches the caller.
            if (disposing)
            {
                try
                {
                    this.ThrowIfNotClosed();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                 // dtor branch

                base.Dispose(false);
            }
        }
    }
}
