namespace Seltevel.Internal {
  using Teigha.DatabaseServices;
  using Teigha.Geometry;
  using Teigha.Runtime;

  /// <summary>
  ///Layer manipulation Utility functions
  ///</summary>
  public sealed partial class LayerUtilities {
    /// <summary>
    ///Boolean state values.
    /// </summary>
    public enum BooleanValue {
      kFalse = 0,
      kTrue = 1,
    }

    /// <summary>
    /// Empty on purpose, so no static state is set up for this class.
    /// </summary>
    static LayerUtilities() {
    }

    /// <summary>
    ///Query the state of function RegenLayers().
    ///</summary>
    /// <returns>
    ///Returns the state of RegenLayers().
    ///Zero value indicates that no regeneration of visible layers is pending.
    ///</returns>
    public static int RegenPending() {
      // A return of zero means no regeneration of visible layers is pending.
      return Module1.acedRegenPending();
    }

    /// <summary>
    ///Request and perform off screen regeneration of layers. 
    ///When updatePending is non-zero, this function forces immediate regeneration of all visible layers (and only visible layers). 
    ///When updatePending is zero, visible layers are not regenerated unless MDI documents are switched via calls to Application.DocumentManager.MdiActiveDocument. 
    ///Unlike the RecomputeEntitiesInLayers() function, this function updates layers that were visible in another MDI document when the current MDI document becomes active.
    ///When layers is zero or nLayers is zero, this function also forces off screen regeneration of layers.
    ///</summary>
    /// <param name="layers">
    ///An ObjectIds array, identifying layers to update.
    ///</param>
    /// <param name="updatePending">
    ///Integer giving the type of regeneration requested.
    ///</param>
    public static void RegenLayers(ObjectId[] layers, int updatePending) {
      // The three-argument overload is called with 1 as its last argument.
      RegenLayers(layers, updatePending, 1);
    }
  }
}
