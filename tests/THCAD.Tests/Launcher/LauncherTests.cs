/*
 * Runs the launcher under mono with /reg and then reads back the registry keys it wrote. The
 * application key, its capabilities and the RegisteredApplications entry are checked in the
 * local-machine hive only, and the user's hive is checked to have no such key. The ProgID, icon
 * and open command of each drawing extension are checked in both hives.
 */
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace THCAD.Tests.Launcher
{
    public class LauncherTests
    {
        /// <summary>
        /// The launcher is looked for in the same folder as the host assembly.
        /// </summary>
        private static readonly string BinFolder = Path.GetDirectoryName(typeof(Thcad.Host).Assembly.Location);

        [Fact]
        public void RegRegistersTheApplicationAndTheDrawingTypesInBothHives()
        {
            TestEnvironment.Prepare();
            string launcher = Path.Combine(BinFolder, "THCADLauncher.exe");
            var start = new ProcessStartInfo("mono", "\"" + launcher + "\" /reg") { UseShellExecute = false, RedirectStandardError = true };
            using (Process process = Process.Start(start))
            {
                // Standard error is read to the end before WaitForExit, so a full pipe cannot
                // block the child, and the text becomes the failure message of the exit-code
                // check.
                string errors = process.StandardError.ReadToEnd();
                Assert.True(process.WaitForExit(60000));
                Assert.True(process.ExitCode == 0, errors);
            }

            // Every open command, application or per-type, is the quoted launcher path followed by
            // the quoted file argument.
            string open = "\"" + launcher + "\" \"%1\"";
            using (RegistryKey app = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\SysaLix\THCADLauncher"))
            {
                Assert.Equal("THCADLauncher", app.GetValue(""));
                using (RegistryKey caps = app.OpenSubKey("Capabilities"))
                {
                    Assert.Equal("THCADLauncher", caps.GetValue("ApplicationName"));
                    Assert.Equal(launcher, caps.GetValue("ApplicationIcon"));
                    Assert.Equal("THCADLauncher.dxf", caps.OpenSubKey("FileAssociations").GetValue(".dxf"));
                }
                Assert.Equal(open, app.OpenSubKey(@"shell\open\command").GetValue(""));
            }
            Assert.Equal(@"SOFTWARE\SysaLix\THCADLauncher\Capabilities",
                Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RegisteredApplications").GetValue("THCADLauncher"));
            // The application goes to the first hive that takes it, so the user's hive has none.
            Assert.Null(Registry.CurrentUser.OpenSubKey(@"SOFTWARE\SysaLix\THCADLauncher"));

            foreach (RegistryKey classes in new[] { Registry.CurrentUser, Registry.LocalMachine })
            {
                string[] exts = { ".dwg", ".dwt", ".dxf" };
                for (int i = 0; i < exts.Length; i++)
                {
                    string progId = "THCADLauncher" + exts[i];
                    Assert.Equal(progId, classes.OpenSubKey(@"SOFTWARE\Classes\" + exts[i]).GetValue(""));
                    // The description is THCAD, the upper-cased extension and a fixed suffix, for
                    // example THCAD.DWG followed by it.
                    Assert.Equal("THCAD" + exts[i].ToUpper() + "文件", classes.OpenSubKey(@"SOFTWARE\Classes\" + progId).GetValue(""));
                    // The icon index follows the order of exts: .dwg 1, .dwt 2, .dxf 3.
                    Assert.Equal(launcher + "," + (i + 1), classes.OpenSubKey(@"SOFTWARE\Classes\" + progId + @"\DefaultIcon").GetValue(""));
                    Assert.Equal(open, classes.OpenSubKey(@"SOFTWARE\Classes\" + progId + @"\shell\open\command").GetValue(""));
                    Assert.Equal(open, classes.OpenSubKey(@"SOFTWARE\Classes\THCAD.load" + exts[i] + @"\shell\open\command").GetValue(""));
                }
            }
        }
    }
}
