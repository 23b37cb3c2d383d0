using System;
using System.Collections.ObjectModel;
using Teigha.Core;

namespace Seltevel.Windows
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1010:CollectionsShouldImplementGenericInterface")]
    [System.Reflection.DefaultMember("Item")]
    public class RibbonObservableCollection<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Replaces the contents with clones of the source items; the source's items are never
        /// shared.
        /// </summary>
        public void CopyFrom(RibbonObservableCollection<T> source)
        {
            this.Clear();
            foreach (var item in source.Items)
            {
                // A direct cast, so an item that is not ICloneable throws instead of being
                // skipped.
                ICloneable cpobj = (ICloneable)item;
                if (cpobj != null)
                {
                    this.Add((T)cpobj.Clone());
                }
            }
        }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1010:CollectionsShouldImplementGenericInterface")]
    [System.Reflection.DefaultMember("Item")]
    public class RibbonTabCollection : RibbonObservableCollection<RibbonTab>
    {
        internal RibbonTab Find(string id)
        {
            // A null or empty id never matches and returns null.
            if (String.IsNullOrEmpty(id))
            {
                return null;
            }

            foreach (RibbonTab item in this.Items)
            {
                // Ordinal, case-sensitive match; the first match wins when ids repeat.
                if (String.CompareOrdinal(item.Id, id) == 0)
                {
                    return item;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Represents a collection of <see cref="RibbonPanel"/> objects.
    /// Panels are client windows within a RibbonContainer.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1010:CollectionsShouldImplementGenericInterface")]
    [System.Reflection.DefaultMember("Item")]
    public class RibbonPanelCollection : RibbonObservableCollection<RibbonPanel> { }

    /// <summary>
    /// Represents a collection of <see cref="RibbonItem"/> objects.
    /// Members of this collection specify how the RibbonItem objects appear on the ribbon user interface.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1010:CollectionsShouldImplementGenericInterface")]
    [System.Reflection.DefaultMember("Item")]
    public class RibbonItemCollection : RibbonObservableCollection<RibbonItem>, ICloneable
    {
        /// <summary>
        /// Returns the first item in a RibbonItemCollection with the given identifier.
        /// </summary>
        public RibbonItem Find(string id)
        {
            // A null or empty id returns null without scanning.
            if (String.IsNullOrEmpty(id))
            {
                return null;
            }

            foreach (RibbonItem item in this.Items)
            {
                // Ordinal, case-sensitive comparison; with duplicate ids the earliest item is
                // returned.
                if (String.CompareOrdinal(item.Id, id) == 0)
                {
                    return item;
                }
            }
            return null;
        }

        object ICloneable.Clone()
        {
            RibbonItemCollection clonedItems = new RibbonItemCollection();
            // Deep copy: each item is cloned through CopyFrom.
            clonedItems.CopyFrom(this);
            return clonedItems;
        }
    }

    /// <summary>
    /// Represents a collection of <see cref="RibbonPanelSource"/> objects.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1010:CollectionsShouldImplementGenericInterface")]
    [System.Reflection.DefaultMember("Item")]
    public class RibbonPanelSourceCollection : RibbonObservableCollection<RibbonPanelSource>, ICloneable
    {
        /// <summary>
        /// Returns the first RibbonPanelSource object in a collection matching the specified id.
        /// </summary>
        public RibbonPanelSource Find(string id)
        {
            // A null or empty id returns null without scanning.
            if (String.IsNullOrEmpty(id))
            {
                return null;
            }

            foreach (RibbonPanelSource item in this.Items)
            {
                if (String.CompareOrdinal(item.Id, id) == 0)
                {
                    return item;
                }
            }
            return null;
        }

        object ICloneable.Clone()
        {
            RibbonPanelSourceCollection clonedSources = new RibbonPanelSourceCollection();
            clonedSources.CopyFrom(this);
            return clonedSources;
        }
    }
}
