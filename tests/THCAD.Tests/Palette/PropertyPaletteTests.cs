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
                // Once the container type has failed to load, every entry point that names it fails.
                Exception error = Assert.ThrowsAny<Exception>(() => Call("PitPalette_EnsurePanel"));
                Assert.Matches("PresentationCore|CPITPropertyPaletteUiContainerCLR", error.ToString());
            });
        }
    }
}
