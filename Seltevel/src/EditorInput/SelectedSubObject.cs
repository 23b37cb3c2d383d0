/*
 * Holds one selected sub-entity as a fixed triple of path, selection method and graphics system
 * marker, set in the constructor and exposed through read-only properties and a text form.
 */
using System;
using Teigha.DatabaseServices;

namespace Seltevel.EditorInput
{
    /// <summary>
    /// A sub-entity (face, edge, vertex) of a selected object, with the method that selected it.
    /// </summary>
    public class SelectedSubObject
    {
        private FullSubentityPath m_path;
        private SelectionMethod m_met;
        private IntPtr m_marker;

        public SelectedSubObject(FullSubentityPath path, SelectionMethod method, IntPtr gsMarker)
        {
            m_path = path;
            m_met = method;
            m_marker = gsMarker;
        }

        /// <summary>
        /// The int overload widens the marker to an IntPtr and passes everything to the main
        /// constructor.
        /// </summary>
        [Obsolete("Use IntPtr overload instead.")]
        public SelectedSubObject(FullSubentityPath path, SelectionMethod method, int gsMarker)
            : this(path, method, new IntPtr(gsMarker))
        {
        }

        public FullSubentityPath FullSubentityPath
        {
            get { return m_path; }
        }

        public SelectionMethod SelectionMethod
        {
            get { return m_met; }
        }

        public IntPtr GraphicsSystemMarkerPtr
        {
            get { return m_marker; }
        }

        public string ToString(IFormatProvider provider)
        {
            // Joins the three values in parentheses with commas; a null provider, as ToString()
            // passes, uses the current culture.
            return string.Format(provider, "({0},{1},{2})", m_path, m_met, m_marker);
        }

        public override string ToString()
        {
            return ToString(null);
        }
    }
}
