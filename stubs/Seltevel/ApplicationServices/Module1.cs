// Stands in for the native CAD host: Seltevel.ApplicationServices.Module1, the native functions that
// the application services call by their native names. Other areas may add their own partial half.
using System;

namespace Seltevel.ApplicationServices
{
    internal static unsafe partial class Module1
    {
        internal static char* acadErrorStatusText(Acad.ErrorStatus status)
        {
            return NativeMethods.acadErrorStatusText(status);
        }

        /// <summary>A new, zeroed result buffer of the given type code, its link empty.</summary>
        internal static resbuf* acutNewRb(int type)
        {
            resbuf* rb = (resbuf*)NativeObjects.New(type, sizeof(resbuf));
            rb->restype = (short)type;
            return rb;
        }

        /// <summary>Frees a chain of result buffers, following the links; null does nothing.</summary>
        internal static int acutRelRb(resbuf* rb)
        {
            while (rb != null)
            {
                resbuf* next = rb->lnext;
                NativeObjects.Free(rb);
                rb = next;
            }
            return 5100;
        }

        /// <summary>Frees a native block (operator delete with its size).</summary>
        internal static void delete(void* p, ulong size)
        {
            NativeObjects.Free(p);
        }

        // The in-place text editor settings: a native struct {height, simple, tab, type, flags}.
        /// <summary>The destructor: the struct holds nothing to release; delete frees its block.</summary>
        internal static void rtq(AcEdInplaceTextEditorSettings* p)
        {
        }

        internal static double rtp(AcEdInplaceTextEditorSettings* p) { return Settings(p).Height; }
        internal static void rto(AcEdInplaceTextEditorSettings* p, double value) { Settings(p).Height = value; }
        internal static bool rtn(AcEdInplaceTextEditorSettings* p) { return Settings(p).Simple; }
        internal static void rtm(AcEdInplaceTextEditorSettings* p, bool value) { Settings(p).Simple = value; }
        internal static bool rtl(AcEdInplaceTextEditorSettings* p) { return Settings(p).Tab; }
        internal static void rtk(AcEdInplaceTextEditorSettings* p, bool value) { Settings(p).Tab = value; }
        internal static AcEdInplaceTextEditorSettings.EntityType rtj(AcEdInplaceTextEditorSettings* p) { return Settings(p).Type; }
        internal static void rti(AcEdInplaceTextEditorSettings* p, AcEdInplaceTextEditorSettings.EntityType value) { Settings(p).Type = value; }
        internal static int rth(AcEdInplaceTextEditorSettings* p) { return Settings(p).Flags; }
        internal static void rtg(AcEdInplaceTextEditorSettings* p, int value) { Settings(p).Flags = value; }

        private static InplaceTextEditorState Settings(AcEdInplaceTextEditorSettings* p)
        {
            return NativeObjects.Get<InplaceTextEditorState>(p);
        }
    }

    internal sealed class InplaceTextEditorState
    {
        public double Height;
        public bool Simple, Tab;
        public AcEdInplaceTextEditorSettings.EntityType Type;
        public int Flags;
    }
}
