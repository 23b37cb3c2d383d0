// Stands in for the native CAD host: the global Module1 of Seltevel, the native functions that its
// code calls with no declaration. Each area of the stand-in adds its own partial half (this half: the
// application services, Runtime and Internal).
using System;

internal static unsafe partial class Module1
{
    /// <summary>Operator new and delete of every area: blocks of the shared registry.</summary>
    internal static void* @new(ulong size)
    {
        return NativeObjects.New(null, (int)size).ToPointer();
    }

    internal static void delete(void* p, ulong size)
    {
        NativeObjects.Free(p);
    }

    /// <summary>thcad has one window for text and graphics: switching screens always succeeds.</summary>
    internal static int acedGraphScr()
    {
        return 5100;
    }

    internal static int acedTextScr()
    {
        return 5100;
    }

    internal static int acedRegenPending()
    {
        return NativeApplication.RegenPending;
    }

    /// <summary>thcad's command line prompts for each typed line itself.</summary>
    internal static void acedPostCommandPrompt()
    {
    }

    internal static CWnd* acedGetAcadTextCmdLine()
    {
        return (CWnd*)NativeApplication.Window(ref NativeApplication.TextCommandLine, "command line");
    }

    internal static CWnd* acedGetAcadDwgView()
    {
        return (CWnd*)NativeApplication.Window(ref NativeApplication.DrawingView, "drawing view");
    }

    /// <summary>The command line and drawing view are blocks, not windows: there is no focus to move.</summary>
    internal static void CWnd_SetFocus(CWnd* wnd)
    {
    }

    internal static Acad.ErrorStatus acedSetUndoMark(bool begin)
    {
        if (begin)
            NativeApplication.UndoMarks.Push(NativeApplication.UndoMarks.Count);
        else if (NativeApplication.UndoMarks.Count > 0)
            NativeApplication.UndoMarks.Pop();
        else
            return Acad.ErrorStatus.eInvalidInput;
        return Acad.ErrorStatus.eOk;
    }

    /// <summary>Zooms the current drawing's view to its extents: the view changed.</summary>
    internal static void acedZoomExtents()
    {
        Seltevel.ApplicationServices.Document.Create((AcApDocument*)NativeDocument.Current)?.OnViewChangedEvent(EventArgs.Empty);
    }

    /// <summary>The entity after the given one in the current drawing; Null gives the first, the last gives Null.</summary>
    internal static Teigha.DatabaseServices.ObjectId acdbEntNext(Teigha.DatabaseServices.ObjectId id, bool skipSubEnt)
    {
        NativeDocument d = NativeObjects.Get<NativeDocument>(NativeDocument.Current);
        if (d == null)
            return Teigha.DatabaseServices.ObjectId.Null;
        int next = id.IsNull ? 0 : d.Entities.IndexOf(id) + 1;
        return next > 0 || id.IsNull ? (next < d.Entities.Count ? d.Entities[next] : Teigha.DatabaseServices.ObjectId.Null) : Teigha.DatabaseServices.ObjectId.Null;
    }

    /// <summary>The host has no resource library here: no icon handle for any id.</summary>
    internal static IntPtr acedGetResourceIcon(string id, int size, int theme)
    {
        return IntPtr.Zero;
    }

    /// <summary>Regenerates now, or with updatePending 0 only marks the regeneration as pending.</summary>
    internal static void acedRegenLayers(Teigha.DatabaseServices.ObjectId[] layers, int updatePending, int regenVisible)
    {
        NativeApplication.RegenPending = updatePending == 0 ? 1 : 0;
    }
}
