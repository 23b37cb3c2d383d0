/*
 * Drives the application's status bar through its Seltevel wrapper on thcad's UI thread. The first
 * test works in three steps. It adds a pane and a tray item and subscribes inside one Invoke. It
 * then types STATUSCLICK commands outside it and waits for idle so thcad delivers the clicks.
 * Finally it removes both items in a second Invoke and checks the recorded events. The second test
 * checks the handle reported after disposing the bar's Window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Seltevel.Windows;
using StatusBar = Seltevel.Windows.StatusBar;
using Xunit;
using App = Seltevel.ApplicationServices.Application;

namespace THCAD.Tests.Seltevel.Windows
{
    /// <summary>The application's status bar: panes and tray items, clicked in thcad.</summary>
    [Collection("thcad")]
    public class StatusBarTests
    {
        [Fact]
        public void PanesAndTrayItemsAreAddedEnumeratedClickedAndRemoved()
        {
            HostSession host = HostSession.Current;
            var events = new List<string>();
            Pane pane = null;
            StatusBarItem tray = null;
            // The bar may already hold items, so counts are recorded first and later checks are
            // relative to them.
            int panes = 0, trays = 0;
            host.Invoke(() =>
            {
                StatusBar bar = App.StatusBar;
                panes = bar.Panes.Count;
                trays = bar.TrayItems.Count;
                pane = bar.Panes.Add("Coords");
                tray = bar.TrayItems.Add("Sync");
                pane.MouseDown += (s, e) => events.Add("pane " + e.Button + (e.DoubleClick ? " double" : ""));
                tray.MouseDown += (s, e) => events.Add("tray " + e.Button);
                pane.Deleted += (s, e) => events.Add("pane deleted");

                Assert.Equal(panes + 1, bar.Panes.Count);
                Assert.Equal(trays + 1, bar.TrayItems.Count);
                Assert.Same(pane, bar.Panes.Cast<Pane>().Last());
                Assert.Equal("Sync", bar.TrayItems.Cast<StatusBarItem>().Last().Name);
            });

            // The second line names the tray item in lower case and gives no button. The expected
            // "tray Left" shows it still reaches "Sync" with the left button.
            host.Type("STATUSCLICK Coords right double", "STATUSCLICK sync");
            host.WaitIdle();

            host.Invoke(() =>
            {
                StatusBar bar = App.StatusBar;
                // Removing the pane raises Deleted, which becomes the third recorded event.
                bar.Panes.Remove(pane);
                bar.TrayItems.Remove(tray);
                Assert.Equal(panes, bar.Panes.Count);
                Assert.Equal(trays, bar.TrayItems.Count);
                // A pane that has already been removed cannot be removed again, and the call fails
                // with a Teigha exception.
                Assert.Throws<global::Teigha.Runtime.Exception>(() => bar.Panes.Remove(pane));
            });
            Assert.Equal(new[] { "pane Right double", "tray Left", "pane deleted" }, events);
        }

        [Fact]
        public void DisposingTheStatusBarWindowLeavesTheHostsWindowOpen()
        {
            HostSession.Current.Invoke(() =>
            {
                StatusBar bar = App.StatusBar;
                IntPtr handle = bar.Window.Handle;
                bar.Window.Dispose();
                Assert.NotEqual(IntPtr.Zero, handle);
                // After Dispose the wrapper still reports the same non-zero handle.
                Assert.Equal(handle, bar.Window.Handle);
            });
        }
    }
}
