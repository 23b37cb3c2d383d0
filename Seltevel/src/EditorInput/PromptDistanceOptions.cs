/*
 * Configures a distance prompt on top of the shared numeric prompt options. Two switches, Only2d
 * and UseDashedLine, are single bits in the inherited m_getFlags word, and their setters respect
 * the read-only state. The base point and its use flag are kept in separate fields. The default
 * value is stored untyped by the base class and converted back to a double when read.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Seltevel.EditorInput
{
    public sealed partial class PromptDistanceOptions : PromptNumericalOptions
    {
        /// <summary>
        /// Kept apart from m_getFlags, and its setter has no read-only check.
        /// </summary>
        private bool m_useBasePnt = false;
        private Point3d m_basePnt;

        public PromptDistanceOptions(String promptAndKwords, String glKwords)
            : base(promptAndKwords, glKwords)
        {

        }

        public PromptDistanceOptions(String prompt)
            : base(prompt)
        {

        }

        public Point3d BasePoint
        {
            get
            {
                return m_basePnt;
            }
            set
            {
                throwIfReadOnly();
                m_basePnt = value;
            }
        }

        /// <summary>
        /// DefaultValWorker stores an object. The getter returns it only when its runtime type is
        /// exactly Double and otherwise returns 0. A default that was never set as a double
        /// therefore reads back as 0.
        /// </summary>
        public Double DefaultValue
        {
            get
            {
                object t = DefaultValWorker;
                if (t.GetType() == typeof(Double))
                    return (Double)t;
                return 0;
            }
            set
            {
                DefaultValWorker = value;
            }
        }

        public bool Only2d
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Bit 6 of m_getFlags. For example, flags 0x00 with Only2d set to true become
                // 0x40, and (0x40 >> 6) & 1 gives 1, so the getter returns true.
                return Convert.ToBoolean((m_getFlags >> 6) & 0x1);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (value)
                {
                    throwIfReadOnly();
                    m_getFlags |= (1 << 6);
                }
                else
                {
                    throwIfReadOnly();
                    // Clears only bit 6. The other bits in the shared word, such as bit 5 used by
                    // UseDashedLine, are left as they were.
                    m_getFlags &= (~(1 << 6));
                }
            }
        }

        public bool UseBasePoint
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Convert.ToBoolean(m_useBasePnt);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_useBasePnt = value;
            }
        }

        public bool UseDashedLine
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Bit 5 (0x20) of the same flag word. The pattern matches Only2d but uses a
                // different bit, so the two switches never overwrite each other.
                return Convert.ToBoolean((m_getFlags >> 5) & 0x1);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (value)
                {
                    throwIfReadOnly();
                    m_getFlags |= (1 << 5);
                }
                else
                {
                    throwIfReadOnly();
                    m_getFlags &= (~(1 << 5));
                }
            }
        }
    }
}
