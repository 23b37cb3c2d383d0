// Stands in for the native CAD host: its documents. Each drawing is a native block (AcApDocument*)
// whose state is a NativeDocument; the host keeps them in opening order with a current one, and does
// what the CAD does when it opens, activates and closes one, raising the managed events in its order.
using System;
using System.Collections.Generic;
using System.IO;
using Seltevel.ApplicationServices;

internal sealed unsafe class NativeDocument
{
    /// <summary>The host's main window (thcad sets it), owner of dialogs.</summary>
    internal static System.Windows.Forms.Form MainWindow;

    private static readonly List<IntPtr> s_documents = new List<IntPtr>();
    private static IntPtr s_current;
    private static int s_untitled;

    public string FileName;
    /// <summary>The path the drawing was saved to or opened from; null for a new, unnamed drawing.</summary>
    public string SavedPath;
    /// <summary>Opened read-only; DowngradeDocOpen sets it, UpgradeDocOpen clears it.</summary>
    public bool ReadOnly;
    public int LockCount;
    /// <summary>The name of the current layout.</summary>
    public string Layout = "Model";
    /// <summary>The database of the drawing (a TD_Mgd native object).</summary>
    public IntPtr Database;
    /// <summary>Entity ids of the drawing, in the order they were added.</summary>
    public readonly List<Teigha.DatabaseServices.ObjectId> Entities = new List<Teigha.DatabaseServices.ObjectId>();

    internal static NativeDocument Get(AcApDocument* doc) => NativeObjects.Get<NativeDocument>(doc);

    internal static IntPtr[] Documents
    {
        get { lock (s_documents) return s_documents.ToArray(); }
    }

    internal static IntPtr Current => s_current;

    /// <summary>
    /// Opens a drawing (path null: a new DrawingN.dwg) as the host does: CreateStarted, the new
    /// document, Created, then it becomes the current one. Returns its pointer; a missing file
    /// raises CreationCanceled instead and gives IntPtr.Zero.
    /// </summary>
    internal static IntPtr Open(string path, bool readOnly)
    {
        DocumentCollection dm = Application.DocumentManager;
        dm.OnDocumentCreateStartedEvent(new DocumentCollectionEventArgs(null));
        if (path != null && !File.Exists(path))
        {
            dm.OnDocumentCreationCanceledEvent(new DocumentCollectionEventArgs(null));
            return IntPtr.Zero;
        }
        var state = new NativeDocument { ReadOnly = readOnly, Database = Teigha.Stub.NativeObjects.Create("AcDbDatabase") };
        if (path == null)
            state.FileName = "Drawing" + (++s_untitled) + ".dwg";
        else
            state.FileName = state.SavedPath = Path.GetFullPath(path);
        IntPtr p = NativeObjects.New(state);
        lock (s_documents)
            s_documents.Add(p);
        Document d = Document.Create((AcApDocument*)p);
        dm.OnDocumentCreatedEvent(new DocumentCollectionEventArgs(d));
        Activate(p);
        return p;
    }

    /// <summary>Makes a document the current one: ToBeDeactivated(old), ToBeActivated, Activated, BecameCurrent.</summary>
    internal static void Activate(IntPtr p)
    {
        DocumentCollection dm = Application.DocumentManager;
        Document old = dm.FindDocument((AcApDocument*)s_current);
        if (old != null)
            dm.OnDocumentToBeDeactivatedEvent(new DocumentCollectionEventArgs(old));
        Document d = Document.Create((AcApDocument*)p);
        dm.OnDocumentToBeActivatedEvent(new DocumentCollectionEventArgs(d));
        s_current = p;
        dm.OnDocumentActivatedEvent(new DocumentCollectionEventArgs(d));
        dm.OnDocumentBecameCurrentEvent(new DocumentCollectionEventArgs(d));
    }

    /// <summary>
    /// Closes a document as the host does: BeginClose (a veto raises CloseAborted and keeps it open),
    /// CloseWillStart, ToBeDestroyed, the wrapper leaves the map and is disposed, Destroyed, then the
    /// next document becomes current. True when it was closed.
    /// </summary>
    internal static bool Close(IntPtr p)
    {
        DocumentCollection dm = Application.DocumentManager;
        Document d = Document.Create((AcApDocument*)p);
        NativeDocument state = NativeObjects.Get<NativeDocument>(p);
        var e = new DocumentBeginCloseEventArgs();
        d.OnBeginCloseEvent(e);
        if (e.IsVetoed)
        {
            d.OnCloseAbortedEvent(EventArgs.Empty);
            return false;
        }
        d.OnCloseWillStartEvent(EventArgs.Empty);
        dm.OnDocumentToBeDestroyedEvent(new DocumentCollectionEventArgs(d));
        dm.RemoveDocument((AcApDocument*)p);
        d.Dispose();
        int index;
        lock (s_documents)
        {
            index = s_documents.IndexOf(p);
            s_documents.Remove(p);
        }
        if (s_current == p)
            s_current = IntPtr.Zero;
        dm.OnDocumentDestroyedEvent(new DocumentDestroyedEventArgs(state.FileName));
        Teigha.Stub.NativeObjects.Release(state.Database);
        NativeObjects.Free(p);
        IntPtr[] rest = Documents;
        if (s_current == IntPtr.Zero && rest.Length > 0)
            Activate(rest[Math.Min(index, rest.Length - 1)]);
        return true;
    }

    /// <summary>Makes another layout of a document the current one: LayoutSwitching(old, new), LayoutSwitched(new).</summary>
    internal static void SwitchLayout(IntPtr p, string name)
    {
        NativeDocument state = NativeObjects.Get<NativeDocument>(p);
        Document d = Document.Create((AcApDocument*)p);
        d.OnLayoutSwitchingEvent(new LayoutSwitchingEventArgs(state.Layout, name));
        state.Layout = name;
        d.OnLayoutSwitchedEvent(new LayoutSwitchedEventArgs(name));
    }

    /// <summary>
    /// Runs a typed LISP expression in a document: LispWillStart(line), then LispEnded, or
    /// LispCancelled when its parentheses (outside strings) do not close. Nothing is evaluated.
    /// </summary>
    internal static void EvaluateLisp(IntPtr p, string line)
    {
        Document d = Document.Create((AcApDocument*)p);
        d.OnLispWillStartEvent(new LispWillStartEventArgs(line));
        int depth = 0;
        bool inString = false;
        foreach (char c in line)
        {
            if (c == '"')
                inString = !inString;
            else if (!inString && depth >= 0)
                depth += c == '(' ? 1 : c == ')' ? -1 : 0;
        }
        if (depth == 0 && !inString)
            d.OnLispEndedEvent(EventArgs.Empty);
        else
            d.OnLispCancelledEvent(EventArgs.Empty);
    }

    /// <summary>Locks (write) or unlocks a document, raising LockModeWillChange and LockModeChanged.</summary>
    internal static Acad.ErrorStatus Lock(AcApDocument* doc, bool lockIt)
    {
        NativeDocument state = Get(doc);
        if (state == null)
            return Acad.ErrorStatus.eNoDocument;
        if (!lockIt && state.LockCount == 0)
            return Acad.ErrorStatus.eNotApplicable;
        DocumentCollection dm = Application.DocumentManager;
        Document d = Document.Create(doc);
        DocumentLockMode before = state.LockCount > 0 ? DocumentLockMode.Write : DocumentLockMode.NotLocked;
        int count = state.LockCount + (lockIt ? 1 : -1);
        DocumentLockMode after = count > 0 ? DocumentLockMode.Write : DocumentLockMode.NotLocked;
        dm.OnDocumentLockModeWillChangeEvent(new DocumentLockModeWillChangeEventArgs(d, before, after, null));
        state.LockCount = count;
        dm.OnDocumentLockModeChangedEvent(new DocumentLockModeChangedEventArgs(d, before, after, null));
        return Acad.ErrorStatus.eOk;
    }

    /// <summary>A walk over the open documents, in opening order.</summary>
    internal sealed class Iterator
    {
        public IntPtr[] Documents;
        public int Index;
    }
}
