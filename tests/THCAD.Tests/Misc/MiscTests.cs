/*
 * Checks licensing and the quad menu as a plug-in uses them inside the shared host. The license
 * query runs on the UI thread through Invoke. The quad test registers a recording reactor there,
 * types QUADMENU, and compares both the reactor's callback order and what the command prints to
 * Console.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Seltevel.Licensing;
using Seltevel.Quad;
using Xunit;

namespace THCAD.Tests.Misc
{
    /// <summary>
    /// Licensing and the quad menu as a plug-in calls them in thcad.exe.
    /// </summary>
    [Collection("thcad")]
    public class MiscTests
    {
        private static HostSession Host => HostSession.Current;

        [Fact]
        public void EveryFeatureIsRefused()
        {
            // The query runs on the UI thread, and the test expects even the Standard feature to
            // be refused.
            Assert.False(Host.Invoke(() => License.IsFeatureAvailable(LicensedFeature.Standard)));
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
                // Returns true only if both new ids are added and the repeated plugin.tag id is
                // refused.
                return quadItemRegistry.AddItem("plugin.measure", "Measure")
                    && quadItemRegistry.AddItem("plugin.tag", "Tag")
                    && !quadItemRegistry.AddItem("plugin.tag", "Tag again");
            }

            public override bool appendQuadItems(QuadItems quadItems)
            {
                Calls.Add("appendQuadItems");
                // Returns true only if the registered id is appended and the unregistered one is
                // refused.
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
            // Console.Out is process-wide, so it is swapped only for the command's run and
            // restored in finally, whatever the command throws.
            Console.SetOut(output);
            try
            {
                Host.Type("QUADMENU");
                Host.WaitIdle();
            }
            finally
            {
                Console.SetOut(console);
            }
            // Items are registered and appended, with and without a selection, before GUID and
            // displayName are asked for the printed header.
            Assert.Equal(new[] { "registerQuadItems", "appendQuadItems", "appendQuadItems(selection)", "GUID", "displayName" }, reactor.Calls);
            // Measure comes from the plain append and Tag from the selection append; each label is
            // printed once under the header, indented two spaces.
            Assert.Contains("from Plug-in tools {6f1c2a9e-0d4b-4c11-9a53-2f7f1d8e3b20}:" + Environment.NewLine + "  Measure" + Environment.NewLine + "  Tag" + Environment.NewLine, output.ToString());
        }
    }
}
