/*
 * Keeps managed Document wrappers in step with native AcApDocument pointers through the shared
 * Application.DocumentMap. AddDocument creates a wrapper the first time a pointer is seen,
 * FindDocument looks one up, and RemoveDocument frees the editor resources before dropping the
 * entry. The internal On...Event methods raise the matching event field with the collection as
 * sender. Enumeration and ICollection.CopyTo go through a new DocumentIterator, which wraps a
 * native iterator and cannot be reset. DocumentLock holds one document and releases its lock when
 * disposed.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using Teigha.Runtime;

#pragma warning disable 1591

namespace Seltevel.ApplicationServices
{
	public sealed partial class DocumentCollection : System.MarshalByRefObject,
	                                                 System.Collections.ICollection
	{

		/// <summary>
		/// Each field holds the handler chain for one event. A null field means nobody is
		/// subscribed, and the matching On...Event method checks for that before invoking.
		/// </summary>
		private unsafe DocumentCollectionEventHandler m_pDocumentActivatedEvent;
		private unsafe DocumentActivationChangedEventHandler m_pDocumentActivationChangedEvent;
		private unsafe DocumentCollectionEventHandler m_pDocumentBecameCurrentEvent;
		private unsafe DocumentCollectionEventHandler m_pDocumentCreatedEvent;
		private unsafe DocumentCollectionEventHandler m_pDocumentCreateStartedEvent;
		private unsafe DocumentCollectionEventHandler m_pDocumentCreationCanceledEvent;
		private unsafe DocumentCollectionEventHandler m_pDocumentToBeActivatedEvent;
		private unsafe DocumentCollectionEventHandler m_pDocumentToBeDeactivatedEvent;
		private unsafe DocumentCollectionEventHandler m_pDocumentToBeDestroyedEvent;
		private unsafe DocumentDestroyedEventHandler m_pDocumentDestroyedEvent;
		private unsafe DocumentLockModeChangedEventHandler m_pDocumentLockModeChangedEvent;
		private unsafe DocumentLockModeWillChangeEventHandler m_pDocumentLockModeWillChangeEvent;
		private unsafe DocumentLockModeChangeVetoedEventHandler m_pDocumentLockModeChangeVetoedEvent;

		/// <summary>
		/// Each call returns a new DocumentIterator, so separate enumerations do not share a
		/// position.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator ()
		{
			return new DocumentIterator();
		}

		/// <summary>
		/// Runs the callback at once on the calling thread with the given data, and any exception
		/// it throws reaches the caller.
		/// </summary>
		public void ExecuteInApplicationContext(ExecuteInApplicationContextCallback callback, System.Object data)
		{
			callback(data);
		}

		public Document Open(string filename, bool readOnly)
		{
			// Forwards to the three-argument overload with null as the last argument.
			return Open(filename, readOnly, null);
		}

		public Document Open(string filename)
		{
			// Opens for writing: readOnly is passed as false and the last argument as null.
			return Open(filename, false, null);
		}

		internal unsafe DocumentCollection()
		{}

		internal unsafe Document FindDocument(AcApDocument* doc)
		{
			// Stays null when the pointer has no entry, because TryGetValue leaves the default in
			// place on a miss.
			Document result = null;
			Application.DocumentMap.TryGetValue(new IntPtr(doc), out result);
			return result;
		}

		internal unsafe Document AddDocument(AcApDocument* doc)
		{
			// A null native pointer gets no wrapper and yields null.
			if(doc == null) return null;
			Document result = null;
			// Reusing an existing entry keeps one Document per native pointer, so repeated calls
			// for the same pointer return the same object.
			if(!Application.DocumentMap.TryGetValue(new IntPtr(doc), out result)) {
				result = new Document(doc);
				Application.DocumentMap.Add(new IntPtr(doc), result);
			}
			return result;
		}

		/// <summary>
		/// Pointers with no entry are ignored. After removal, FindDocument returns null for this
		/// pointer, and a later AddDocument builds a new wrapper.
		/// </summary>
		internal unsafe void RemoveDocument(AcApDocument* doc)
		{
			Document document  = null;
			if(Application.DocumentMap.TryGetValue(new IntPtr(doc), out document)) {
				// The editor's resources are freed while the wrapper is still registered, before
				// its map entry goes away.
				document.Editor.FreeResources();
				Application.DocumentMap.Remove(new IntPtr(doc));
			}
		}

		internal void OnDocumentActivatedEvent(DocumentCollectionEventArgs e)
		{
			// Raises the event only when a handler is attached and passes this collection as
			// sender. The On...Event methods below follow the same pattern.
			if(m_pDocumentActivatedEvent != null)
				m_pDocumentActivatedEvent(this, e);
		}

		internal void OnDocumentActivationChangedEvent(DocumentActivationChangedEventArgs e)
		{
			if(m_pDocumentActivationChangedEvent != null)
				m_pDocumentActivationChangedEvent(this, e);
		}

		internal void OnDocumentBecameCurrentEvent(DocumentCollectionEventArgs e)
		{
			if(m_pDocumentBecameCurrentEvent != null)
				m_pDocumentBecameCurrentEvent(this, e);
		}

		internal void OnDocumentCreatedEvent(DocumentCollectionEventArgs e)
		{
			if(m_pDocumentCreatedEvent != null)
				m_pDocumentCreatedEvent(this, e);
		}

		internal void OnDocumentCreateStartedEvent(DocumentCollectionEventArgs e)
		{
			if(m_pDocumentCreateStartedEvent != null)
				m_pDocumentCreateStartedEvent(this, e);
		}

		internal void OnDocumentCreationCanceledEvent(DocumentCollectionEventArgs e)
		{
			if(m_pDocumentCreationCanceledEvent != null)
				m_pDocumentCreationCanceledEvent(this, e);
		}

		internal void OnDocumentDestroyedEvent(DocumentDestroyedEventArgs e)
		{
			if(m_pDocumentDestroyedEvent != null)
				m_pDocumentDestroyedEvent(this, e);
		}

		internal void OnDocumentLockModeChangedEvent(DocumentLockModeChangedEventArgs e)
		{
			if(m_pDocumentLockModeChangedEvent != null)
				m_pDocumentLockModeChangedEvent(this, e);
		}

		internal void OnDocumentLockModeChangeVetoedEvent(DocumentLockModeChangeVetoedEventArgs e)
		{
			if(m_pDocumentLockModeChangeVetoedEvent != null)
				m_pDocumentLockModeChangeVetoedEvent(this, e);
		}

		internal void OnDocumentLockModeWillChangeEvent(DocumentLockModeWillChangeEventArgs e)
		{
			if(m_pDocumentLockModeWillChangeEvent != null)
				m_pDocumentLockModeWillChangeEvent(this, e);
		}

		internal void OnDocumentToBeActivatedEvent(DocumentCollectionEventArgs e)
		{
			if(m_pDocumentToBeActivatedEvent != null)
				m_pDocumentToBeActivatedEvent(this, e);
		}

		internal void OnDocumentToBeDeactivatedEvent(DocumentCollectionEventArgs e)
		{
			if(m_pDocumentToBeDeactivatedEvent != null)
				m_pDocumentToBeDeactivatedEvent(this, e);
		}

		internal void OnDocumentToBeDestroyedEvent(DocumentCollectionEventArgs e)
		{
			if(m_pDocumentToBeDestroyedEvent != null)
				m_pDocumentToBeDestroyedEvent(this, e);
		}

		bool System.Collections.ICollection.IsSynchronized
		{
			// Marshals the bool as a single byte. Reporting false, together with a null SyncRoot,
			// gives callers no lock object to synchronize on.
			[return:MarshalAs(UnmanagedType.U1)]
			get { return false;}
		}

		object System.Collections.ICollection.SyncRoot
		{
			get { return null;}
		}

		void System.Collections.ICollection.CopyTo(System.Array array, int index)
		{
			// The array must hold Count items from index onward. For example, Count 3 and index 2
			// need Length of at least 5, or ArgumentOutOfRangeException is thrown for index.
			int requiredLength = this.Count + index;
			if (array.Length < requiredLength)
				throw new ArgumentOutOfRangeException("index");
			System.Collections.IEnumerator  enumerator = this.GetEnumerator ();
			try
			{
				// Items are written in enumeration order into consecutive slots starting at index.
				while (enumerator.MoveNext ())
				{
					Document document = (Document)enumerator.Current;
					array.SetValue(document, index++);
				}
			}
			finally
			{
				// The finally block releases the iterator even when SetValue throws, for example
				// InvalidCastException when the array's element type cannot hold a Document.
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
					disposable.Dispose ();
			}
		}
	}

	[Teigha.Runtime.Wrapper("AcApDocumentIterator")]
	public sealed partial class DocumentIterator : DisposableWrapper, System.Collections.IEnumerator
	{
		private bool m_moveNext;

		/// <summary>
		/// Restarting is not supported. Call GetEnumerator again to get a fresh iterator.
		/// </summary>
		public void Reset()
		{
			throw new System.NotSupportedException();
		}

		internal unsafe AcApDocumentIterator* GetImpObj()
		{
			// Reinterprets the wrapped unmanaged handle as the native iterator pointer.
			return (AcApDocumentIterator*)UnmanagedObject.ToPointer();
		}
	};

	public sealed partial class DocumentLock : System.IDisposable
	{
		/// <summary>
		/// The document whose lock this object releases.
		/// </summary>
		private Document m_pDocument;

		internal DocumentLock(Document documentToBeLocked)
		{
			m_pDocument = documentToBeLocked;
		}

		protected void Dispose(System.Boolean disposing)
		{
			// The lock is released only on an explicit Dispose, not when disposing is false.
			if (disposing)
				ReleaseLock();
		}

		public void Dispose()
		{
			Dispose(true);
			// Finalization is suppressed because the lock has already been released.
			System.GC.SuppressFinalize(this);
		}
	}
}
