using System;
using Teigha.Runtime;

namespace Seltevel.Windows
{
    /// <summary>
    /// Represents a tab of the ribbon holding panels.
    /// </summary>
    public class RibbonTab : DisposableWrapper
    {
        string m_id;

        private protected RibbonTab(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// A new wrapper over the native tab; null for a null pointer.
        /// </summary>
        internal static RibbonTab FromUnmanaged(IntPtr unmanagedPointer, bool autoDelete)
        {
            return (RibbonTab)DisposableWrapper.Create(typeof(RibbonTab), unmanagedPointer, autoDelete);
        }

        protected override void DeleteUnmanagedObject()
        {
            // Handled by the ribbon itself
        }

        public string Id
        {
            get { return m_id; }
            set { m_id = value; }
        }
    }
}
