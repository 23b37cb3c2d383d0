// Stands in for the CAD program (thcad.exe), the host of the managed layer: it starts Seltevel the
// way the CAD does (Application.Initialize on the UI thread, the document manager, a document per
// drawing, the /p profile file's name as the current profile, Ctrl+C as the user break), loads
// plug-ins with NETLOAD, opens and closes drawings, switches layouts, runs LISP lines and quits with
// the managed events in the CAD's order.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Seltevel.ApplicationServices;
using Seltevel.Runtime;
using App = Seltevel.ApplicationServices.Application;

namespace Thcad
{
    public static partial class Host
    {
        /// <summary>The plug-ins' extension applications, terminated at quit.</summary>
        internal static ExtensionApplications Extensions { get; private set; }

        /// <summary>The per-document classes of the loaded plug-ins, disposed at quit.</summary>
        internal static List<PerDocumentClass> PerDocumentClasses { get; } = new List<PerDocumentClass>();

        private static readonly List<Assembly> s_loaded = new List<Assembly>();

        private static void StartManagedLayer()
        {
            NativeApplication.ReadLine = NextLine;
            NativeDocument.MainWindow = MainWindow;
            App.m_appIcon = MainWindow.Icon;
            App.Initialize();
            if (Profile != null)
                NativeApplication.SetSystemVariable("CPROFILE", Path.GetFileNameWithoutExtension(Profile));
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; NativeApplication.UserBreak = true; };
            DocumentCollection dm = App.DocumentManager;
            Extensions = new ExtensionApplications();
            foreach (string drawing in Drawings)
            {
                if (File.Exists(drawing))
                    NativeDocument.Open(drawing, false);
                else
                    Console.WriteLine("Cannot find \"" + drawing + "\".");
            }
            if (dm.Count == 0)
                NativeDocument.Open(null, false);
            System.Windows.Forms.Application.AddMessageFilter(new MessageFilter());
            MainWindow.MouseDoubleClick += (s, e) => App.OnBeginDoubleClick(new BeginDoubleClickEventArgs(new Teigha.Geometry.Point3d(e.X, MainWindow.ClientSize.Height - e.Y, 0)));

            Commands["NETLOAD"] = NetLoad;
            Commands["OPEN"] = Open;
            Commands["CLOSE"] = arg => Close();
            Commands["SETVAR"] = SetVar;
            Commands["LAYOUT"] = Layout;
            Commands["QUIT"] = arg => Quit();
        }

        /// <summary>Loads a plug-in assembly: each IExtensionApplication, then each per-document class.</summary>
        internal static void NetLoad(string path)
        {
            Assembly assembly = Assembly.LoadFrom(path.Trim('"'));
            if (s_loaded.Contains(assembly))
            {
                Console.WriteLine("Assembly \"" + path + "\" is already loaded.");
                return;
            }
            s_loaded.Add(assembly);
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types.Where(TypeLambda.IsNotNull).ToArray();
            }
            foreach (Type type in types)
            {
                if (!type.IsClass || type.IsAbstract || !typeof(IExtensionApplication).IsAssignableFrom(type))
                    continue;
                var app = (IExtensionApplication)Factory.Create(type);
                app.Initialize();
                Extensions.ExtensionApplicationsList.Add(app);
            }
            foreach (PerDocumentClassAttribute attribute in assembly.GetCustomAttributes(typeof(PerDocumentClassAttribute), false))
                PerDocumentClasses.Add(new PerDocumentClass(attribute.Type));
        }

        private static void Open(string path)
        {
            if (path.Length == 0)
                path = NextLine() ?? "";
            try
            {
                App.DocumentManager.Open(path.Trim('"'));
            }
            catch (Exception ex)
            {
                Console.WriteLine("Cannot open \"" + path + "\": " + ex.Message);
            }
        }

        /// <summary>Closes the active drawing; false when there is none or the close was vetoed.</summary>
        internal static bool Close()
        {
            IntPtr current = NativeDocument.Current;
            if (current == IntPtr.Zero)
            {
                Console.WriteLine("No drawing is open.");
                return false;
            }
            return NativeDocument.Close(current);
        }

        private static void SetVar(string argument)
        {
            string[] parts = argument.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            string name = parts.Length > 0 ? parts[0] : NextLine();
            string value = parts.Length > 1 ? parts[1] : NextLine();
            if (name != null && value != null)
                NativeApplication.SetSystemVariable(name, value);
        }

        /// <summary>Switches the active drawing to the named layout.</summary>
        private static void Layout(string name)
        {
            if (name.Length == 0)
                name = NextLine() ?? "";
            if (name.Length > 0 && NativeDocument.Current != IntPtr.Zero)
                NativeDocument.SwitchLayout(NativeDocument.Current, name);
        }

        /// <summary>
        /// Quits as the CAD does: BeginQuit, QuitWillStart, every drawing closed (a veto raises
        /// QuitAborted and the program goes on), the extension applications terminated, the
        /// per-document classes disposed, CleanUp, and the main window closed.
        /// </summary>
        internal static void Quit()
        {
            App.OnBeginQuitEvent(EventArgs.Empty);
            App.OnQuitWillStartEvent(EventArgs.Empty);
            while (NativeDocument.Current != IntPtr.Zero)
            {
                if (!Close())
                {
                    App.OnQuitAbortedEvent(EventArgs.Empty);
                    return;
                }
            }
            Extensions.Dispose();
            foreach (PerDocumentClass perDocument in PerDocumentClasses)
                perDocument.Dispose();
            PerDocumentClasses.Clear();
            App.CleanUp();
            MainWindow.Close();
        }

        private static void OnIdle()
        {
            App.OnIdleCallback();
        }

        private static void OnCommand(string name, ref Action run)
        {
            Action command = run;
            run = () =>
            {
                Document d = App.DocumentManager.MdiActiveDocument;
                if (d == null)
                {
                    try
                    {
                        command();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                    return;
                }
                var e = new CommandEventArgs(name);
                d.OnCommandWillStartEvent(e);
                MgdAcEditorReactorDispatcher.RaiseQuiescentState(false);
                EditorInputHost.Cancelled = false;
                Action<CommandEventArgs> ended = d.OnCommandEndedEvent;
                try
                {
                    command();
                    if (EditorInputHost.Cancelled)
                        ended = d.OnCommandCancelledEvent;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    ended = d.OnCommandFailedEvent;
                }
                if (App.DocumentMap.ContainsValue(d))
                    ended(e);
                MgdAcEditorReactorDispatcher.RaiseQuiescentState(true);
            };
        }

        private static void OnLisp(string line)
        {
            if (NativeDocument.Current != IntPtr.Zero)
                NativeDocument.EvaluateLisp(NativeDocument.Current, line);
        }

        private static void OnUnknownCommand(string name)
        {
            App.DocumentManager.MdiActiveDocument?.OnUnknownCommandEvent(new UnknownCommandEventArgs(name));
        }

        /// <summary>
        /// Raises PreTranslateMessage for each message; a handler that sets Handled keeps it from being
        /// dispatched. A handler's exception is reported and the message goes on, as in the CAD.
        /// </summary>
        private sealed class MessageFilter : IMessageFilter
        {
            /// <summary>The failure last reported: a handler failing on every message is reported once.</summary>
            private string m_lastError;

            public bool PreFilterMessage(ref Message m)
            {
                var e = new PreTranslateMessageEventArgs(null);
                try
                {
                    App.raise_PreTranslateMessage(null, e);
                    m_lastError = null;
                }
                catch (Exception ex)
                {
                    string error = "PreTranslateMessage: " + ex.GetType().Name + ": " + ex.Message;
                    if (error != m_lastError)
                        Console.WriteLine(m_lastError = error);
                }
                return e.Handled;
            }
        }
    }
}
