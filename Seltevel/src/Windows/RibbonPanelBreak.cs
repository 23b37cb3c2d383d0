using System;

namespace Seltevel.Windows
{
    /// <summary>
    /// Represents a RibbonPanelBreak.
    /// RibbonPanelBreak causes the subsequent item to be placed on a new column.
    /// </summary>
    public partial class RibbonPanelBreak : RibbonItem
    {
        /// <summary>
        /// Constructor for the wrapper over the native panel break.
        /// </summary>
        private protected RibbonPanelBreak(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Same pointer as the base class, typed as the panel-break native object.
        /// </summary>
        internal unsafe AcRibbonPanelBreak* GetImpObj()
        {
            return (AcRibbonPanelBreak*)(UnmanagedObject.ToPointer());
        }
    }
}
