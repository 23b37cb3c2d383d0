/*
 * Holds three lists: managed wrappers, command classes and extension application instances. The
 * constructor creates them empty, and the internal properties hand out those same list objects, so
 * callers add to and read the shared state directly. Explicit disposal calls
 * termIExtensionApplication and then suppresses finalization.
 */
using Acad;
using Seltevel.ApplicationServices;
using System;
using System.Collections.Generic;
using Teigha.Runtime;
namespace Seltevel.ApplicationServices
{
    using Seltevel.Runtime;

		internal sealed partial class ExtensionApplications : IDisposable
    {
        List<ManagedWrapper> m_managedWrappers;

        List<ManagedCommandClass> m_commandClasses;

        List<IExtensionApplication> m_IEApps;

        /// <summary>
        /// Constructor.
        /// </summary>
        public
        ExtensionApplications()
        {
            m_managedWrappers = new List<ManagedWrapper>();
            m_commandClasses = new List<ManagedCommandClass>();
            m_IEApps = new List<IExtensionApplication>();
        }

        protected void
        Dispose(bool disposing)
        {
            // Only the explicit path, with disposing true, tears down the extension applications;
            // a false call does nothing at all.
            if (disposing)
            {
                dispose();
            }
        }

        /// <summary>
        /// Disposes the managed resources. This function is called in Dispose.
        /// </summary>
        private void
        dispose()
        {
            termIExtensionApplication();
        }

        internal List<ManagedWrapper> ManagedWrappers
        {
            get { return m_managedWrappers; }
        }

        internal List<ManagedCommandClass> CommandClasses
        {
            get { return m_commandClasses; }
        }

        internal List<IExtensionApplication> ExtensionApplicationsList
        {
            get { return m_IEApps; }
        }

        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run, so the garbage collector is told not to finalize this
            // object again.
            GC.SuppressFinalize(this);
        }
    }
}
