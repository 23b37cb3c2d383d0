using System;

namespace Seltevel.GraphicsSystem
{
    /// <summary>
    /// The graphics system manager of a document.
    /// </summary>
    public sealed class Manager
    {
        private unsafe AcApDocument* m_pDocument;

        internal unsafe Manager(AcApDocument* doc)
        {
            m_pDocument = doc;
        }
    }
}
