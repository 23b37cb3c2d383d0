using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace CPITUiContainerCLR
{
    public partial class CPITUiContainerCLR
    {
        /// <summary>
        /// Reads a string of this module's string table; empty when the module has none with the id.
        /// </summary>
        protected unsafe string LoadStringFromNativeResource(uint id)
        {
            IntPtr module = Marshal.GetHINSTANCE(typeof(CPITUiContainerCLR).Module);
            char* text = null;
            // With a zero buffer size LoadStringW gives a read-only pointer to the resource text
            // itself (not terminated) and returns its length.
            int length = Module1.LoadStringW(module, id, (char*)&text, 0);
            return (length > 0 && text != null) ? new string(text, 0, length) : string.Empty;
        }

        /// <summary>
        /// Loads a 16x16 icon of this module and gives it to the panel; a missing icon leaves the
        /// panel's icon as it is.
        /// </summary>
        protected unsafe void SetPanelIconFromNativeResource(uint id)
        {
            const uint IMAGE_ICON = 1;
            const uint LR_DEFAULTCOLOR = 0;
            IntPtr module = Marshal.GetHINSTANCE(typeof(CPITUiContainerCLR).Module);
            // MAKEINTRESOURCE: the id travels in the name pointer.
            IntPtr hIcon = Module1.LoadImageW(module, (char*)id, IMAGE_ICON, 16, 16, LR_DEFAULTCOLOR);
            if (hIcon == IntPtr.Zero)
                return;
            try
            {
                ImageSource icon = System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(hIcon, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                SetPanelIcon(icon);
            }
            finally
            {
                // The bitmap source holds its own copy of the pixels.
                Module1.DestroyIcon(hIcon);
            }
        }
    }
}
