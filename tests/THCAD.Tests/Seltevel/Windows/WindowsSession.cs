using System;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace THCAD.Tests.Seltevel.Windows
{
    /// <summary>
    /// Runs a plug-in's call on thcad's UI thread and types the user's answers while it waits at
    /// the host's dialogs, so that each line goes to the dialog and none to the command loop.
    /// </summary>
    internal static class WindowsSession
    {
        public static T Answer<T>(Func<T> call, params string[] lines)
        {
            HostSession host = HostSession.Current;
            var started = new ManualResetEventSlim();
            Task<T> task = Task.Run(() => host.Invoke(() =>
            {
                started.Set();
                return call();
            }));
            Assert.True(started.Wait(TimeSpan.FromSeconds(30)), "the call did not start");
            host.Type(lines);
            Assert.True(task.Wait(TimeSpan.FromSeconds(30)), "the call did not end");
            return task.Result;
        }
    }
}
