namespace Seltevel.Bim {
  using Seltevel.EditorInput;
  using Teigha.DatabaseServices;
  using Teigha.Geometry;

  /// <summary>
  ///Geometry sets collector.
  /// </summary>
  public class Blockify {
  } // class
}
