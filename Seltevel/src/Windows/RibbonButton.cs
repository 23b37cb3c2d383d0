using System;

namespace Seltevel.Windows
{
    /// <summary>
    /// Represents a button on the ribbon.
    /// </summary>
    public class RibbonButton : RibbonCommandItem
    {
        private protected RibbonButton(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
