/*
 * Checks the Window wrapper against the real Windows Forms objects thcad shows under it. Each body
 * runs through HostSession.Current.Invoke on thcad's UI thread. It reads the form or strip back
 * with Control.FromHandle on the wrapper's handle, so each assertion compares the wrapper's view
 * with the control's own. The ribbon test works differently: it subscribes inside Invoke, then
 * types RIBBON commands outside it and waits for idle, so thcad's command loop delivers the events
 * before the list is checked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Seltevel.Windows;
using Thcad;
using Xunit;
using App = Seltevel.ApplicationServices.Application;

namespace THCAD.Tests.Seltevel.Windows
{
    /// <summary>Window over thcad's own windows: a palette set's form and the status bar; and the ribbon.</summary>
    [Collection("thcad")]
    public class HostWindowTests
    {
        [Fact]
        public void WindowMovesSizesShowsAndMinimizesTheHostWindow()
        {
            HostSession.Current.Invoke(() =>
            {
                // The set is disposed when the block ends. Tests in the "thcad" collection run one
                // after another in xunit against the same host.
                using (var set = new PaletteSet("Window A"))
                {
                    set.Add("Only", new Label());
                    set.Visible = true;
                    // The set is taken as a Window, so the calls below go through Window's members
                    // rather than PaletteSet's.
                    Window window = set;
                    // Control.FromHandle returns null for a handle owned by no Windows Forms
                    // control. The cast therefore expects the shown set's handle to be its Form.
                    var form = (Form)Control.FromHandle(window.Handle);

                    window.SetLocation(new Point(40, 50));
                    window.SetSize(new Size(330, 250));
                    Assert.Equal(new Point(40, 50), window.GetLocation());
                    Assert.Equal(new Size(330, 250), window.GetSize());
                    // The location (40, 50) and the size (330, 250) combine into the form's outer
                    // Bounds, so both setters act on the whole form.
                    Assert.Equal(new Rectangle(40, 50, 330, 250), form.Bounds);

                    // Each state change is read back from the form itself, not from the wrapper.
                    window.WindowState = FormWindowState.Minimized;
                    Assert.Equal(FormWindowState.Minimized, form.WindowState);
                    window.WindowState = FormWindowState.Normal;
                    Assert.Equal(FormWindowState.Normal, form.WindowState);

                    using (Graphics g = form.CreateGraphics())
                    {
                        // The scale is a System.Windows.Vector (WindowsBase, which this project does
                        // not reference), so its parts are read by name.
                        object scale = typeof(Window).GetMethod("GetDeviceIndependentScale").Invoke(null, new object[] { window.Handle });
                        // The method is static, since it is invoked with a null target. Each axis
                        // must equal the device DPI over 96 to three decimal places: 120 DPI gives
                        // 1.25, 96 DPI gives 1.0.
                        Assert.Equal(g.DpiX / 96.0, (double)scale.GetType().GetProperty("X").GetValue(scale), 3);
                        Assert.Equal(g.DpiY / 96.0, (double)scale.GetType().GetProperty("Y").GetValue(scale), 3);
                    }
                }
            });
        }

        [Fact]
        public void TheStatusBarWindowIsTheStripAtTheBottomOfTheMainWindow()
        {
            HostSession.Current.Invoke(() =>
            {
                Window window = App.StatusBar.Window;
                Control strip = Control.FromHandle(window.Handle);
                Assert.IsType<StatusStrip>(strip);
                // The strip is a child of the host's main window, not a form of its own.
                Assert.Same(Host.MainWindow, strip.Parent);
                Assert.True(window.Visible);
                // The wrapper reports the strip's own size.
                Assert.Equal(strip.Size, window.GetSize());
            });
        }

        [Fact]
        public void TheRibbonsWrapperHearsItLoadOnceAndEachChangeOfItsVisibility()
        {
            HostSession host = HostSession.Current;
            var events = new List<string>();
            // The handlers are attached on the UI thread, where the typed commands later raise the
            // events. The list is read only after WaitIdle.
            host.Invoke(() =>
            {
                RibbonControl ribbon = ComponentManager.Ribbon;
                ribbon.Loaded += (s, e) => events.Add("loaded");
                ribbon.IsVisibleChanged += (s, e) => events.Add(e.OldValue + ">" + e.NewValue);
            });
            host.Type("RIBBON show", "RIBBON show", "RIBBON hide", "RIBBON show");
            host.WaitIdle();

            // The first "show" makes the ribbon visible and then loads it. The repeated "show"
            // changes nothing and adds no event. Loaded is not raised again on the later "show".
            Assert.Equal(new[] { "False>True", "loaded", "True>False", "False>True" }, events);
        }
    }
}
