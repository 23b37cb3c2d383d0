namespace Seltevel.Internal {
  /// <summary>
  ///Core Utility functions.
  ///</summary>
  public sealed class CoreUtils {
    /// <summary>
    ///Control the visibility of the Graphics Screen. 
    ///</summary>
    public static void GraphScr() {
      // Forwards straight to the native call; nothing is checked or returned.
      Module1.acedGraphScr();
    }
    /// <summary>
    ///Control the visibility of the Text Screen. 
    ///</summary>
    public static void TextScr() {
      // Forwards to the native call with no return value.
      Module1.acedTextScr();
    }
  }
}
