using System;
using Seltevel.ApplicationServices;
using Seltevel.Runtime;

[assembly: PerDocumentClass(typeof(THCAD.Tests.Seltevel.PerDrawing))]

namespace THCAD.Tests.Seltevel
{
    /// <summary>
    /// A small plug-in, loaded into thcad.exe with NETLOAD of the test assembly: it writes what the
    /// host does to it on the program's standard output.
    /// </summary>
    public class TestPlugin : IExtensionApplication
    {
        public void Initialize()
        {
            Console.WriteLine("plug-in: Initialize, " + Application.DocumentManager.Count + " drawing(s)");
        }

        public void Terminate()
        {
            Console.WriteLine("plug-in: Terminate");
        }
    }

    /// <summary>The plug-in's per-document class: one instance per open drawing.</summary>
    public class PerDrawing : IDisposable
    {
        private readonly string m_name;

        public PerDrawing(Document document)
        {
            m_name = System.IO.Path.GetFileName(document.Name);
            Console.WriteLine("plug-in: created for " + m_name);
        }

        public void Dispose()
        {
            Console.WriteLine("plug-in: disposed for " + m_name);
        }
    }
}
