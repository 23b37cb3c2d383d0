using System;
using System.IO;

namespace THCAD.Tests
{
    /// <summary>
    /// Keeps files and the machine's registry hive of the test run in a throwaway folder. Mono
    /// reads HOME (the user's hive) once at start, so the test command sets HOME itself.
    /// </summary>
    public static class TestEnvironment
    {
        private static string s_root;

        public static string Root
        {
            get { Prepare(); return s_root; }
        }

        public static void Prepare()
        {
            lock (typeof(TestEnvironment))
            {
                if (s_root != null)
                    return;
                s_root = Path.Combine(Path.GetTempPath(), "thcad-tests-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(s_root);
                if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH")))
                    Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(s_root, "registry"));
            }
        }
    }
}
