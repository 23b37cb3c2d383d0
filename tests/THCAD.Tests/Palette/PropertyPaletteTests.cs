using System;
using System.Reflection;
using Xunit;

namespace THCAD.Tests.Palette
{
    /// <summary>
    /// The property palette module as thcad loads it for its PROPERTIES command. Under Mono the
    /// container's WPF icon field (PresentationCore) stops its creation; that is the expected end
    /// here, and the palette stays absent.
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
        public void PropertiesCommandStopsAtTheWpfIconAndLeavesNoPalette()
        {
            HostSession host = HostSession.Current;
            host.Type("PROPERTIES", "PROPERTIESCLOSE");
            host.WaitIdle();
            host.Invoke(() =>
            {
                Assert.Equal(IntPtr.Zero, Call("PitPalette_GetHostHwnd"));
                Call("PitPalette_ShowPanel");
                Call("PitPalette_SetChildDialogHandle", new IntPtr(1));
                Exception error = Assert.ThrowsAny<Exception>(() => Call("PitPalette_EnsurePanel"));
                Assert.Contains("PresentationCore", error.ToString());
                Assert.Equal(IntPtr.Zero, Call("PitPalette_GetHostHwnd"));
            });
        }
    }
}
