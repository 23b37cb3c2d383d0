/*
 * Walks the palettes of a PaletteSet by index. Each read of Current builds a new Palette wrapper
 * for the current position.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Seltevel.Windows {
    internal class PaletteEnumerator : IEnumerator {
        #region Construction
        public PaletteEnumerator(PaletteSet hPalSet) {
            this.m_hPalSet = hPalSet;
            this.m_idx = -1;
        }
        #endregion

        #region Accessors
        /// <summary>
        /// Current throws before the first MoveNext (index -1) and after MoveNext has gone past the
        /// end; e.g. with Count 2 only indexes 0 and 1 return a Palette.
        /// </summary>
        public virtual object Current { get {
            if (this.m_idx >= 0) {
                if (m_idx < m_hPalSet.Count)
                    return new Palette(m_hPalSet, m_idx);
            }
            throw new InvalidOperationException();
        } }
        #endregion

        #region Methods
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool MoveNext() { m_idx++; return (m_idx < m_hPalSet.Count); }
        public virtual void Reset() { m_idx = -1; }
        private int m_idx;
        PaletteSet m_hPalSet;
        #endregion
    }
}
