using System;

namespace Seltevel.Windows
{
    /// <summary>
    /// Represents a RibbonRowBreak.
    /// RibbonRowBreak causes the subsequent item to be placed on a new row.
    /// </summary>
    public partial class RibbonRowBreak : RibbonItem
    {
        /// <summary>
        /// Constructor for the wrapper over the native row break.
        /// </summary>
        private protected RibbonRowBreak(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Same pointer as the base class, typed as the row-break native object.
        /// </summary>
        internal unsafe AcRibbonRowBreak* GetImpObj()
        {
            return (AcRibbonRowBreak*)(UnmanagedObject.ToPointer());
        }
    }
}
