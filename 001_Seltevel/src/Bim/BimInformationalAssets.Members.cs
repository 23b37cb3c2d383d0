namespace Seltevel.Bim {
  using Seltevel.Internal;
  using System;

  public partial class BIMInformationalAssets {
    /// <summary>
    ///Wraps the material's informational assets; the wrapper is empty when they are missing and not created.
    ///</summary>
    internal unsafe BIMInformationalAssets(BimMaterialImp* material, bool createIfMissing) : base(Module1.BimMaterialCyvivik_GetInformationalAssets(material, createIfMissing), true) {
    }
  }
}
