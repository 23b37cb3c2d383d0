/*
 * Wraps a native AcEdInplaceTextEditorSettings object through the unmanaged pointer held by the
 * DisposableWrapper base. Each property reads or writes one native value by passing the typed
 * pointer from GetImpObj to a Module1 function, and converts enum and flag values to and from
 * their native types by number. GC.KeepAlive(this) follows every native call so the wrapper, and
 * with it the native object, cannot be finalized while that call is still running.
 */
using System;

using Seltevel.Runtime;


namespace Seltevel.ApplicationServices
{
    /// <summary>
    /// Represents AcEdInplaceTextEditorSettings
    /// </summary>
    [Teigha.Runtime.Wrapper("AcEdInplaceTextEditorSettings")]
    public class InplaceTextEditorSettings : Teigha.Runtime.DisposableWrapper
    {
        /// <summary>
        /// Internal, so only code in this assembly wraps an existing native pointer; both arguments
        /// go unchanged to the base constructor.
        /// </summary>
        internal InplaceTextEditorSettings(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// wrapped unmanaged class
        internal unsafe AcEdInplaceTextEditorSettings* GetImpObj()
        {
            // Reinterprets the stored IntPtr as a typed pointer with no check, so a zero pointer
            // comes back as null.
            return (AcEdInplaceTextEditorSettings*)UnmanagedObject.ToPointer();
        }

        protected unsafe override void DeleteUnmanagedObject()
        {
            AcEdInplaceTextEditorSettings* settings = GetImpObj();
            // A zero pointer skips both native calls, so deleting an empty wrapper does nothing
            // native.
            if (settings != null)
            {
                Seltevel.ApplicationServices.Module1.rtq(settings);
                Seltevel.ApplicationServices.Module1.delete(settings, 8);
            }
            // Keeps this wrapper reachable until the native calls above have returned.
            GC.KeepAlive(this);
        }


        public unsafe double DefinedHeight
        {
            get
            {
                // The value is read into a local before KeepAlive so the native call finishes
                // while the wrapper is still reachable.
                double ret = Seltevel.ApplicationServices.Module1.rtp(GetImpObj());
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                Seltevel.ApplicationServices.Module1.rto(GetImpObj(), value);
                GC.KeepAlive(this);
            }
        }




        public unsafe bool SimpleMText
        {
            get
            {
                bool ret = Seltevel.ApplicationServices.Module1.rtn(GetImpObj());
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                Seltevel.ApplicationServices.Module1.rtm(GetImpObj(), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool TabSupported
        {
            get
            {
                bool ret = Seltevel.ApplicationServices.Module1.rtl(GetImpObj());
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                Seltevel.ApplicationServices.Module1.rtk(GetImpObj(), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe EntityType Type
        {
            get
            {
                // The native enum is cast by number, so Default 0, TableCell 1 and MultiAttribute
                // 2 must match the native numbering.
                AcEdInplaceTextEditorSettings.EntityType ret = Seltevel.ApplicationServices.Module1.rtj(GetImpObj());
                GC.KeepAlive(this);
                return (EntityType)ret;
            }
            set
            {
                // Any integer cast to EntityType, including undefined ones, is passed to native
                // code unchanged.
                Seltevel.ApplicationServices.Module1.rti(GetImpObj(), (AcEdInplaceTextEditorSettings.EntityType)value);
                GC.KeepAlive(this);
            }
        }


        public unsafe EditFlags Flags
        {
            get
            {
                // Flags travel as a plain Int32, so combined bits survive: SelectAll plus
                // CursorAtEnd reads back as 0x6, and bits outside the three defined values are
                // kept.
                Int32 ret = Seltevel.ApplicationServices.Module1.rth(GetImpObj());
                GC.KeepAlive(this);
                return (EditFlags)ret;
            }
            set
            {
                Seltevel.ApplicationServices.Module1.rtg(GetImpObj(), (Int32)value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Edit flags
        /// </summary>
        [Flags]
        public enum EditFlags
        {
            /// <summary>
            /// ForceOpaqueBackground
            /// </summary>
            ForceOpaqueBackground = 0x0001,
            /// <summary>
            /// SelectAll
            /// </summary>
            SelectAll = 0x0002,
            /// <summary>
            /// CursorAtEnd
            /// </summary>
            CursorAtEnd = 0x0004
        }

        /// <summary>
        /// Entity Type
        /// </summary>
        public enum EntityType
        {
            /// <summary>
            /// Default
            /// </summary>
            Default = 0,
            /// <summary>
            /// TableCell
            /// </summary>
            TableCell = 1,
            /// <summary>
            /// MultiAttribute
            /// </summary>
            MultiAttribute = 2
        }
    }


}
