namespace Seltevel.Internal {
  using System;
  using System.Runtime.InteropServices;
  using Teigha.DatabaseServices;

  public sealed partial class Utils {
    /// <summary>
    ///Gets the entity that follows the given one in the current database; ObjectId.Null gives the first one.
    ///</summary>
    /// <param name="skipSubEnt">
    ///When true, attributes and vertices are skipped.
    ///</param>
    public static ObjectId EntNext(ObjectId entId, [MarshalAs(UnmanagedType.U1)] bool skipSubEnt) {
      return Module1.acdbEntNext(entId, skipSubEnt);
    }

    /// <summary>
    ///Load icon from main ressource library, in the given size and theme; null when there is none.
    ///</summary>
    public static System.Drawing.Icon GetAcadResourceIcon(string sResId, ResIconSize size, ResIconTheme theme) {
      IntPtr hIcon = Module1.acedGetResourceIcon(sResId, (int)size, (int)theme);
      return hIcon == IntPtr.Zero ? null : System.Drawing.Icon.FromHandle(hIcon);
    }
  }
}
