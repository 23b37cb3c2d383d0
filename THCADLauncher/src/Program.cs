/*
 * Launches a CAD program that sits in the same folder as this launcher, opens drawing files in it
 * through COM automation, and registers the launcher as an opener for .dwg, .dwt and .dxf files.
 * Main checks for the executable, waits for earlier copies of itself, then passes each
 * command-line argument to StartTHCADInner. That method either writes registry entries, or gets
 * the running CAD application object from GetTHCADComObject. GetTHCADComObject looks up a ProgId
 * whose registered server matches the executable path, and starts the program if no instance
 * answers. A drawing that is already open is activated rather than opened again.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace THCADLauncher
{
    static class Program
    {

        /// <summary>
        /// Used only to restore or maximize the CAD main window from the handle that the COM object
        /// reports; the constants below are the show commands passed to it.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindow(IntPtr hwnd, uint nCmdShow);
        //最大化       
        private const uint SW_SHOWMAXIMIZED = 3;
        //恢复默认大小       
        private const uint SW_RESTORE = 9;


        /// <summary>
        /// Full path of the CAD executable beside this launcher. It is checked in Main, compared
        /// against registry server paths when a ProgId is chosen, and used as the file to start.
        /// </summary>
        private static string THCADFilePath = Path.Combine(Application.StartupPath, "thcad.exe");
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Without the executable next to it, the launcher can neither start the program nor
            // match a ProgId, so it stops before doing anything else, including registration.
            if (!File.Exists(THCADFilePath))
            {
                MessageBox.Show("应用程序需要复制到天河THCAD的安装目录。", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The process name and id are read once for the wait below; the name is the launcher's
            // own file name without its extension.
            string procName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            int curProcId = Process.GetCurrentProcess().Id;
            // Waits until every earlier instance of this launcher from the same path has exited,
            // so that several files opened at once are handed to the CAD program one at a time. A
            // lower process id is taken to mean an earlier start; one that exits while it is read
            // is no longer waited for.
            while (Process.GetProcessesByName(procName).Where(x => { try { return x.MainModule.FileName.Equals(Application.ExecutablePath) && x.Id < curProcId; } catch (Exception) { return false; } }).Count() > 0)
            {
                Thread.Sleep(1000);
            }
            try
            {
                // With no arguments a single empty argument is used, which StartTHCADInner treats
                // as register and start.
                if (args.Length == 0)
                {
                    args = new string[] { "" };
                }
                // Arguments are handled in order; the first one that throws ends the loop, so
                // later files are not opened and only that error is shown.
                foreach (string arg in args)
                {
                    StartTHCADInner(arg);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 启动THCAD。
        /// </summary>
        private static void StartTHCADInner(string arg)
        {
            // For an empty argument, registration runs first and then the program is started or
            // brought forward; the returned object is not used.
            if (string.IsNullOrEmpty(arg))
            {
                RegTHCADFile();
                GetTHCADComObject();
                return;
            }
            // /reg in any letter case only writes registry entries and never starts the program.
            if (arg.Equals("/reg", StringComparison.OrdinalIgnoreCase))
            {
                RegTHCADFile();
                return;
            }
            // Any other argument that is not an existing file is ignored without a message.
            if (File.Exists(arg))
            {
                dynamic acadApp = GetTHCADComObject();
                // 如果已经存在该图纸，则激活该图纸。
                foreach (dynamic doc in acadApp.Documents)
                {
                    // Matching is by case-insensitive text equality of full paths, so the same
                    // file given in another path form is not recognized as already open.
                    if (arg.Equals(doc.FullName, StringComparison.OrdinalIgnoreCase))
                    {
                        acadApp.ActiveDocument = doc;
                        return;
                    }
                }
                // 如果不存在图纸，打开图纸。
                acadApp.Documents.Open(arg);
            }
        }
        /// <summary>
        /// 获取THCAD的COM对象。
        /// </summary>
        /// <returns></returns>
        private static dynamic GetTHCADComObject()
        {
            // flag starts as restore and becomes maximize only when the object is reached after
            // this launcher started the program itself.
            string progId = GetTHCADProgId();
            dynamic acadObj = null;
            uint flag = SW_RESTORE;
            try
            {
                // Passing no path asks for a running instance of the ProgId's class; an exception
                // here means none is reachable, which leads to starting the program.
                acadObj = Microsoft.VisualBasic.Interaction.GetObject(null, progId);
            }
            catch
            {
                StartTHCADProcess();
                // Counting down from 9 gives ten attempts one second apart, after the five-second
                // wait inside StartTHCADProcess, so about fifteen seconds pass before giving up.
                for (int i = 9; i >= 0; --i)
                {
                    try
                    {
                        acadObj = Microsoft.VisualBasic.Interaction.GetObject(null, progId);
                        flag = SW_SHOWMAXIMIZED;
                        break;
                    }
                    catch
                    {
                        Thread.Sleep(1000);
                        // On the last failed attempt it tries CreateObject with the ProgId once; if
                        // that throws too, acadObj stays null and the exception below is raised.
                        if (i == 0)
                        {
                            try
                            {
                                acadObj = Microsoft.VisualBasic.Interaction.CreateObject(progId);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
            if (acadObj == null)
            {
                throw new Exception("无法启动天河THCAD应用程序。");
            }
            // The properties are read from the COM object at run time. A hidden instance is made
            // visible, while a visible one whose WindowState is 2 has its window shown with flag.
            if ((bool)acadObj.Visible)
            {
                // 如果该THCAD应用程序最小化，则恢复窗口。
                if (acadObj.WindowState == 2)
                {
                    // When the instance was already running this restores the window; after a
                    // fresh start by this launcher it maximizes it.
                    ShowWindow(new IntPtr((long)acadObj.HWND), flag);
                }
            }
            else
            {
                // 显示THCAD。
                acadObj.Visible = true;
            }
            // 强制激活THCAD。
            Microsoft.VisualBasic.Interaction.AppActivate((string)acadObj.Caption);
            // The object is returned only after activation, so callers open or activate documents
            // in a window that is already in front.
            return acadObj;
        }
        /// <summary>
        /// 读取注册表，得到THCAD的COM ProgId。
        /// 
        /// 我们无法控制THCAD版本号，不能轻易获得THCAD的ProgId，只能做如下操作：
        /// 1. 遍历可能的THCAD Com ProgId，如SeltevelApp.AcadApplication.21.0；
        /// 2. 读取该ProgId的CLSID列表值（不为空，说明该ProgId可能是合法的）；
        /// 3. 读取CLSID的LocalServer32列表值（不为空，说明该ProgId是合法的，保存此ProgId后退出循环）；
        /// 4. 注意机器上可能会有多个THCAD应用程序，需要校验未登录COM时的THCAD应用程序是否THCADFilePath，是继续使用此Id，否，放弃LocalServer32继续校验；
        /// 因此注意：
        /// 1. 如果THCAD应用程序有24个，则首先保证最后24个THCAD应用程序被找到，其次校验找到的THCAD程序是否THCADFilePath，如不是，则继续循环；
        /// 2. 如果THCAD应用程序中没有我们支持的版本，仍然没有找到，则可能返回默认的SeltevelApp.AcadApplication，此版本一定存在应用程序。
        /// </summary>
        /// <returns></returns>
        private static string GetTHCADProgId()
        {
            // 我们认为免费的版本小于等于21，其余的大于等于24，免费版无法兼容商业版。Seltevel提供的是免费版21，天河提供为商业版24、25、26、27。
            string[] versions = { ".21.0", ".22.0", ".23.0", ".24.0", ".25.0", ".26.0", ".27.0", ".28.0", ".29.0" };
            // Versions are tried from lowest to highest, and the first ProgId whose server path
            // equals the executable wins, so if two versions point at the same file the lower one
            // is used.
            foreach (string postfix in versions)
            {
                string acProgId = "SeltevelApp.AcadApplication" + postfix;
                // GetValue yields null when the key is missing and the supplied empty default when
                // the default value is absent; both of these, and non-string values, count as no
                // CLSID.
                string strCLSID = Registry.GetValue(@"HKEY_CLASSES_ROOT\" + acProgId + @"\CLSID", "", "") as string;
                if (!string.IsNullOrEmpty(strCLSID))
                {
                    string fullPath = Registry.GetValue(@"HKEY_CLASSES_ROOT\CLSID\" + strCLSID + @"\LocalServer32", "", "") as string;
                    if (!string.IsNullOrEmpty(fullPath))
                    {
                        // Normalizes the LocalServer32 command line, e.g. "C:\App\thcad.exe"
                        // /Automation becomes C:\App\thcad.exe after the quotes and the
                        // 12-character suffix are removed.
                        fullPath = fullPath.Trim();
                        fullPath = fullPath.Replace("\"", "");
                        if (fullPath.EndsWith(" /Automation", StringComparison.OrdinalIgnoreCase))
                        {
                            fullPath = fullPath.Substring(0, fullPath.Length - 12);
                            fullPath = fullPath.Trim();
                        }
                        // A server registered without the extension, e.g. C:\App\thcad, is
                        // compared as C:\App\thcad.exe.
                        if (!fullPath.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
                        {
                            fullPath = fullPath + ".exe";
                        }
                        // Only an exact case-insensitive text match counts; a server path written
                        // in another form for the same file is skipped.
                        if (fullPath.Equals(THCADFilePath,StringComparison.OrdinalIgnoreCase))
                        {
                            return acProgId;
                        }
                    }
                }
            }
            // This is the fallback when no versioned ProgId points at this executable; GetObject
            // and CreateObject then use the unversioned name.
            return "SeltevelApp.AcadApplication";
        }
        private static void StartTHCADProcess()
        {
            // Picks a profile argument file, trying the Mechanical 2D folder first, then Platform,
            // and otherwise using the startup folder with no profile.
            string workDir = Path.Combine(Application.StartupPath, "Mechanical 2D");
            string argFile = Path.Combine(workDir, "Mechanical 2D.arg");
            if (!File.Exists(argFile))
            {
                workDir = Path.Combine(Application.StartupPath, "Platform");
                argFile = Path.Combine(workDir, "Platform.arg");
                if (!File.Exists(argFile))
                {
                    workDir = Application.StartupPath;
                    argFile = "";
                }
            }
            // E.g. with only the Platform file present, the arguments are /nologo /p
            // "<startup>\Platform\Platform.arg"; without either file they are just /nologo.
            string argument = "/nologo" + (string.IsNullOrEmpty(argFile) ? "" : " /p \"" + argFile + "\"");
            var pro = new ProcessStartInfo(THCADFilePath, argument);
            pro.WorkingDirectory = workDir;
            // Disposing the Process object releases only this launcher's handle; the started
            // program keeps running.
            using (var thcadPro = Process.Start(pro))
            {
                Thread.Sleep(5000); // 给天河THCAD启动时间。
            }
        }

        /// <summary>
        /// 注册THCAD。
        /// https://docs.microsoft.com/en-us/windows/desktop/shell/fa-file-types
        /// https://docs.microsoft.com/en-us/windows/desktop/shell/fa-file-associations
        /// https://docs.microsoft.com/en-us/windows/desktop/shell/fa-connecting-to-file-types
        /// https://docs.microsoft.com/en-us/previous-versions/windows/desktop/defender-control-applications/file-type-associations
        /// 注册程序：
        /// Computer\HKEY_LOCAL_MACHINE\SOFTWARE\RegisteredApplications
        /// Computer\HKEY_LOCAL_MACHINE\SOFTWARE\SysaLix\THCADLauncher\Capabilities
        /// Computer\HKEY_LOCAL_MACHINE\SOFTWARE\SysaLix\THCADLauncher\Capabilities\FileAssociations
        /// Computer\HKEY_LOCAL_MACHINE\SOFTWARE\SysaLix\THCADLauncher
        /// Computer\HKEY_LOCAL_MACHINE\SOFTWARE\SysaLix\THCADLauncher\DefaultIcon
        /// Computer\HKEY_LOCAL_MACHINE\SOFTWARE\SysaLix\THCADLauncher\shell\open
        /// Computer\HKEY_LOCAL_MACHINE\SOFTWARE\SysaLix\THCADLauncher\shell\open\command
        /// 
        /// 注册文件类型或协议前缀：
        /// Computer\HKEY_LOCAL_MACHINE\SOFTWARE\Classes\THCAD.load.dwg\DefaultIcon
        /// Computer\HKEY_LOCAL_MACHINE\SOFTWARE\Classes\THCAD.load.dwg\shell\open\command
        /// 
        /// 注册文件打开类型：
        /// Computer\HKEY_LOCAL_MACHINE\SOFTWARE\Classes\THCADLauncher.dwg
        /// Computer\HKEY_LOCAL_MACHINE\SOFTWARE\Classes\THCADLauncher.dwg\DefaultIcon
        /// Computer\HKEY_LOCAL_MACHINE\SOFTWARE\Classes\THCADLauncher.dwg\shell\open
        /// Computer\HKEY_LOCAL_MACHINE\SOFTWARE\Classes\THCADLauncher.dwg\shell\open\command
        /// Computer\HKEY_LOCAL_MACHINE\SOFTWARE\Classes\.dwg
        /// </summary>
        private static void RegTHCADFile()
        {
            try
            {
                // All three steps share one try, so a failure in any step skips the steps after it
                // and no error is reported; the caller goes on to start or open the program
                // regardless.
                RegTHCADApplication();
                RegTHCADFileInner(false); // 当前用户。
                RegTHCADFileInner(true); // 计算机。
            }
            catch (Exception)
            {
            }
        }
        private static void RegTHCADApplication()
        {
            string icon = Application.ExecutablePath;
            // The shell replaces %1 with the chosen file's path, which then arrives as a
            // command-line argument handled by StartTHCADInner.
            string open = "\"" + Application.ExecutablePath + "\" \"%1\"";
            // Machine-wide keys are tried first. The break after a full write means the per-user
            // keys are written only when some machine-wide write throws, and that can leave the
            // earlier machine-wide values in place.
            var regLocations = new string[] { @"HKEY_LOCAL_MACHINE", @"HKEY_CURRENT_USER" };
            foreach (var reg in regLocations)
            {
                try
                {
                    Registry.SetValue(reg + @"\SOFTWARE\RegisteredApplications", "THCADLauncher", @"SOFTWARE\SysaLix\THCADLauncher\Capabilities");

                    Registry.SetValue(reg + @"\SOFTWARE\SysaLix\THCADLauncher", "", @"THCADLauncher");
                    Registry.SetValue(reg + @"\SOFTWARE\SysaLix\THCADLauncher\Capabilities", "ApplicationDescription", @"THCAD文件启动器");
                    Registry.SetValue(reg + @"\SOFTWARE\SysaLix\THCADLauncher\Capabilities", "ApplicationIcon", icon);
                    Registry.SetValue(reg + @"\SOFTWARE\SysaLix\THCADLauncher\Capabilities", "ApplicationName", @"THCADLauncher");

                    // Maps each extension to the per-extension class name that RegTHCADFileInner
                    // writes under Classes.
                    string[] exts = new string[] { ".dwg", ".dwt", ".dxf" };
                    foreach (var ext in exts)
                    {
                        string extName = "THCADLauncher" + ext;
                        Registry.SetValue(reg + @"\SOFTWARE\SysaLix\THCADLauncher\Capabilities\FileAssociations", ext, extName);
                    }

                    Registry.SetValue(reg + @"\SOFTWARE\SysaLix\THCADLauncher\DefaultIcon", "", icon);
                    Registry.SetValue(reg + @"\SOFTWARE\SysaLix\THCADLauncher\shell\open", "icon", icon);
                    Registry.SetValue(reg + @"\SOFTWARE\SysaLix\THCADLauncher\shell\open\command", "", open);
                }
                catch
                {
                    continue;
                }
                break;
            }
        }
        private static void RegTHCADFileInner(bool machine = true)
        {
            string icon = Application.ExecutablePath;
            string open = "\"" + Application.ExecutablePath + "\" \"%1\"";

            // 文件类型和文件扩张的注册支持从下往上继承，如果存在THCAD.load.dwg，则弹出框无法显示此程序；如果存在THCADLauncher.dwg，则弹出框可以显示此程序。
            string key = machine ? @"HKEY_LOCAL_MACHINE" : @"HKEY_CURRENT_USER";
            // iExt gives icon indexes 1, 2 and 3 for .dwg, .dwt and .dxf, written as the
            // executable path followed by a comma and the index.
            int iExt = 0;
            string[] exts = new string[] { ".dwg", ".dwt", ".dxf" };
            foreach (var ext in exts)
            {
                ++iExt;
                string extName = "THCADLauncher" + ext;
                string extIcon = Application.ExecutablePath + $",{iExt}";

                // The display name uses the upper-cased extension, e.g. .dwg appears as .DWG in
                // the text.
                Registry.SetValue(key + @"\SOFTWARE\Classes\" + extName, "", "THCAD" + ext.ToUpper() + "文件");
                Registry.SetValue(key + @"\SOFTWARE\Classes\" + extName + @"\DefaultIcon", "", extIcon);
                Registry.SetValue(key + @"\SOFTWARE\Classes\" + extName + @"\shell\open", "icon", icon); // 支持打开命令的图片。
                Registry.SetValue(key + @"\SOFTWARE\Classes\" + extName + @"\shell\open\command", "", open);
                // Sets the extension's default class to this launcher's class under this root,
                // replacing any existing default for that extension there.
                Registry.SetValue(key + @"\SOFTWARE\Classes\" + ext, "", extName); // 支持文件打开方式中的程序菜单项。
                // The load classes get the same per-extension icon and the same open command as
                // the launcher's own class.
                Registry.SetValue(key + @"\SOFTWARE\Classes\THCAD.load" + ext + @"\DefaultIcon", "", extIcon);
                Registry.SetValue(key + @"\SOFTWARE\Classes\THCAD.load" + ext + @"\shell\open\command", "", open); // 支持弹出框打开命令。
            }
        }
    }
}
