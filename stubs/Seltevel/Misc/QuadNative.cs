// Stands in for the native CAD host: its quad menu. The host keeps one quad reactor manager with the
// reactors that plug-ins added; each managed reactor has a native bridge (QuadReactorImpl) that holds
// it. When the host opens the quad menu on a selection, it calls each reactor through its bridge:
// registerQuadItems, appendQuadItems for the items and for the selection, GUID and displayName, and
// keeps the items that the reactors registered and appended.
using System;
using System.Collections.Generic;
using Seltevel.Quad;
using Teigha.DatabaseServices;
using Teigha.Runtime;

internal struct AcBoundary { }
internal struct AcEdQuadItemRegistry { }
internal struct AcEdQuadItems { }
internal struct AcEdQuadReactorManager { }
internal struct AcEdQuadSelection { }
internal struct AcSelectionData { }
internal struct QuadReactorImpl { }

/// <summary>The bridge of one managed reactor.</summary>
internal sealed class QuadReactorBridge
{
    public QuadReactor Reactor;
}

/// <summary>One opening of the quad menu: its selection, the registered items (id, display name), the appended ids and the reactors asked.</summary>
internal sealed class QuadMenu
{
    public readonly List<ObjectId> Selection;
    public readonly List<KeyValuePair<string, string>> Registered = new List<KeyValuePair<string, string>>();
    public readonly List<string> Items = new List<string>();
    public readonly List<string> Reactors = new List<string>();

    public QuadMenu(IEnumerable<ObjectId> selection)
    {
        Selection = new List<ObjectId>(selection);
    }

    /// <summary>The display name under which the id was registered, or null.</summary>
    public string DisplayName(string id)
    {
        foreach (KeyValuePair<string, string> item in Registered)
            if (item.Key == id)
                return item.Value;
        return null;
    }
}

internal static unsafe partial class NativeMethods
{
    private static IntPtr s_quadReactorManager;

    /// <summary>The host's one quad reactor manager; its state is the list of reactor bridges added to it.</summary>
    internal static AcEdQuadReactorManager* acedQuadReactorManager()
    {
        if (s_quadReactorManager == IntPtr.Zero)
            s_quadReactorManager = NativeObjects.New(new List<IntPtr>());
        return (AcEdQuadReactorManager*)s_quadReactorManager;
    }

    internal static void AcEdQuadReactorManager_addReactor(AcEdQuadReactorManager* manager, QuadReactorImpl* reactor)
    {
        List<IntPtr> reactors = NativeObjects.Get<List<IntPtr>>(manager);
        if (reactor != null && !reactors.Contains((IntPtr)reactor))
            reactors.Add((IntPtr)reactor);
    }

    /// <summary>A new bridge, not yet holding a reactor.</summary>
    internal static QuadReactorImpl* QuadReactorImpl_new()
    {
        return (QuadReactorImpl*)NativeObjects.New(new QuadReactorBridge());
    }

    internal static void QuadReactorImpl_setReactor(QuadReactorImpl* impl, QuadReactor reactor)
    {
        NativeObjects.Get<QuadReactorBridge>(impl).Reactor = reactor;
    }

    /// <summary>Registers an item of the menu under its id; false when the id is empty or taken.</summary>
    internal static bool AcEdQuadItemRegistry_addItem(AcEdQuadItemRegistry* registry, string id, string displayName)
    {
        QuadMenu menu = NativeObjects.Get<QuadMenu>(registry);
        if (string.IsNullOrEmpty(id) || menu.DisplayName(id) != null)
            return false;
        menu.Registered.Add(new KeyValuePair<string, string>(id, displayName ?? id));
        return true;
    }

    /// <summary>Appends a registered item to the menu; false for an id that nobody registered.</summary>
    internal static bool AcEdQuadItems_appendItem(AcEdQuadItems* items, string id)
    {
        QuadMenu menu = NativeObjects.Get<QuadMenu>(items);
        if (id == null || menu.DisplayName(id) == null)
            return false;
        menu.Items.Add(id);
        return true;
    }
}

internal static unsafe class QuadHost
{
    /// <summary>
    /// Opens the quad menu on the selection: each reactor added to the manager is called through its
    /// bridge, in the order added. Returns what the menu holds.
    /// </summary>
    internal static QuadMenu Show(IEnumerable<ObjectId> selection)
    {
        var menu = new QuadMenu(selection);
        IntPtr registryBlock = NativeObjects.New(menu), itemsBlock = NativeObjects.New(menu), selectionBlock = NativeObjects.New(menu);
        var registry = (QuadItemRegistry)DisposableWrapper.Create(typeof(QuadItemRegistry), registryBlock, false);
        var items = (QuadItems)DisposableWrapper.Create(typeof(QuadItems), itemsBlock, false);
        var quadSelection = (QuadSelection)DisposableWrapper.Create(typeof(QuadSelection), selectionBlock, false);
        try
        {
            foreach (IntPtr bridge in NativeObjects.Get<List<IntPtr>>(NativeMethods.acedQuadReactorManager()).ToArray())
            {
                QuadReactor reactor = NativeObjects.Get<QuadReactorBridge>(bridge)?.Reactor;
                if (reactor == null)
                    continue;
                reactor.registerQuadItems(registry);
                reactor.appendQuadItems(items);
                reactor.appendQuadItems(quadSelection, items);
                string guid = reactor.GUID();
                menu.Reactors.Add(reactor.displayName() + " {" + guid + "}");
            }
        }
        finally
        {
            registry.Dispose();
            items.Dispose();
            quadSelection.Dispose();
            NativeObjects.Free(registryBlock);
            NativeObjects.Free(itemsBlock);
            NativeObjects.Free(selectionBlock);
        }
        return menu;
    }
}
