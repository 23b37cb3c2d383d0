/*
 * Keeps one instance of a given type for each open document in a dictionary. The constructor hooks
 * document creation and destruction, then creates an instance for every document already open. A
 * new document gets an instance through AddDocument, and a document about to close has its
 * instance disposed and removed. Dispose only detaches the two handlers.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using Seltevel.Runtime;

namespace Seltevel.ApplicationServices
{
    internal sealed class PerDocumentClass : IDisposable
    {
        private Type _type;

        private Dictionary<Document, object> m_map;

        private void OnDocumentToBeDestroyed(object sender, DocumentCollectionEventArgs e)
        {
            object obj = null;
            // Documents with no stored instance, for example because creation returned null, are
            // skipped.
            if (m_map.TryGetValue(e.Document, out obj))
            {
                // Only instances that implement IDisposable are disposed, but the entry is removed
                // either way.
                IDisposable d = obj as IDisposable;
                if (d != null)
                    d.Dispose();
                m_map.Remove(e.Document);
            }
        }

        private void OnDocumentCreated(object sender, DocumentCollectionEventArgs e)
        {
            AddDocument(e.Document);
        }

        public PerDocumentClass(Type type)
        {
            _type = type;
            m_map = new Dictionary<Document, object>();
            Application.DocumentManager.DocumentToBeDestroyed += new DocumentCollectionEventHandler(OnDocumentToBeDestroyed);
            Application.DocumentManager.DocumentCreated += new DocumentCollectionEventHandler(OnDocumentCreated);
            // Seeds the map with documents that were open before the DocumentCreated handler was
            // attached.
            foreach (Document doc in Application.DocumentManager)
                AddDocument(doc);
        }

        private void RemoveHandlers()
        {
            // A new delegate removes the earlier one because delegates compare equal by target and
            // method.
            Application.DocumentManager.DocumentToBeDestroyed -= new DocumentCollectionEventHandler(OnDocumentToBeDestroyed);
            Application.DocumentManager.DocumentCreated -= new DocumentCollectionEventHandler(OnDocumentCreated);
        }

        public void AddDocument(Document doc)
        {
            object obj;
            // A public static Create(Document) is used only if it returns exactly _type; otherwise
            // a constructor taking a Document is invoked, which throws if none exists.
            MethodInfo mi = _type.GetMethod("Create", BindingFlags.Public | BindingFlags.Static,
                                                      null, new Type[1] { typeof(Document) },
                                                      null);
            if (mi != null && mi.ReturnType == _type)
                obj = mi.Invoke(null, new object[1] { doc });
            else
                obj = Activator.CreateInstance(_type, new object[1] { doc });
            // A null result is not stored; Add throws if this document is already mapped.
            if (obj != null)
                m_map.Add(doc, obj);
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                RemoveHandlers();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
