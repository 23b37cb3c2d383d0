using System;
using System.Windows.Forms;
using Teigha.Colors;
using Teigha.DatabaseServices;
using Xunit;
using static THCAD.Tests.Seltevel.Windows.WindowsSession;

namespace THCAD.Tests.Seltevel.Windows
{
    /// <summary>The host's dialogs, answered by a typed line (an empty line cancels).</summary>
    [Collection("thcad")]
    public class DialogTests
    {
        [Fact]
        public void FileDialogsFillTheirNamesFromTheAnswer()
        {
            var open = new global::Seltevel.Windows.OpenFileDialog("Open drawing", "", "dwg", "test", global::Seltevel.Windows.OpenFileDialog.OpenFileDialogFlags.AllowMultiple);
            Assert.Equal(DialogResult.OK, Answer(() => open.ShowDialog(), "a.dwg; b"));
            Assert.Equal(new[] { "a.dwg", "b.dwg" }, open.GetFilenames());
            Assert.Equal("a.dwg", open.Filename);

            var save = new global::Seltevel.Windows.SaveFileDialog("Save drawing", "c", "dxf", "test", global::Seltevel.Windows.SaveFileDialog.SaveFileDialogFlags.AllowAnyExtension);
            Assert.Equal(DialogResult.OK, Answer(() => save.ShowDialog(), "c.txt"));
            Assert.Equal("c.txt", save.Filename);
        }

        [Fact]
        public void ColorAndLinetypeDialogsFillTheirChoice()
        {
            var colors = new global::Seltevel.Windows.ColorDialog();
            Assert.Equal(DialogResult.OK, Answer(() => colors.ShowDialog(), "10,20,30"));
            Assert.Equal(new byte[] { 10, 20, 30 }, new[] { colors.Color.Red, colors.Color.Green, colors.Color.Blue });

            var linetypes = new global::Seltevel.Windows.LinetypeDialog { IncludeByBlockByLayer = false };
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
            Assert.Equal(expected, Answer(() => dialog.ShowDialog(), answer));
            Assert.Equal(lineWeight, dialog.LineWeight);
        }
    }
}
