/*
 * Exposes the open documents through the Module1 document manager: a count, the active document,
 * opening a file, and events for document lifecycle, activation and lock mode. The Document
 * objects come from Document.Create, applied to native pointers from the manager, from Open or
 * from DocumentIterator. DocumentIterator creates a native iterator in its constructor and frees
 * it in DeleteUnmanagedObject. It delays its first step so that the first MoveNext reports the
 * starting document. DocumentLock.ReleaseLock undoes Document.LockDocument by calling acDocLock
 * with false.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Runtime;

namespace Seltevel.ApplicationServices
{
	public sealed partial class DocumentCollection
	{
		/// <summary>
		/// The number of open documents.
		/// </summary>
		public int Count
		{
			// Read from the manager on each access, so the value changes between reads as
			// documents open and close.
			get { return Module1.acDocManagerCount(); }
		}

		/// <summary>
		/// The active document, or null when no document is open.
		/// </summary>
		public unsafe Document MdiActiveDocument
		{
			// Wraps whatever pointer the manager reports at the moment of the read, so the result
			// follows the active document as it changes.
			get { return Document.Create(Module1.acDocManagerCurDocument()); }
		}

		/// <summary>
		/// Open a drawing file as a new document, which becomes the active one.
		/// </summary>
		public unsafe Document Open(string filename, [MarshalAs(UnmanagedType.U1)] bool readOnly, string password)
		{
			AcApDocument* doc;
			// The native pointer arrives only through the out parameter; the status is checked
			// before Document.Create, so when CheckErrStat throws, doc is never wrapped.
			Seltevel.Runtime.CyvivikInterop.CheckErrStat(Module1.acDocManagerOpen(filename, readOnly, password, out doc));
			return Document.Create(doc);
		}

		/// <summary>
		/// As with the document events, these accessors only add to and remove from backing
		/// delegate fields; a handler added twice runs twice.
		/// </summary>
		public event DocumentCollectionEventHandler DocumentActivated
		{
			add { m_pDocumentActivatedEvent += value; }
			remove { m_pDocumentActivatedEvent -= value; }
		}

		public event DocumentActivationChangedEventHandler DocumentActivationChanged
		{
			add { m_pDocumentActivationChangedEvent += value; }
			remove { m_pDocumentActivationChangedEvent -= value; }
		}

		public event DocumentCollectionEventHandler DocumentBecameCurrent
		{
			add { m_pDocumentBecameCurrentEvent += value; }
			remove { m_pDocumentBecameCurrentEvent -= value; }
		}

		public event DocumentCollectionEventHandler DocumentCreated
		{
			add { m_pDocumentCreatedEvent += value; }
			remove { m_pDocumentCreatedEvent -= value; }
		}

		public event DocumentCollectionEventHandler DocumentCreateStarted
		{
			add { m_pDocumentCreateStartedEvent += value; }
			remove { m_pDocumentCreateStartedEvent -= value; }
		}

		public event DocumentCollectionEventHandler DocumentCreationCanceled
		{
			add { m_pDocumentCreationCanceledEvent += value; }
			remove { m_pDocumentCreationCanceledEvent -= value; }
		}

		public event DocumentCollectionEventHandler DocumentToBeActivated
		{
			add { m_pDocumentToBeActivatedEvent += value; }
			remove { m_pDocumentToBeActivatedEvent -= value; }
		}

		public event DocumentCollectionEventHandler DocumentToBeDeactivated
		{
			add { m_pDocumentToBeDeactivatedEvent += value; }
			remove { m_pDocumentToBeDeactivatedEvent -= value; }
		}

		public event DocumentCollectionEventHandler DocumentToBeDestroyed
		{
			add { m_pDocumentToBeDestroyedEvent += value; }
			remove { m_pDocumentToBeDestroyedEvent -= value; }
		}

		public event DocumentDestroyedEventHandler DocumentDestroyed
		{
			add { m_pDocumentDestroyedEvent += value; }
			remove { m_pDocumentDestroyedEvent -= value; }
		}

		public event DocumentLockModeChangedEventHandler DocumentLockModeChanged
		{
			add { m_pDocumentLockModeChangedEvent += value; }
			remove { m_pDocumentLockModeChangedEvent -= value; }
		}

		public event DocumentLockModeWillChangeEventHandler DocumentLockModeWillChange
		{
			add { m_pDocumentLockModeWillChangeEvent += value; }
			remove { m_pDocumentLockModeWillChangeEvent -= value; }
		}

		public event DocumentLockModeChangeVetoedEventHandler DocumentLockModeChangeVetoed
		{
			add { m_pDocumentLockModeChangeVetoedEvent += value; }
			remove { m_pDocumentLockModeChangeVetoedEvent -= value; }
		}
	}

	public sealed partial class DocumentIterator
	{
		/// <summary>
		/// The native iterator created here belongs to this wrapper and is freed in
		/// DeleteUnmanagedObject.
		/// </summary>
		public unsafe DocumentIterator() : base(new IntPtr(Module1.acDocIteratorNew()), true)
		{
		}

		/// <summary>
		/// The first call stays on the first document; each later call steps to the next one.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool MoveNext()
		{
			// While m_moveNext is false the step is skipped and the flag is set, so the iterator's
			// starting position is reported first. With two documents, the calls return true,
			// true, false.
			if (m_moveNext)
				Module1.acDocIteratorStep(GetImpObj());
			else
				m_moveNext = true;
			bool done = Module1.acDocIteratorDone(GetImpObj());
			GC.KeepAlive(this);
			return !done;
		}

		public unsafe object Current
		{
			// Each read wraps the document the native iterator is on now, so the value changes
			// after every MoveNext.
			get { return Document.Create(Module1.acDocIteratorDocument(GetImpObj())); }
		}

		protected unsafe override void DeleteUnmanagedObject()
		{
			Module1.acDocIteratorDelete(GetImpObj());
		}
	}

	public sealed partial class DocumentLock
	{
		private unsafe void ReleaseLock()
		{
			// Same native call as Document.LockDocument but with false; a failing unlock goes
			// through CheckErrStat just as a failing lock does.
			Seltevel.Runtime.CyvivikInterop.CheckErrStat(Module1.acDocLock(m_pDocument.GetImpObj(), false));
		}
	}
}
