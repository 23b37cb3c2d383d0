using Teigha.DatabaseServices;

namespace Seltevel.EditorInput
{
    public sealed unsafe partial class PromptNestedEntityResult
    {
        /// <summary>
        /// The containers from the native list, innermost first; each buffer holds an entity name
        /// whose first word is the id. A null list gives no containers.
        /// </summary>
        private void InitContainers(resbuf* buf)
        {
            int count = 0;
            for (resbuf* rb = buf; rb != null; rb = rb->lnext)
                count++;
            m_cnts = new ObjectId[count];
            int i = 0;
            for (resbuf* rb = buf; rb != null; rb = rb->lnext)
                m_cnts[i++] = new ObjectId(new System.IntPtr(rb->rlname0));
        }
    }
}
