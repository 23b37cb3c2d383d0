using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Seltevel.EditorInput;
using Teigha.DatabaseServices;
using Thcad;
using Xunit;
using App = Seltevel.ApplicationServices.Application;

namespace THCAD.Tests.Palette
{
    /// <summary>
    /// The property palette module as thcad loads it for its PROPERTIES command. Under Mono the
    /// container's WPF icon field (PresentationCore) stops its creation; that is the expected end
    /// here, and the palette stays absent. The module's native refresh, which the panel's state
    /// changes call, still runs on the host's property view.
    /// </summary>
    [Collection("thcad")]
    public class PropertyPaletteTests
    {
        private static object Call(string entryPoint, params object[] args)
        {
            Type module = Assembly.Load("CPITUiContainerCLR").GetType("Module1", true);
            return module.GetMethod(entryPoint, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);
        }

        [Fact]
        public void PropertiesCommandStopsAtTheWpfIconAndTheRefreshShowsTheImpliedSelection()
        {
            HostSession host = HostSession.Current;
            host.OpenNewDrawing("palette.dwg", "LINE 0,0 10,0", "PROPERTIES", "PROPERTIESCLOSE");
            host.Invoke(() =>
            {
                // Once the container type has failed to load, every entry point that names it fails.
                Exception error = Assert.ThrowsAny<Exception>(() => Call("PitPalette_EnsurePanel"));
                Assert.Matches("PresentationCore|CPITPropertyPaletteUiContainerCLR", error.ToString());

                Editor ed = App.DocumentManager.MdiActiveDocument.Editor;
                ObjectId[] line = ed.SelectAll().Value.GetObjectIds();
                ed.SetImpliedSelection(line);
                Call("PitPalette_RefreshSelection");
                PropertyGrid grid = Host.PropertyDialog.Controls.OfType<PropertyGrid>().Single();
                Assert.Equal(line.Cast<object>(), grid.SelectedObjects);
                ed.SetImpliedSelection(null);
            });
        }
    }
}
