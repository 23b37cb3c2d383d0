// Stands in for the native CAD host: the native half of the palette module's Module1. The module's
// native code keeps the host's property view (the dialog that the host makes for the palette and
// hands to PitPalette_SetChildDialogHandle; the host records it here as it makes it) and, on
// PitPalette_RefreshSelection, shows the drawing's implied (pickfirst) selection in it, read through
// the Editor as a plug-in reads it.
using System;
using System.Linq;
using System.Windows.Forms;
using Seltevel.ApplicationServices;
using Seltevel.EditorInput;
using App = Seltevel.ApplicationServices.Application;

internal unsafe partial class Module1
{
    /// <summary>The host's property view, a window handle; zero until the host has made one.</summary>
    private static IntPtr s_hPropertyView;

    /// <summary>The host records the property view it made for the palette.</summary>
    internal static void SetPropertyView(IntPtr hView)
    {
        s_hPropertyView = hView;
    }

    /// <summary>
    /// The property grid of the view shows the objects of the implied selection (none when nothing
    /// is selected); without a view or a drawing there is nothing to refresh.
    /// </summary>
    internal static partial void PitPalette_RefreshSelection()
    {
        Control view = Control.FromHandle(s_hPropertyView);
        PropertyGrid grid = view == null ? null : view.Controls.OfType<PropertyGrid>().FirstOrDefault();
        Document document = App.DocumentManager.MdiActiveDocument;
        if (grid == null || document == null)
            return;
        PromptSelectionResult implied = document.Editor.SelectImplied();
        grid.SelectedObjects = implied.Status == PromptStatus.OK
            ? implied.Value.GetObjectIds().Select(id => (object)id).ToArray()
            : new object[0];
    }
}
