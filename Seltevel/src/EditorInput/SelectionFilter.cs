/*
 * Wraps an array of typed values used as a selection filter.
 */
using System.Runtime.CompilerServices;
using Teigha.DatabaseServices;

namespace Seltevel.EditorInput
{
    public sealed class SelectionFilter
    {
        #region Private Variables
        private TypedValue[] m_typedVals;
        #endregion //Private Variables

        #region Constructors and Initialization
        public SelectionFilter(TypedValue[] typedVals)
        {
            // Stores the caller's array by reference without copying it. Later changes to that
            // array, whether made before or after GetFilter is called, appear in the filter.
            m_typedVals = typedVals;
        }
        #endregion //Constructors and Initialization

        #region Public Methods
        /// <summary>
        /// Returns the filter
        /// </summary>
        /// <returns>The referenced TypedValue array</returns>
        public TypedValue[] GetFilter()
        {
            return m_typedVals;
        }
        #endregion //Public Methods
    }
}
