using System;

namespace Seltevel.ApplicationServices
{
    using Seltevel.Runtime;

    internal sealed partial class ExtensionApplications
    {
        /// <summary>
        /// Calls Terminate on each extension application, in the order they were loaded, and
        /// empties the list.
        /// </summary>
        private void termIExtensionApplication()
        {
            foreach (IExtensionApplication app in m_IEApps)
                app.Terminate();
            m_IEApps.Clear();
        }
    }
}
