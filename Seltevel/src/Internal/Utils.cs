namespace Seltevel.Internal {
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Runtime.InteropServices;
  using Seltevel.EditorInput;
  using Teigha.DatabaseServices;
  using Teigha.Geometry;

  /// <summary>
  ///General utility functions.
  /// </summary>
  public sealed partial class Utils {
    /// <summary>
    ///Icon size requested in GetAcadResourceIcon().
    ///</summary>
    public enum ResIconSize {
      Default = -1,
      Small = 0,
      Large = 1,
      XLarge = 2,
    }

    /// <summary>
    ///Theme for icons requested in GetAcadResourceIcon().
    ///</summary>
    public enum ResIconTheme {
      Current = -1,
      Light = 0,
      Dark = 1,
    }

    /// <summary>
    /// Maps a name to a GCHandle so a delegate stays pinned for as long as native code may call it.
    /// </summary>
    private static Dictionary<string, GCHandle> m_commandCallbacks;

    /// <summary>
    ///Static constructor initializes GCHandles.
    ///</summary>
    static Utils() {
      // Created once per AppDomain, before any static member of Utils is used.
      m_commandCallbacks = new Dictionary<string, GCHandle>();
    }

    public static ObjectId EntNext(ObjectId entId) {
      // Passes false as the second argument of the two-argument overload.
      return EntNext(entId, false);
    }

    /// <summary>
    ///Load icon from main ressource library.
    ///</summary>
    /// <param name="sResId">
    ///ID 123 text is used to load BIGGER123 for example (verify number is 3 digits big only).
    ///</param>
    public static System.Drawing.Icon GetAcadResourceIcon(string sResId) {
      // Default size (-1) and the Current theme (-1) mean the overload picks size and theme
      // itself.
      return GetAcadResourceIcon(sResId, Utils.ResIconSize.Default, Utils.ResIconTheme.Current);
    }

    /// <summary>
    ///Gets textual representation of the 'LASTPROMPT' system variable.
    ///</summary>
    /// <returns>
    ///Returns textual representation of the 'LASTPROMPT' system variable.
    ///</returns>
    public static string GetCommandPromptString() {
      string varStr = null;
      try {
        // Any failure, such as a missing active document, is swallowed, so callers must be ready
        // for a null result.
        varStr = (string)Seltevel.ApplicationServices.Application.GetSystemVariable("LASTPROMPT");
      }
      catch {
      }
      return varStr;
    }

    /// <summary>
    ///Gets extent for supplied text, textStyle and height. 
    ///</summary>
    /// <param name="textStyle">
    ///Text style.
    ///</param>
    /// <param name="text">
    ///Text to be measured.
    ///</param>
    /// <param name="height">
    ///Height of the text.
    ///</param>
    /// <returns>
    ///Returns the extent of the text.
    ///</returns>
    public static Point2d GetTextExtents(ObjectId textStyle, string text, double height) {
      // The MText is never added to a database, and the using block disposes it after it has been
      // measured.
      using (MText mText = new MText())
      {
        // Defaults are set first; TextHeight and TextStyleId set afterwards replace the database
        // values.
        mText.SetDatabaseDefaults();
        mText.TextHeight = height;
        mText.TextStyleId = textStyle;
        mText.Contents = text;
        // X holds the width and Y the height, for example (12.5, 2.5) for one line of text 2.5
        // high.
        return new Point2d(new double[] { mText.ActualWidth, mText.ActualHeight });
      }
    }

    /// <summary>
    ///Posts the command prompt.
    ///</summary>
    public static void PostCommandPrompt() {
      Module1.acedPostCommandPrompt();
    }

    /// <summary>
    ///Selects entities by setting an implied selection set of specified object IDs.
    ///</summary>
    /// <param name="ids">
    ///An array of object IDs to select.
    ///</param>
    /// <returns>
    ///true if entities were selected, otherwise false.
    ///</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool SelectObjects(ObjectId[] ids) {
      // An empty array returns false without touching the editor; a null array throws here.
      if (ids.Length <= 0)
        return false;
      try {
        // Throws if there is no active document, which is reported as false.
        Seltevel.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.SetImpliedSelection(ids);
      }
      catch {
        return false;
      }
      return true;
    }

    /// <summary>
    ///Sets the focus to the main graphic window of the current MDI document and unlocks the document.
    ///</summary>
    public static unsafe void SetFocusToDwgView() {
      // The focus moves only when the text command line exists.
      if (Module1.acedGetAcadTextCmdLine() != null)
        Module1.CWnd_SetFocus(Module1.acedGetAcadDwgView());
    }

    /// <summary>
    ///Sets undo operation's marking.
    ///If multiple operations occur betwen two BeginUndoMark calls, they all are reseted together for next undo call.
    ///</summary>
    /// <returns>
    ///true if marking could be set, otherwise false.
    ///</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool SetUndoMark([MarshalAs(UnmanagedType.U1)] bool begin) {
      // Only eOk counts as success; every other status gives false.
      return Acad.ErrorStatus.eOk == Module1.acedSetUndoMark(begin);
    }

    /// <summary>
    ///Zooms main Object Real estate to Extents.
    ///</summary>
    /// <param name="use3d">
    ///Needs 3D compatible visual style if true.
    ///</param>
    public static void ZoomObjects([MarshalAs(UnmanagedType.U1)] bool use3d) {
      // use3d is not read here; every call does the same zoom to extents.
      Module1.acedZoomExtents();
    }
  }
}
