using System;

namespace Seltevel.Runtime
{
    /// <summary>
    /// Implemented by the application class of a plug-in: the host calls Initialize when it loads
    /// the assembly and Terminate when it quits.
    /// </summary>
    public interface IExtensionApplication
    {
        void Initialize();

        void Terminate();
    }
}
