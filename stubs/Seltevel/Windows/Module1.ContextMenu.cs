// Stands in for the native CAD host: its context menus. It records which extensions are registered for
// the default menu and for the menus of object classes; a right-click raises Popup on each extension
// that applies (on an object, those of its class and of its parent classes), lets it number its items,
// shows the items and then reports the one picked to the extension.
using System;
using System.Collections.Generic;
using System.Linq;
using Seltevel.Runtime;
using Seltevel.Windows;

internal sealed class NativeContextMenu
{
    public ContextMenuExtension Owner;
    /// <summary>The class names it is registered for; null stands for the default menu.</summary>
    public readonly List<string> Classes = new List<string>();

    private static readonly List<NativeContextMenu> s_registered = new List<NativeContextMenu>();

    /// <summary>
    /// The extensions a right-click shows: on nothing (className null) the default ones, else those of
    /// the class and then those of its parent classes.
    /// </summary>
    internal static ContextMenuExtension[] For(string className)
    {
        string[] classes = className == null ? new string[] { null } : Lineage(className);
        lock (s_registered)
            return classes.SelectMany(cls => s_registered.Where(m => m.Classes.Any(c => string.Equals(c, cls, StringComparison.OrdinalIgnoreCase))))
                .Distinct().Select(m => m.Owner).ToArray();
    }

    /// <summary>
    /// The class and its parent classes, most derived first, as the drawing's entity classes know
    /// them; a class they do not know stands alone.
    /// </summary>
    private static string[] Lineage(string className)
    {
        foreach (string kind in new[] { "LINE", "CIRCLE", "POINT" })
        {
            string[] names = new StandInEntity { Kind = kind }.ClassNames();
            int i = Array.FindIndex(names, n => string.Equals(n, className, StringComparison.OrdinalIgnoreCase));
            if (i >= 0)
                return names.Skip(i).ToArray();
        }
        return new[] { className };
    }

    /// <summary>
    /// A right-click: Popup on each extension, its items numbered and shown (id, text) line by line,
    /// then the picked item (given by its text or id) clicked.
    /// </summary>
    internal static void RightClick(string className, Action<string> show, Func<string> pick)
    {
        var lines = new List<string>();
        var shown = new List<KeyValuePair<ContextMenuExtension, MenuItem>>();
        foreach (ContextMenuExtension extension in For(className))
        {
            extension.OnPopup(EventArgs.Empty);
            extension.AssignIds();
            List(extension, extension.MenuItems, "", lines, shown);
        }
        lines.ForEach(show);
        if (shown.Count == 0)
            return;
        string answer = pick()?.Trim();
        if (string.IsNullOrEmpty(answer))
            return;
        foreach (KeyValuePair<ContextMenuExtension, MenuItem> entry in shown)
        {
            if (string.Equals(entry.Value.Text, answer, StringComparison.OrdinalIgnoreCase) || entry.Value.m_id.ToString() == answer)
            {
                // The host reports the picked id to each item of the extension's menu.
                foreach (IMenuItem item in entry.Key.MenuItems)
                    ((MenuItem)item).OnCommand(entry.Value.m_id);
                break;
            }
        }
    }

    private static void List(ContextMenuExtension extension, IEnumerable<IMenuItem> items, string indent, List<string> lines, List<KeyValuePair<ContextMenuExtension, MenuItem>> shown)
    {
        foreach (IMenuItem item in items)
        {
            MenuItem menuItem = item as MenuItem;
            if (menuItem == null || !menuItem.Visible)
                continue;
            lines.Add(indent + menuItem.m_id + " " + menuItem.Text + (menuItem.Checked ? " (checked)" : "") + (menuItem.Enabled ? "" : " (disabled)"));
            if (menuItem.m_menuItems.Count > 0)
                List(extension, menuItem.m_menuItems, indent + "  ", lines, shown);
            else if (menuItem.Enabled)
                shown.Add(new KeyValuePair<ContextMenuExtension, MenuItem>(extension, menuItem));
        }
    }

    internal static void Register(NativeContextMenu menu, string className)
    {
        lock (s_registered)
        {
            if (!menu.Classes.Contains(className))
                menu.Classes.Add(className);
            if (!s_registered.Contains(menu))
                s_registered.Add(menu);
        }
    }

    internal static void Unregister(NativeContextMenu menu, string className)
    {
        lock (s_registered)
        {
            menu.Classes.Remove(className);
            if (menu.Classes.Count == 0)
                s_registered.Remove(menu);
        }
    }
}

internal static unsafe partial class Module1
{
    internal static ContextMenuExtensionImpl* ContextMenuExtensionImpl_create(ContextMenuExtension owner)
    {
        return (ContextMenuExtensionImpl*)NativeObjects.New(new NativeContextMenu { Owner = owner });
    }

    internal static void ContextMenuExtensionImpl_register(ContextMenuExtensionImpl* imp, string className)
    {
        NativeContextMenu menu = NativeObjects.Get<NativeContextMenu>(imp);
        if (menu != null)
            NativeContextMenu.Register(menu, className);
    }

    internal static void ContextMenuExtensionImpl_unregister(ContextMenuExtensionImpl* imp, string className)
    {
        NativeContextMenu menu = NativeObjects.Get<NativeContextMenu>(imp);
        if (menu != null)
            NativeContextMenu.Unregister(menu, className);
    }
}
