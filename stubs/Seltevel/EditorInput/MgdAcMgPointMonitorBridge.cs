// Stands in for the native CAD host: the point monitors and point filters of the editors. Each is a
// native block whose state keeps its editor (and a monitor its handlers); the host hands every typed
// point to them (MgdAcEditorReactorDispatcher.OfferPoint).
using System;
using System.Collections.Generic;
using Seltevel.EditorInput;

/// <summary>State of a point monitor or filter block: its editor, and a monitor's handlers.</summary>
internal sealed class PointMonitorState
{
    public Editor Editor;
    public bool IsFilter;
    public readonly List<PointMonitorEventHandler> Handlers = new List<PointMonitorEventHandler>();
}

/// <summary>State of a point filter result: what the filter handlers set.</summary>
internal sealed class PointFilterResultState
{
    public string ToolTipText = "";
    public bool DisplayObjectSnapGlyph;
    public bool Retry;
}

internal static unsafe class MgdAcMgPointMonitorBridge
{
    private static readonly List<IntPtr> s_blocks = new List<IntPtr>();

    /// <summary>The live monitor and filter blocks.</summary>
    internal static IntPtr[] Blocks()
    {
        lock (s_blocks)
            return s_blocks.ToArray();
    }

    internal static void* @new(ulong size)
    {
        IntPtr p = NativeObjects.New(new PointMonitorState(), (int)size);
        lock (s_blocks)
            s_blocks.Add(p);
        return (void*)p;
    }

    internal static void delete(void* p, ulong size)
    {
        lock (s_blocks)
            s_blocks.Remove((IntPtr)p);
        NativeObjects.Free(p);
    }

    internal static AcMgPointMonitor* ConstructPointMonitor(AcMgPointMonitor* mem, Editor editor)
    {
        NativeObjects.Get<PointMonitorState>(mem).Editor = editor;
        return mem;
    }

    internal static AcMgPointFilter* ConstructPointFilter(AcMgPointFilter* mem, Editor editor)
    {
        PointMonitorState state = NativeObjects.Get<PointMonitorState>(mem);
        state.Editor = editor;
        state.IsFilter = true;
        return mem;
    }

    internal static void AddPointMonitorHandler(AcMgPointMonitor* monitor, PointMonitorEventHandler handler)
    {
        PointMonitorState state = NativeObjects.Get<PointMonitorState>(monitor);
        if (state != null)
            state.Handlers.Add(handler);
    }

    internal static void RemovePointMonitorHandler(AcMgPointMonitor* monitor, PointMonitorEventHandler handler)
    {
        PointMonitorState state = NativeObjects.Get<PointMonitorState>(monitor);
        if (state != null)
            state.Handlers.Remove(handler);
    }
}
