/*
 * Keeps a ribbon item's text, id, tooltip and image path in managed fields and raises a
 * property-change notice on each set. Visibility, width and enabled state are not stored here; the
 * static helpers read and write them on the native item. FromUnmanaged turns a native pointer into
 * the item's wrapper.
 */
using System;
using Seltevel.Private.Windows;

namespace Seltevel.Windows
{
    public partial class RibbonItem
    {
        string m_text;
        string m_id;
        object m_toolTip;
        string m_imagePath;

        /// <summary>
        /// Wraps a native item, giving the wrapper the host already keeps for it.
        /// </summary>
        internal static unsafe RibbonItem FromUnmanaged(IntPtr unmanagedPointer, bool autoDelete)
        {
            // A zero pointer gives null instead of a wrapper.
            if (unmanagedPointer == IntPtr.Zero)
                return null;
            // If the wrapper found for the pointer is not a RibbonItem, the as cast gives null
            // instead of throwing.
            return NonZeroWrapper.wrapNonZero((AcRibbonItem*)unmanagedPointer.ToPointer(), autoDelete) as RibbonItem;
        }

        /// <summary>
        /// Clears the managed state before the wrapper is used.
        /// </summary>
        private void ctorCleanup()
        {
            m_text = null;
            m_id = null;
            m_toolTip = null;
            m_imagePath = null;
            m_imageSource = null;
        }

        public string Text
        {
            get { return m_text; }
            set { m_text = value; NotifyPropertyChanged(TextPropertyName); }
        }

        public string Id
        {
            get { return m_id; }
            set { m_id = value; NotifyPropertyChanged(IdPropertyName); }
        }

        public object ToolTip
        {
            get { return m_toolTip; }
            set { m_toolTip = value; NotifyPropertyChanged(ToolTipPropertyName); }
        }

        /// <summary>
        /// Gets or sets the path of the small image; setting it loads the image from there.
        /// </summary>
        public string ImagePath
        {
            get { return m_imagePath; }
            set
            {
                m_imagePath = value;
                // Null or empty text clears the image. Any other text is parsed as a relative or
                // absolute Uri, and new Uri throws on a malformed one.
                m_imageSource = string.IsNullOrEmpty(value) ? null : new RibbonImageSource(new Uri(value, UriKind.RelativeOrAbsolute), null);
                // Both names are reported because one set changes the path and the image together.
                NotifyPropertyChanged(ImagePathPropertyName, ImagePropertyName);
            }
        }

        /// <summary>
        /// These helpers only forward to NativeMethods and keep no managed copy, so each read goes
        /// to the native item.
        /// </summary>
        private static unsafe bool getVisible(AcRibbonItem* item) { return NativeMethods.IsRibbonItemVisible(item); }
        private static unsafe void setVisible(AcRibbonItem* item, bool value) { NativeMethods.SetRibbonItemVisible(item, value); }
        private static unsafe double getWidth(AcRibbonItem* item) { return NativeMethods.GetRibbonItemWidth(item); }
        private static unsafe void setWidth(AcRibbonItem* item, double value) { NativeMethods.SetRibbonItemWidth(item, value); }
        private static unsafe bool getIsEnabled(AcRibbonItem* item) { return NativeMethods.IsRibbonItemEnabled(item); }
        private static unsafe void setIsEnabled(AcRibbonItem* item, bool value) { NativeMethods.SetRibbonItemEnabled(item, value); }
    }
}
