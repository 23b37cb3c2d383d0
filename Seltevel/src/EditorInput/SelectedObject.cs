/*
 * Holds what is known about one selected object: its ObjectId, how it was selected, a graphics
 * marker stored as an IntPtr, optional selection details and, for subentity picks, an array of
 * selected subentities. Each constructor fills a different subset of these fields, and ToString
 * prints all of them in one parenthesised, comma-separated line.
 */
using System;
using System.Text;

namespace Seltevel.EditorInput
{
    public class SelectedObject
    {
        private SelectionDetails m_det;

        /// <summary>
        /// Kept as an IntPtr so markers wider than 32 bits fit; the int constructor widens into it.
        /// </summary>
        private IntPtr m_markerIntPtr;

        private Teigha.DatabaseServices.ObjectId m_id;

        private SelectionMethod m_met;

        private SelectedSubObject[] m_subEnt;


        public SelectedObject(Teigha.DatabaseServices.ObjectId objId, SelectionMethod selMet, IntPtr marker)
        {
            m_id = objId;
            m_met = selMet;
            m_markerIntPtr = marker;
        }

        [Obsolete("Use IntPtr overload instead.")]
        public SelectedObject(Teigha.DatabaseServices.ObjectId objId, SelectionMethod selMet, int marker)
        {
            m_id = objId;
            m_met = selMet;
            m_markerIntPtr = new IntPtr(marker);
        }

        public SelectedObject(Teigha.DatabaseServices.ObjectId objId, SelectedSubObject[] subSel)
        {
            m_id = objId;
            // The subentity form sets SubEntity itself, leaving the marker at IntPtr.Zero and
            // details null.
            m_met = SelectionMethod.SubEntity;
            m_subEnt = subSel;
        }

        /// <summary>
        /// Leaves every field at its default: an empty ObjectId, the zero SelectionMethod, a zero
        /// marker and null arrays.
        /// </summary>
        public SelectedObject() : base()
        {
        }


        public SelectedSubObject[] GetSubentities()
        {

            // Returns the stored array itself, not a copy, and null unless the subentity
            // constructor was used.
            return m_subEnt;
        }

        public override string ToString()
        {
            // A null provider makes String.Format use the current culture.
            return ToString(null);
        }

        public string ToString(IFormatProvider fmPr)
        {
#pragma warning disable 0618 // disable obsolete warning
            object[] args = new object[] { m_id, m_met, m_markerIntPtr, m_det };
#pragma warning restore 0618
            StringBuilder b = new StringBuilder();
            // With two subentities the result is "( id,method,marker,details,sub1,sub2)"; null
            // details print as nothing.
            b.Append(String.Format(fmPr, "( {0},{1},{2},{3}", args));
            if (m_subEnt != null)
            {
                for (int x = 0; x < m_subEnt.Length; x++)
                {
                    b.Append(",");

                    SelectedSubObject subEnt = m_subEnt[x];

                    // A null entry still adds its comma, leaving an empty slot such as ",,".
                    if (subEnt != null)
                    {
                        b.Append(subEnt.ToString(fmPr));
                    }
                }
            }
            b.Append(")");
            return (b.ToString());
        }

        public IntPtr GraphicsSystemMarkerPtr
        {
            get { return m_markerIntPtr; }
        }

        public Teigha.DatabaseServices.ObjectId ObjectId
        {
            get { return m_id; }
        }

        public SelectionDetails OptionalDetails
        {
            get { return m_det; }
            set { m_det = value; }
        }

        public SelectionMethod SelectionMethod
        {
            get { return m_met; }
        }

        /// <summary>
        /// NOTE: SelectionMethods deprecated (must be zero or one)
        /// Use SelectionMethod propery instead.
        /// </summary>
        [Obsolete("Use SelectionMethod property instead.")]
        public SelectionMethod SelectionMethods
        {
            get { return this.SelectionMethod; }
        }

        /// <summary>
        /// NOTE: deprecated, used GraphicsSystemMarkerPtr
        /// </summary>
        [Obsolete("Use GraphicsSystemMarkerPtr.")]
        public Int32 GraphicsSystemMarker
        {
            // In a 64-bit process a marker outside the Int32 range makes this conversion throw
            // OverflowException.
            get { return (Int32)m_markerIntPtr; }
        }

    }

} // end namespace
