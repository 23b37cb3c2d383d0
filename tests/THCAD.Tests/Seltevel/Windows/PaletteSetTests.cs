/*
 * Exercises PaletteSet as a plug-in uses it: building and showing a set, switching the active
 * palette, hiding it, saving and loading settings, and resizing it. Every test runs on thcad's UI
 * thread through HostSession.Current.Invoke and disposes its set at the end. Palettes are compared
 * by the native pointer that Native reads, not by wrapper reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Seltevel.Windows;
using Thcad;
using Xunit;

namespace THCAD.Tests.Seltevel.Windows
{
    using Palette = global::Seltevel.Windows.Palette;

    /// <summary>Palette sets as a plug-in makes them, shown by thcad in a form under its main window.</summary>
    [Collection("thcad")]
    public class PaletteSetTests
    {
        /// <summary>
        /// A null palette maps to IntPtr.Zero, so an event whose Activated or Deactivated is null
        /// still yields a comparable value. Calling GetImpObj needs unsafe code.
        /// </summary>
        private static unsafe IntPtr Native(Palette palette) => palette == null ? IntPtr.Zero : (IntPtr)palette.GetImpObj();

        [Fact]
        public void PaletteSetShowsItsPalettesInAFormOwnedByTheMainWindow()
        {
            HostSession.Current.Invoke(() =>
            {
                // This overload also takes a command-style name and a GUID. Only the display name
                // is checked below.
                using (var set = new PaletteSet("Tools A", "TOOLSA", Guid.NewGuid()))
                {
                    set.Add("First", new Label { Text = "one" });
                    set.Add("Second", new Label { Text = "two" });
                    set.Add("Third", new Label { Text = "three" });
                    set.Visible = true;
                    // Removing index 0 after the set is shown drops "First", leaving two palettes,
                    // "Second" and "Third".
                    set.Remove(0);

                    var form = (Form)Control.FromHandle(set.Handle);
                    Assert.Same(Host.MainWindow, form.Owner);
                    Assert.True(form.Visible);
                    Assert.Equal("Tools A", set.Name);
                    Assert.Equal(2, set.Count);
                    // Single requires exactly one TabControl on the form. Its tab captions must
                    // follow the remaining palettes in order.
                    Assert.Equal(new[] { "Second", "Third" }, form.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(p => p.Text));
                    // Enumerating the set yields the same native palettes as the indexer, in index
                    // order.
                    Assert.Equal(new[] { Native(set[0]), Native(set[1]) }, set.Cast<Palette>().Select(Native));
                    // A set that is shown but not docked reports DockSides.None.
                    Assert.Equal(DockSides.None, set.Dock);
                }
            });
        }

        [Fact]
        public void ActivatingAPaletteReportsTheNewAndTheOldOneOnlyWhenItChanges()
        {
            HostSession.Current.Invoke(() =>
            {
                using (var set = new PaletteSet("Tools B"))
                {
                    set.Add("First", new Label());
                    set.Add("Second", new Label());
                    var events = new List<Tuple<IntPtr, IntPtr>>();
                    // Each event is reduced to the pair (activated, deactivated) of native
                    // pointers.
                    set.PaletteActivated += (s, e) => events.Add(Tuple.Create(Native(e.Activated), Native(e.Deactivated)));

                    // Palette 0 is active after the adds. Activating 1 therefore reports (1, 0),
                    // repeating it reports nothing, and activating 0 reports (0, 1).
                    set.Activate(1);
                    set.Activate(1);
                    set.Activate(0);

                    Assert.Equal(new[]
                    {
                        Tuple.Create(Native(set[1]), Native(set[0])),
                        Tuple.Create(Native(set[0]), Native(set[1])),
                    }, events);
                    // With two palettes, index 2 is out of range and fails with a Teigha
                    // exception, not an ArgumentOutOfRangeException.
                    Assert.Throws<global::Teigha.Runtime.Exception>(() => set.Activate(2));
                }
            });
        }

        [Fact]
        public void HidingTheSetReportsOnlyAChangeAndLeavesItsWindowHidden()
        {
            HostSession.Current.Invoke(() =>
            {
                using (var set = new PaletteSet("Tools C"))
                {
                    set.Add("Only", new Label());
                    var states = new List<StateEventIndex>();
                    set.StateChanged += (s, e) => states.Add(e.NewState);

                    // The set has never been shown, so hiding it is no change and raises no
                    // StateChanged.
                    set.Visible = false;
                    Assert.Empty(states);

                    set.Visible = true;
                    set.Visible = false;
                    // StateEventIndex values print as "Show" and "Hide", so a show followed by a
                    // hide gives exactly these two words.
                    Assert.Equal("Show Hide", string.Join(" ", states));
                    Assert.False(set.Visible);
                }
            });
        }

        [Fact]
        public void SettingsSavedWhenTheSetClosesAreLoadedAtTheNextFirstShow()
        {
            var loaded = new List<object>();
            HostSession.Current.Invoke(() =>
            {
                // Both runs use the name "Tools E", which ties the settings of the second run to
                // those the first run saved.
                for (int run = 0; run < 2; run++)
                {
                    using (var set = new PaletteSet("Tools E"))
                    {
                        // The width is captured per run: the first run saves 200 when its set is
                        // disposed, and the second saves 201.
                        int width = 200 + run;
                        // Load is subscribed before the set is first shown, because it is raised
                        // at that first show. ReadProperty returns an object and falls back to -1.
                        set.Load += (s, e) => loaded.Add(e.ConfigurationSection.ReadProperty("Width", -1));
                        set.Save += (s, e) => e.ConfigurationSection.WriteProperty("Width", width);
                        set.Add("Only", new Label());
                        set.Visible = true;
                    }
                }
            });
            Assert.Equal(2, loaded.Count);
            // Only the second run's load is checked: it must see the 200 written by the first
            // run's Save.
            Assert.Equal(200, Convert.ToInt32(loaded[1]));
        }

        [Fact]
        public void ResizingTheSetReportsPixelAndDeviceIndependentSizes()
        {
            HostSession.Current.Invoke(() =>
            {
                using (var set = new PaletteSet("Tools F"))
                {
                    set.Add("Only", new Label());
                    set.Visible = true;
                    // SizeChanged is subscribed after the set is shown, so only the explicit
                    // resize below is recorded. The last event is checked because one resize may
                    // raise several.
                    var sizes = new List<PaletteSetSizeEventArgs>();
                    set.SizeChanged += (s, e) => sizes.Add(e);
                    set.SetSize(new System.Drawing.Size(320, 240));
                    PaletteSetSizeEventArgs last = sizes.Last();
                    Assert.Equal(new System.Drawing.Size(320, 240), new System.Drawing.Size(last.Width, last.Height));
                    using (System.Drawing.Graphics g = Control.FromHandle(set.Handle).CreateGraphics())
                        Assert.Equal(320.0 * 96.0 / g.DpiX, last.DeviceIndependentWidth, 3);
                }
            });
        }
    }
}
