// Stands in for the CAD program (thcad.exe), the host of the managed layer: it takes the
// launcher's arguments, shows its main window and reads typed lines. It is not the CAD itself.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Thcad
{
    public static partial class Host
    {
        /// <summary>The profile file given with /p, or null.</summary>
        public static string Profile { get; private set; }

        /// <summary>True when /nologo was given: no start banner.</summary>
        public static bool NoLogo { get; private set; }

        /// <summary>The drawing paths given on the command line.</summary>
        public static List<string> Drawings { get; } = new List<string>();

        public static Form MainWindow { get; private set; }

        /// <summary>Typed lines not yet taken by a command or a prompt.</summary>
        private static BlockingCollection<string> s_lines;

        /// <summary>The commands that typed lines start, by their upper-case name.</summary>
        public static Dictionary<string, Action<string>> Commands { get; } = new Dictionary<string, Action<string>>();

        private static bool s_executing;

        [STAThread]
        public static int Main(string[] args)
        {
            Run(args, Console.In);
            return 0;
        }

        /// <summary>
        /// Starts the program on the calling (STA) thread and returns once the main window has
        /// closed, after QUIT or at the end of the input.
        /// </summary>
        public static void Run(string[] args, TextReader input)
        {
            Run(args, new BlockingCollection<string>(), input);
        }

        /// <summary>Starts the program with lines that the caller adds to the queue itself.</summary>
        public static void Run(string[] args, BlockingCollection<string> lines, TextReader input = null)
        {
            ParseArguments(args);
            if (!NoLogo)
                Console.WriteLine("THCAD");
            s_lines = lines;
            MainWindow = new Form { Text = "THCAD", Width = 800, Height = 600 };
            var timer = new System.Windows.Forms.Timer { Interval = 10 };
            timer.Tick += (s, e) => { ExecutePending(); OnIdle(); };
            MainWindow.Load += (s, e) =>
            {
                Commands["QUIT"] = arg => MainWindow.Close();
                StartManagedLayer();
                RegisterCommands();
                timer.Start();
                if (input != null)
                    new Thread(() => ReadLines(input)) { IsBackground = true }.Start();
            };
            MainWindow.FormClosed += (s, e) => timer.Stop();
            Application.Run(MainWindow);
        }

        /// <summary>Each area of the stand-in adds its commands here, one call a line.</summary>
        private static void RegisterCommands()
        {
            RegisterEditorInput();
            RegisterCivil();
            RegisterIfc();
            RegisterPlotting();
            RegisterWindows();
            RegisterMisc();
        }

        internal static void ParseArguments(string[] args)
        {
            Profile = null;
            NoLogo = false;
            Drawings.Clear();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i].Equals("/nologo", StringComparison.OrdinalIgnoreCase))
                    NoLogo = true;
                else if (args[i].Equals("/p", StringComparison.OrdinalIgnoreCase) && i + 1 < args.Length)
                    Profile = args[++i].Trim('"');
                else if (args[i].Length > 0)
                    Drawings.Add(args[i]);
            }
        }

        private static void ReadLines(TextReader input)
        {
            string line;
            while ((line = input.ReadLine()) != null)
                s_lines.Add(line);
            s_lines.CompleteAdding();
        }

        /// <summary>Runs the typed lines waiting in the queue, one command at a time.</summary>
        private static void ExecutePending()
        {
            if (s_executing)
                return;
            s_executing = true;
            try
            {
                while (!MainWindow.IsDisposed && s_lines.TryTake(out string line))
                    Execute(line);
                if (s_lines.IsCompleted && !MainWindow.IsDisposed)
                    Execute("QUIT");
            }
            finally
            {
                s_executing = false;
            }
        }

        /// <summary>
        /// The next typed line, for a prompt that waits on the UI thread; null once the input
        /// has ended.
        /// </summary>
        public static string NextLine()
        {
            try
            {
                string line = s_lines.Take();
                Console.WriteLine(line);
                return line;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        /// <summary>Carries out one typed line on the UI thread.</summary>
        public static void Execute(string line)
        {
            Console.WriteLine("Command: " + line);
            string trimmed = line.Trim();
            if (trimmed.StartsWith("("))
            {
                OnLisp(trimmed);
                return;
            }
            int space = trimmed.IndexOf(' ');
            string name = (space < 0 ? trimmed : trimmed.Substring(0, space)).ToUpperInvariant();
            string argument = space < 0 ? "" : trimmed.Substring(space + 1).Trim();
            if (Commands.TryGetValue(name, out Action<string> command))
            {
                Action run = () => command(argument);
                OnCommand(name, ref run);
                run();
            }
            else if (name.Length > 0)
            {
                OnUnknownCommand(name);
                Console.WriteLine("Unknown command \"" + name + "\".");
            }
        }
    }
}
