/*
 * Wraps a native ribbon combo and turns its native property-change notices into managed events. A
 * change to the drop-down open flag raises DropDownOpened or DropDownClosed, and a selected-item
 * change raises CurrentChanged.
 */
using System;

namespace Seltevel.Windows
{
    /// <summary>
    /// Represents a RibbonCombo.
    /// Inherits from <see cref="RibbonList"/>.
    /// </summary>
    public partial class RibbonCombo : RibbonList
    {
        #region Constructor

        private protected RibbonCombo(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        #endregion

        internal unsafe AcRibbonCombo* GetImpObj()
        {
            return (AcRibbonCombo*)(UnmanagedObject.ToPointer());
        }

        /// <summary>
        /// Reads the property name from the native bool change. Only the drop-down state is
        /// handled; any other property is ignored.
        /// </summary>
        internal unsafe void NotifyPropertyChangedBool(AcRibbonUtils.BoolPropertyChange* pData)
        {
            switch (NativeMethods.GetPropertyName(pData))
            {
            case AcRibbonUtils.RibbonProperty.kDropDownOpen:
                if (NativeMethods.IsDropDownOpen(pData))
                {
                    this.raise_DropDownOpened(this, new EventArgs());
                }
                else
                {
                    this.raise_DropDownClosed(this, new EventArgs());
                }
                break;
            }
            // Keeps this wrapper reachable until the native data has been read.
            GC.KeepAlive(this);
        }

        internal unsafe void NotifyPropertyChangedInt(AcRibbonUtils.IntPropertyChange* pData)
        {
            switch (NativeMethods.GetPropertyName(pData))
            {
            // Int changes other than the selected item raise no event.
            case AcRibbonUtils.RibbonProperty.kSelectedItem:
                this.raise_CurrentChanged(this, new EventArgs());
                break;
            }
            GC.KeepAlive(this);
        }
    }
}
