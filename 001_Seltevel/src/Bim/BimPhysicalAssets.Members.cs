namespace Seltevel.Bim {
  using Seltevel.Internal;
  using System;

  public partial class BIMPhysicalAssets {
    /// <summary>
    ///Wraps the material's physical assets; the wrapper is empty when they are missing and not created.
    ///</summary>
    internal unsafe BIMPhysicalAssets(BimMaterialImp* material, bool createIfMissing) : base(Module1.BimMaterialCyvivik_GetPhysicalAssets(material, createIfMissing), true) {
    }
  }
}
