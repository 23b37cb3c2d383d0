/*
 * Declares three events of a ribbon list, each with a protected raise method that subclasses call
 * to fire it.
 */
using System;

namespace Seltevel.Windows
{
    /// <summary>
    /// Represents a list of items on the ribbon with a current item and a drop-down.
    /// </summary>
    public class RibbonList : RibbonCommandItem
    {
        private protected RibbonList(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        public event EventHandler DropDownOpened;
        public event EventHandler DropDownClosed;
        public event EventHandler CurrentChanged;

        /// <summary>
        /// SpecialName marks the method as the raise accessor of the matching event.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_DropDownOpened(object value0, EventArgs value1)
        {
            // The delegate is copied to a local first, so a handler removed between the null check
            // and the call cannot cause a NullReferenceException. With no subscribers nothing
            // happens.
            EventHandler handler = DropDownOpened;
            if (handler != null)
                handler(value0, value1);
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_DropDownClosed(object value0, EventArgs value1)
        {
            EventHandler handler = DropDownClosed;
            if (handler != null)
                handler(value0, value1);
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_CurrentChanged(object value0, EventArgs value1)
        {
            EventHandler handler = CurrentChanged;
            if (handler != null)
                handler(value0, value1);
        }
    }
}
