/*
 * Wraps a native ribbon panel source and keeps its id and item list on the managed side, and the
 * wrapper never deletes the native object. FindItem searches the items by id and goes into list
 * buttons when asked.
 */
using System;
using Teigha.Runtime;

namespace Seltevel.Windows
{
    /// <summary>
    /// Represents the content of a ribbon panel: its items.
    /// </summary>
    public class RibbonPanelSource : DisposableWrapper
    {
        string m_id;
        RibbonItemCollection m_items;

        private protected RibbonPanelSource(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        internal static RibbonPanelSource FromUnmanaged(IntPtr unmanagedPointer, bool autoDelete)
        {
            return (RibbonPanelSource)DisposableWrapper.Create(typeof(RibbonPanelSource), unmanagedPointer, autoDelete);
        }

        protected override void DeleteUnmanagedObject()
        {
            // Handled by the ribbon itself
        }

        public string Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        public RibbonItemCollection Items
        {
            get
            {
                // The list is created on first read, so Items never returns null.
                if (m_items == null)
                    m_items = new RibbonItemCollection();
                return m_items;
            }
        }

        /// <summary>
        /// The first item with the id; with searchSubItems also the items of list buttons inside.
        /// </summary>
        internal RibbonItem FindItem(string id, bool searchSubItems)
        {
            return FindItem(Items, id, searchSubItems);
        }

        static RibbonItem FindItem(RibbonItemCollection items, string id, bool searchSubItems)
        {
            RibbonItem found = items.Find(id);
            // A direct hit is returned before any nested list is searched, so a top-level item
            // beats a list-button item with the same id. Without searchSubItems, the direct result
            // is final, whether found or null.
            if (found != null || !searchSubItems)
                return found;
            foreach (RibbonItem item in items)
            {
                RibbonListButton list = item as RibbonListButton;
                // The recursion passes true, so list buttons inside list buttons are searched at
                // every depth in collection order, and the first match ends the search.
                if (list != null && (found = FindItem(list.Items, id, true)) != null)
                    return found;
            }
            return null;
        }
    }
}
