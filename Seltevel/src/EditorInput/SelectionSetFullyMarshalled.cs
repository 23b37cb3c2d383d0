/*
 * A selection set kept as a managed list of SelectedObject; each member calls CommonConstruct
 * first, so a set built from bare ids gets its list before use.
 */
using System;
using System.Collections;

namespace Seltevel.EditorInput
{
    internal sealed partial class SelectionSetFullyMarshalled : SelectionSet
    {

        private ArrayList m_imp;

        internal SelectionSetFullyMarshalled(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        public override sealed IEnumerator GetEnumerator()
        {
            CommonConstruct();
            return m_imp.GetEnumerator();
        }

        public override sealed int Count
        {
            get
            {
                CommonConstruct();
                return m_imp.Count;
            }
        }

        public override sealed SelectedObject this[int idx]
        {
            get
            {
                CommonConstruct();
                // An index out of range throws from ArrayList as ArgumentOutOfRangeException.
                return (SelectedObject)m_imp[idx];
            }
        }
    }
}
