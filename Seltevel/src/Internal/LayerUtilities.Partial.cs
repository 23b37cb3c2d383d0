namespace Seltevel.Internal {
  using Teigha.DatabaseServices;

  public sealed partial class LayerUtilities {
    /// <summary>
    ///Request and perform off screen regeneration of layers (see the two-argument overload).
    ///</summary>
    /// <param name="regenVisible">
    ///Non-zero to regenerate only visible layers.
    ///</param>
    public static void RegenLayers(ObjectId[] layers, int updatePending, int regenVisible) {
      Module1.acedRegenLayers(layers, updatePending, regenVisible);
    }
  }
}
