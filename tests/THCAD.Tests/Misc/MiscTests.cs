using System;
using System.Collections.Generic;
using System.IO;
using Seltevel.Licensing;
using Seltevel.Parametric;
using Seltevel.Quad;
using Xunit;

namespace THCAD.Tests.Misc
{
    /// <summary>
    /// Licensing, the quad menu and parametric constraints as a plug-in calls them in thcad.exe.
    /// </summary>
    [Collection("thcad")]
    public class MiscTests
    {
        private static HostSession Host => HostSession.Current;

        [Theory]
        [InlineData(LicensedFeature.Standard)]
        [InlineData(LicensedFeature.Communicator)]
        [InlineData(LicensedFeature.Bim)]
        [InlineData(LicensedFeature.Mechanical)]
        [InlineData((LicensedFeature)42)]
        public void EveryFeatureIsRefused(LicensedFeature feature)
        {
            Assert.False(Host.Invoke(() => License.IsFeatureAvailable(feature)));
        }

        /// <summary>A plug-in's quad reactor: it writes down each call and adds its items.</summary>
        private sealed class PluginQuadReactor : QuadReactor
        {
            public readonly List<string> Calls = new List<string>();

            public override string GUID()
            {
                Calls.Add("GUID");
                return "6f1c2a9e-0d4b-4c11-9a53-2f7f1d8e3b20";
            }

            public override string displayName()
            {
                Calls.Add("displayName");
                return "Plug-in tools";
            }

            public override bool registerQuadItems(QuadItemRegistry quadItemRegistry)
            {
                Calls.Add("registerQuadItems");
                return quadItemRegistry.AddItem("plugin.measure", "Measure")
                    && quadItemRegistry.AddItem("plugin.tag", "Tag")
                    && !quadItemRegistry.AddItem("plugin.tag", "Tag again");
            }

            public override bool appendQuadItems(QuadItems quadItems)
            {
                Calls.Add("appendQuadItems");
                return quadItems.Append("plugin.measure") && !quadItems.Append("plugin.unknown");
            }

            public override bool appendQuadItems(QuadSelection quadSelection, QuadItems quadItems)
            {
                Calls.Add("appendQuadItems(selection)");
                return quadItems.Append("plugin.tag");
            }
        }

        [Fact]
        public void QuadMenuCallsTheReactorAndShowsItsItems()
        {
            var reactor = Host.Invoke(() =>
            {
                var r = new PluginQuadReactor();
                QuadReactorManager.Instance.AddReactor(r);
                return r;
            });
            var output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                Host.Type("QUADMENU");
                Host.WaitIdle();
                Host.Invoke(() => reactor.Dispose());
                Host.Type("QUADMENU");
                Host.WaitIdle();
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Equal(new[] { "registerQuadItems", "appendQuadItems", "appendQuadItems(selection)", "GUID", "displayName" }, reactor.Calls);
            Assert.Contains("from Plug-in tools {6f1c2a9e-0d4b-4c11-9a53-2f7f1d8e3b20}:" + Environment.NewLine + "  Measure" + Environment.NewLine + "  Tag" + Environment.NewLine, output.ToString());
            Assert.EndsWith(": no quad reactors." + Environment.NewLine, output.ToString());
        }

        /// <summary>
        /// Each constraint type goes to the native type of the same name; a value outside the enum
        /// goes to the native Undefined.
        /// </summary>
        [Fact]
        public void ConstraintTypesConvertToTheirNativeNamesakes()
        {
            foreach (ConstraintType type in Enum.GetValues(typeof(ConstraintType)))
                Assert.Equal(type.ToString(), ConstraintsGroup3d.ConvertConstraintType(type).ToString());
            Assert.Equal(AcConstraint.ConstraintType.Undefined, ConstraintsGroup3d.ConvertConstraintType((ConstraintType)99));
        }
    }
}
