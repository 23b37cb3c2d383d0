// Stands in for the native CAD host: the document manager, system variables, user configuration and
// screen functions that Seltevel.ApplicationServices calls.
using System;
using System.Collections.Generic;
using Teigha.DatabaseServices;

namespace Seltevel.ApplicationServices
{
    internal static unsafe partial class Module1
    {
        internal static Database acDocGetDatabase(AcApDocument* doc)
        {
            NativeDocument d = NativeDocument.Get(doc);
            return d == null ? null : (Database)Teigha.Runtime.DisposableWrapper.Create(typeof(Database), d.Database, false);
        }

        internal static string acDocGetFileName(AcApDocument* doc)
        {
            NativeDocument d = NativeDocument.Get(doc);
            return d == null ? null : d.FileName;
        }

        internal static Acad.ErrorStatus acDocLock(AcApDocument* doc, bool lockIt)
        {
            return NativeDocument.Lock(doc, lockIt);
        }

        internal static int acDocManagerCount()
        {
            return NativeDocument.Documents.Length;
        }

        internal static AcApDocument* acDocManagerCurDocument()
        {
            return (AcApDocument*)NativeDocument.Current;
        }

        /// <summary>Opens an existing drawing file; a missing file cancels the creation and gives eInvalidInput.</summary>
        internal static Acad.ErrorStatus acDocManagerOpen(string fileName, bool readOnly, string password, out AcApDocument* doc)
        {
            doc = null;
            if (string.IsNullOrEmpty(fileName))
                return Acad.ErrorStatus.eInvalidInput;
            doc = (AcApDocument*)NativeDocument.Open(fileName, readOnly);
            return doc == null ? Acad.ErrorStatus.eInvalidInput : Acad.ErrorStatus.eOk;
        }

        internal static AcApDocumentIterator* acDocIteratorNew()
        {
            return (AcApDocumentIterator*)NativeObjects.New(new NativeDocument.Iterator { Documents = NativeDocument.Documents });
        }

        internal static bool acDocIteratorDone(AcApDocumentIterator* it)
        {
            NativeDocument.Iterator i = NativeObjects.Get<NativeDocument.Iterator>(it);
            return i.Index >= i.Documents.Length;
        }

        internal static void acDocIteratorStep(AcApDocumentIterator* it)
        {
            NativeObjects.Get<NativeDocument.Iterator>(it).Index++;
        }

        internal static AcApDocument* acDocIteratorDocument(AcApDocumentIterator* it)
        {
            NativeDocument.Iterator i = NativeObjects.Get<NativeDocument.Iterator>(it);
            return i.Index < i.Documents.Length ? (AcApDocument*)i.Documents[i.Index] : null;
        }

        internal static void acDocIteratorDelete(AcApDocumentIterator* it)
        {
            NativeObjects.Free(it);
        }

        internal static Acad.ErrorStatus acedGetSysVar(string name, out object value)
        {
            value = name == null ? null : NativeApplication.GetSystemVariable(name);
            return value == null ? Acad.ErrorStatus.eInvalidInput : Acad.ErrorStatus.eOk;
        }

        internal static bool acConfigContainsSection(string path)
        {
            return NativeConfiguration.Contains(path);
        }

        internal static void acConfigCreateSection(string path)
        {
            NativeConfiguration.Create(path);
        }

        internal static object acConfigReadProperty(string path, string name, object defaultValue)
        {
            return NativeConfiguration.Read(path, name, defaultValue);
        }

        internal static void acConfigWriteProperty(string path, string name, object value)
        {
            NativeConfiguration.Write(path, name, value);
        }

        /// <summary>Device pixels per device-independent unit: the screen's dots per inch over 96.</summary>
        internal static double GetDeviceScale()
        {
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
                return g.DpiX / 96.0;
        }
    }
}
