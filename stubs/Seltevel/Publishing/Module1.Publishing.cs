// Stands in for the native CAD host: the publish reactors of the global Module1. A reactor is bound to
// one Publisher and keeps the notification codes it was asked for; the host's publish job (see
// PublishHost) raises only those, through the Publisher's Fire methods.
using System;
using System.Collections.Generic;
using Seltevel.Publishing;

/// <summary>State of a native publish (or publish UI) reactor.</summary>
internal sealed class PublishReactorState
{
    public Publisher Publisher;
    public readonly HashSet<int> Codes = new HashSet<int>();
    public bool IsUI;

    /// <summary>The live reactors, in the order they were made.</summary>
    internal static readonly List<IntPtr> Reactors = new List<IntPtr>();

    internal static IntPtr New(Publisher publisher, bool ui)
    {
        IntPtr p = NativeObjects.New(new PublishReactorState { Publisher = publisher, IsUI = ui });
        lock (Reactors)
            Reactors.Add(p);
        return p;
    }

    internal static void Delete(IntPtr p)
    {
        lock (Reactors)
            Reactors.Remove(p);
        NativeObjects.Free(p);
    }

    /// <summary>True when a reactor of the Publisher (of the given kind) asks for the code.</summary>
    internal static bool Wants(Publisher publisher, bool ui, int code)
    {
        lock (Reactors)
            foreach (IntPtr p in Reactors)
            {
                PublishReactorState s = NativeObjects.Get<PublishReactorState>(p);
                if (s != null && s.Publisher == publisher && s.IsUI == ui && s.Codes.Contains(code))
                    return true;
            }
        return false;
    }
}

internal static unsafe partial class Module1
{
    internal static MgPublishReactor* MgPublishReactor_New(Publisher publisher) => (MgPublishReactor*)PublishReactorState.New(publisher, false);

    internal static void MgPublishReactor_AddEvent(MgPublishReactor* p, int code) => NativeObjects.Get<PublishReactorState>(p)?.Codes.Add(code);

    internal static void MgPublishReactor_RemoveEvent(MgPublishReactor* p, int code) => NativeObjects.Get<PublishReactorState>(p)?.Codes.Remove(code);

    internal static void MgPublishReactor_Delete(MgPublishReactor* p) => PublishReactorState.Delete((IntPtr)p);

    internal static MgPublishUIReactor* MgPublishUIReactor_New(Publisher publisher) => (MgPublishUIReactor*)PublishReactorState.New(publisher, true);

    internal static void MgPublishUIReactor_AddEvent(MgPublishUIReactor* p, int code) => NativeObjects.Get<PublishReactorState>(p)?.Codes.Add(code);

    internal static void MgPublishUIReactor_RemoveEvent(MgPublishUIReactor* p, int code) => NativeObjects.Get<PublishReactorState>(p)?.Codes.Remove(code);

    internal static void MgPublishUIReactor_Delete(MgPublishUIReactor* p) => PublishReactorState.Delete((IntPtr)p);
}
