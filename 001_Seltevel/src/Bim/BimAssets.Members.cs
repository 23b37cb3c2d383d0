namespace Seltevel.Bim {
  using Seltevel.Internal;
  using System;

  public partial class BIMAssets {
    /// <summary>
    ///Wraps the material's BIM assets; the wrapper is empty when they are missing and not created.
    ///</summary>
    internal unsafe BIMAssets(BimMaterialImp* material, bool createIfMissing) : base(Module1.BimMaterialCyvivik_GetBimAssets(material, createIfMissing), true) {
    }
  }
}
