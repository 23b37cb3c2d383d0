// Stands in for the native CAD host: Teigha.IntPtrs.Module1, the native functions that Seltevel calls
// on document and window pointers. Other areas may add their own partial half.
using System;
using System.Collections.Generic;

namespace Teigha.IntPtrs
{
    internal static unsafe partial class Module1
    {
        private static readonly Dictionary<KeyValuePair<IntPtr, int>, int> s_windowLongs = new Dictionary<KeyValuePair<IntPtr, int>, int>();

        internal static Acad.ErrorStatus DowngradeDocOpen(AcApDocument* doc, bool promptForSave)
        {
            NativeDocument d = NativeDocument.Get(doc);
            if (d == null)
                return Acad.ErrorStatus.eNoDocument;
            d.ReadOnly = true;
            return Acad.ErrorStatus.eOk;
        }

        internal static Acad.ErrorStatus UpgradeDocOpen(AcApDocument* doc)
        {
            NativeDocument d = NativeDocument.Get(doc);
            if (d == null)
                return Acad.ErrorStatus.eNoDocument;
            d.ReadOnly = false;
            return Acad.ErrorStatus.eOk;
        }

        internal static bool IsNamedDrawing(AcApDocument* doc)
        {
            NativeDocument d = NativeDocument.Get(doc);
            return d != null && d.SavedPath != null;
        }

        /// <summary>The owner for a dialog: the given window, or the main window when none is given.</summary>
        internal static IntPtr GetDialogBoxOwner(IntPtr owner)
        {
            if (owner != IntPtr.Zero)
                return owner;
            System.Windows.Forms.Form main = NativeDocument.MainWindow;
            return main != null && main.IsHandleCreated ? main.Handle : IntPtr.Zero;
        }

        internal static int GetWindowLongW(HWND hWnd, int index)
        {
            lock (s_windowLongs)
                return s_windowLongs.TryGetValue(new KeyValuePair<IntPtr, int>(hWnd.Handle, index), out int value) ? value : 0;
        }

        internal static int SetWindowLongW(HWND hWnd, int index, int value)
        {
            int old = GetWindowLongW(hWnd, index);
            lock (s_windowLongs)
                s_windowLongs[new KeyValuePair<IntPtr, int>(hWnd.Handle, index)] = value;
            return old;
        }

        internal static AcApStatusBar* acedGetApplicationStatusBar()
        {
            return (AcApStatusBar*)NativeApplication.Window(ref NativeApplication.StatusBar, "status bar");
        }

        /// <summary>COM does not exist here: there is no automation object.</summary>
        internal static long acedGetIDispatch(int addRef)
        {
            return 0;
        }

        internal static int acedTextScr()
        {
            return global::Module1.acedTextScr();
        }

        internal static int acedGraphScr()
        {
            return global::Module1.acedGraphScr();
        }

        /// <summary>thcad's windows repaint themselves.</summary>
        internal static void acedUpdateDisplay()
        {
        }
    }
}
