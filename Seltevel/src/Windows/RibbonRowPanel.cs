using System;

namespace Seltevel.Windows
{
    /// <summary>
    /// Represents a RibbonRowPanel.
    /// RibbonRowPanel is used to show multiple controls together within a row.
    /// </summary>
    public partial class RibbonRowPanel : RibbonItem
    {
        /// <summary>
        /// Child items shown together in this row.
        /// </summary>
        RibbonItemCollection m_items;

        private protected RibbonRowPanel(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Same pointer as the base class, typed as the row-panel native object.
        /// </summary>
        internal unsafe AcRibbonRowPanel* GetImpObj()
        {
            return (AcRibbonRowPanel*)(UnmanagedObject.ToPointer());
        }
    }
}
