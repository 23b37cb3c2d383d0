/*
 * Answers the host's file, color, linetype and lineweight dialogs with a typed line through
 * WindowsSession.Answer, then checks the DialogResult and the values each dialog fills in. The
 * last test shows BoundsDialog forms through the Application on the UI thread. It records where
 * each appeared, to check that a form of the same class reopens at the bounds saved when the
 * previous one closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Teigha.Colors;
using Teigha.DatabaseServices;
using Xunit;
using static THCAD.Tests.Seltevel.Windows.WindowsSession;
using App = Seltevel.ApplicationServices.Application;

namespace THCAD.Tests.Seltevel.Windows
{
    /// <summary>
    /// The host's dialogs, answered by a typed line (an empty line cancels), and a plug-in's own
    /// forms shown through the application.
    /// </summary>
    [Collection("thcad")]
    public class DialogTests
    {
        [Fact]
        public void FileDialogsFillTheirNamesFromTheAnswer()
        {
            // With AllowMultiple, "a.dwg; b" splits at the semicolon, and "b" gains the default
            // "dwg" extension. Filename is the first of the names.
            var open = new global::Seltevel.Windows.OpenFileDialog("Open drawing", "", "dwg", "test", global::Seltevel.Windows.OpenFileDialog.OpenFileDialogFlags.AllowMultiple);
            Assert.Equal(DialogResult.OK, Answer(() => open.ShowDialog(), "a.dwg; b"));
            Assert.Equal(new[] { "a.dwg", "b.dwg" }, open.GetFilenames());
            Assert.Equal("a.dwg", open.Filename);

            // AllowAnyExtension lets "c.txt" keep its own extension instead of the default "dxf".
            var save = new global::Seltevel.Windows.SaveFileDialog("Save drawing", "c", "dxf", "test", global::Seltevel.Windows.SaveFileDialog.SaveFileDialogFlags.AllowAnyExtension);
            Assert.Equal(DialogResult.OK, Answer(() => save.ShowDialog(), "c.txt"));
            Assert.Equal("c.txt", save.Filename);
        }

        [Fact]
        public void ColorAndLinetypeDialogsFillTheirChoice()
        {
            var colors = new global::Seltevel.Windows.ColorDialog();
            // The answer is read as red, green and blue components: 10, 20 and 30.
            Assert.Equal(DialogResult.OK, Answer(() => colors.ShowDialog(), "10,20,30"));
            Assert.Equal(new byte[] { 10, 20, 30 }, new[] { colors.Color.Red, colors.Color.Green, colors.Color.Blue });

            var linetypes = new global::Seltevel.Windows.LinetypeDialog { IncludeByBlockByLayer = false };
            // With IncludeByBlockByLayer false, "ByLayer" is not offered, so the dialog cancels
            // and Linetype stays null.
            Assert.Equal(DialogResult.Cancel, Answer(() => linetypes.ShowDialog(), "ByLayer"));
            Assert.True(linetypes.Linetype.IsNull);
            Assert.Equal(DialogResult.OK, Answer(() => linetypes.ShowDialog(), "Continuous"));
            Assert.False(linetypes.Linetype.IsNull);
        }

        [Theory]
        [InlineData("0.25", DialogResult.OK, LineWeight.LineWeight025)]
        [InlineData("", DialogResult.Cancel, LineWeight.ByLineWeightDefault)]
        public void LineWeightDialogKeepsItsValueUnlessTheAnswerIsOk(string answer, DialogResult expected, LineWeight lineWeight)
        {
            var dialog = new global::Seltevel.Windows.LineWeightDialog();
            // "0.25" gives OK and LineWeight025. An empty answer cancels and leaves the starting
            // value, ByLineWeightDefault.
            Assert.Equal(expected, Answer(() => dialog.ShowDialog(), answer));
            Assert.Equal(lineWeight, dialog.LineWeight);
        }

        [Fact]
        public void DialogsLeftOpenWhileMessagesFlowComeBackAtTheirSavedBounds()
        {
            HostSession host = HostSession.Current;
            Rectangle first = new Rectangle(40, 50, 320, 240), second = new Rectangle(60, 70, 330, 250);
            var closed = new System.Threading.ManualResetEventSlim();
            // The modeless dialog closes itself by its timer, and the test waits on FormClosed
            // before showing the modal ones.
            host.Invoke(() =>
            {
                var modeless = new BoundsDialog(first);
                modeless.FormClosed += (s, e) => closed.Set();
                App.ShowModelessDialog(null, modeless, true);
            });
            Assert.True(closed.Wait(TimeSpan.FromSeconds(30)), "the modeless dialog did not close");
            Rectangle[] shown = host.Invoke(() =>
            {
                // Each dialog is moved once shown and saves its moved bounds on close. So modal
                // first appears at first, saved by the modeless dialog, and again appears at
                // second, saved by modal.
                BoundsDialog modal = new BoundsDialog(second), again = new BoundsDialog(first);
                App.ShowModalDialog(modal);
                App.ShowModalDialog(again);
                return new[] { modal.ShownAt, again.ShownAt };
            });
            Assert.Equal(new[] { first, second }, shown);
        }

        /// <summary>
        /// A sizable dialog at the default location, so its bounds are kept; once shown it notes
        /// where, moves to the given bounds and a timer closes it a moment later.
        /// </summary>
        private sealed class BoundsDialog : Form
        {
            /// <summary>
            /// Holds the bounds the form had when first shown, before it moves itself.
            /// </summary>
            public Rectangle ShownAt;

            public BoundsDialog(Rectangle moveTo)
            {
                // The default location and a sizable border are what let the host keep and restore
                // this form's bounds.
                StartPosition = FormStartPosition.WindowsDefaultLocation;
                FormBorderStyle = FormBorderStyle.Sizable;
                ShowInTaskbar = false;
                var timer = new Timer { Interval = 200 };
                // Disposing the timer on its first tick means Close is called only once.
                timer.Tick += (s, e) => { timer.Dispose(); Close(); };
                // ShownAt is read before Bounds changes, so it records where the host placed the
                // form, while the moved bounds are what the form closes with.
                Shown += (s, e) => { ShownAt = Bounds; Bounds = moveTo; timer.Start(); };
            }
        }
    }
}
