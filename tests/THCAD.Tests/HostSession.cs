using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Thcad;
using Xunit;

namespace THCAD.Tests
{
    /// <summary>
    /// One thcad.exe session inside the test process, started through the program's own start
    /// code on its STA UI thread; the tests of the "thcad" collection share it, one at a time.
    /// </summary>
    public sealed class HostSession
    {
        private static HostSession s_session;
        private readonly BlockingCollection<string> m_lines = new BlockingCollection<string>();

        public static HostSession Current
        {
            get
            {
                lock (typeof(HostSession))
                    return s_session ?? (s_session = new HostSession());
            }
        }

        private HostSession()
        {
            TestEnvironment.Prepare();
            var started = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                System.Windows.Forms.Application.Idle += (s, e) => started.Set();
                Host.Run(new string[0], m_lines);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!started.Wait(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("thcad did not start");
        }

        /// <summary>Types lines for the commands and prompts to take, as a user at the command line.</summary>
        public void Type(params string[] lines)
        {
            foreach (string line in lines)
                m_lines.Add(line);
        }

        /// <summary>Runs a call on the UI thread, as a plug-in's command runs, and returns its result.</summary>
        public T Invoke<T>(Func<T> call)
        {
            T result = default(T);
            Exception error = null;
            Host.MainWindow.Invoke((Action)(() =>
            {
                try { result = call(); }
                catch (Exception ex) { error = ex; }
            }));
            if (error != null)
                throw new AggregateException(error);
            return result;
        }

        public void Invoke(Action call) => Invoke<object>(() => { call(); return null; });

        /// <summary>
        /// Runs thcad.exe as its own process, as the launcher starts it, with the arguments and the
        /// typed lines; returns what it wrote once the input has ended and it has quit.
        /// </summary>
        public static string RunProgram(string arguments, params string[] lines)
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(Host).Assembly.Location), "thcad.exe");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = TestEnvironment.Root,
            };
            start.EnvironmentVariables["HOME"] = TestEnvironment.Root;
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(TestEnvironment.Root, "registry");
            using (Process process = Process.Start(start))
            {
                foreach (string line in lines)
                    process.StandardInput.WriteLine(line);
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(60000));
                return output;
            }
        }

        /// <summary>Writes a new, empty drawing file in the test folder and returns its path.</summary>
        public static string NewDrawing(string name)
        {
            string path = Path.Combine(TestEnvironment.Root, name);
            File.WriteAllText(path, "");
            return path;
        }

        /// <summary>Opens a new, empty drawing, which becomes the current one, and types the lines after it.</summary>
        public void OpenNewDrawing(string name, params string[] lines)
        {
            Type("OPEN " + NewDrawing(name));
            Type(lines);
            WaitIdle();
        }

        /// <summary>Waits until every typed line has been taken and carried out.</summary>
        public void WaitIdle()
        {
            for (int i = 0; i < 3000 && m_lines.Count > 0; i++)
                Thread.Sleep(10);
            Invoke(() => { });
        }
    }

    [CollectionDefinition("thcad")]
    public class ThcadCollection
    {
    }
}
