// Stands in for the CAD program (thcad.exe): the commands of its windows. PROPERTIES and
// PROPERTIESCLOSE load the property palette module (CPITUiContainerCLR) the way the CAD does, by its
// entry points PitPalette_EnsurePanel, PitPalette_ShowPanel, PitPalette_GetHostHwnd,
// PitPalette_SetChildDialogHandle (with the host's own property dialog, a property grid that the
// module's PitPalette_RefreshSelection fills with the implied selection) and PitPalette_HidePanel.
// The right-click, status bar and ribbon commands are in Host.Windows.Seltevel.cs.
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Thcad
{
    public static partial class Host
    {
        /// <summary>The host's own property dialog that the palette hosts; the module knows it too.</summary>
        public static Form PropertyDialog { get; private set; }

        /// <summary>Adds PROPERTIES and PROPERTIESCLOSE, and the commands of Host.Windows.Seltevel.cs.</summary>
        private static void RegisterWindows()
        {
            Commands["PROPERTIES"] = arg => Properties();
            Commands["PROPERTIESCLOSE"] = arg => CallPalette("PitPalette_HidePanel");
            RegisterWindowsSeltevel();
        }

        /// <summary>Shows the property palette with the host's property dialog inside.</summary>
        private static void Properties()
        {
            try
            {
                // The view is made first, so that the refresh on the palette's first show fills it.
                if (PropertyDialog == null || PropertyDialog.IsDisposed)
                {
                    PropertyDialog = new Form { Text = "Properties", FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false };
                    PropertyDialog.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill });
                    CallPalette("SetPropertyView", PropertyDialog.Handle);
                }
                CallPalette("PitPalette_EnsurePanel");
                CallPalette("PitPalette_ShowPanel");
                IntPtr host = (IntPtr)CallPalette("PitPalette_GetHostHwnd");
                if (host == IntPtr.Zero)
                {
                    Console.WriteLine("The property palette has no window.");
                    return;
                }
                CallPalette("PitPalette_SetChildDialogHandle", PropertyDialog.Handle);
            }
            catch (Exception ex)
            {
                Exception cause = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                Console.WriteLine("The property palette cannot start: " + cause.GetType().Name + ": " + cause.Message);
            }
        }

        /// <summary>Calls an entry point of the palette module, loading the module on first use.</summary>
        private static object CallPalette(string entryPoint, params object[] args)
        {
            Type module = Assembly.Load("CPITUiContainerCLR").GetType("Module1", true);
            return module.GetMethod(entryPoint, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);
        }
    }
}
