/*
 * Wraps a native ribbon text box. It keeps the managed ShowText and ShowImage flags in step with
 * the native object by pushing their changes down in OnPropertyChanged. CopyFrom also carries over
 * the managed-only TextValue.
 */
using System;

namespace Seltevel.Windows
{
    /// <summary>
    /// Represents a RibbonTextBox.
    /// </summary>
    public partial class RibbonTextBox : RibbonItem
    {
        private protected unsafe RibbonTextBox(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
            try
            {
                // Starts the managed ShowText from the native object's current state.
                ShowText = NativeMethods.GetTextBoxShowText(GetImpObj());

                // Turns the image off natively before setting the managed flag, so both start out
                // false.
                NativeMethods.SetTextBoxShowImage(GetImpObj(), false);
                ShowImage = false;

                GC.KeepAlive(this);
            }
            catch
            {
                // If setup fails, the base wrapper is disposed before the exception is rethrown.
                base.Dispose(true);
                throw;
            }
        }

        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
            RibbonTextBox tb = source as RibbonTextBox;
            if (tb != null)
            {
                // TextValue is copied only from another RibbonTextBox.
                this.TextValue = tb.TextValue;
            }
        }

        internal unsafe AcRibbonTextBox* GetImpObj()
        {
            return (AcRibbonTextBox*)(UnmanagedObject.ToPointer());
        }

        protected override unsafe void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            // Only ShowText and ShowImage are forwarded to the native object. Other property names
            // stop at the base handler.
            if (propertyName == "ShowText")
            {
                NativeMethods.SetTextBoxShowText(GetImpObj(), ShowText);
            }
            else if (propertyName == "ShowImage")
            {
                NativeMethods.SetTextBoxShowImage(GetImpObj(), ShowImage);
            }
            GC.KeepAlive(this);
        }
    }
}
