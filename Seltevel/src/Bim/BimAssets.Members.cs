namespace Seltevel.Bim {
  using Seltevel.Internal;

  // The material's assets of each kind; a wrapper is empty when they are missing and not created.
  public partial class BIMAssets {
    internal unsafe BIMAssets(BimMaterialImp* material, bool createIfMissing) : base(Module1.BimMaterialCyvivik_GetBimAssets(material, createIfMissing), true) {
    }
  }

  public partial class BIMInformationalAssets {
    internal unsafe BIMInformationalAssets(BimMaterialImp* material, bool createIfMissing) : base(Module1.BimMaterialCyvivik_GetInformationalAssets(material, createIfMissing), true) {
    }
  }

  public partial class BIMPhysicalAssets {
    internal unsafe BIMPhysicalAssets(BimMaterialImp* material, bool createIfMissing) : base(Module1.BimMaterialCyvivik_GetPhysicalAssets(material, createIfMissing), true) {
    }
  }
}
