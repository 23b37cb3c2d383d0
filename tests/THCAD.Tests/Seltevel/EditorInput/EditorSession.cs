using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Seltevel.EditorInput;
using Xunit;
using App = Seltevel.ApplicationServices.Application;

namespace THCAD.Tests.Seltevel.EditorInput
{
    /// <summary>
    /// Runs editor calls in the thcad session as a plug-in command does, on the UI thread, and
    /// types the replies while the call waits at its prompts.
    /// </summary>
    internal static class EditorSession
    {
        public static Editor Editor
        {
            get { return App.DocumentManager.MdiActiveDocument.Editor; }
        }

        /// <summary>
        /// Starts the call on the UI thread and then types the lines; the UI thread is busy with
        /// the call, so each line goes to a prompt of the call and none to the command loop.
        /// </summary>
        public static T Ask<T>(Func<Editor, T> call, params string[] lines)
        {
            HostSession host = HostSession.Current;
            var started = new ManualResetEventSlim();
            Task<T> task = Task.Run(() => host.Invoke(() =>
            {
                Editor ed = Editor;
                started.Set();
                return call(ed);
            }));
            Assert.True(started.Wait(TimeSpan.FromSeconds(30)), "the call did not start");
            host.Type(lines);
            Assert.True(task.Wait(TimeSpan.FromSeconds(30)), "the call did not end");
            return task.Result;
        }

        /// <summary>The prompts and messages written since the given count.</summary>
        public static string[] TranscriptSince(int count)
        {
            lock (EditorInputHost.Transcript)
                return EditorInputHost.Transcript.Skip(count).ToArray();
        }

        public static int TranscriptCount
        {
            get { lock (EditorInputHost.Transcript) return EditorInputHost.Transcript.Count; }
        }
    }
}
