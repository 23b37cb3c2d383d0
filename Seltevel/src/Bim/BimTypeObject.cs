namespace Seltevel.Bim {
  /// <summary>
  ///Kinds of BIM objects, as GetTypeDesc gives them.
  ///</summary>
  public enum BimTypeObject {
    BimBuilding,
    BimComposition,
    BimMaterial,
    BimPly,
    BimRoomObject,
    BimSpatialLocation,
    BimStory,
  }

  /// <summary>
  ///Result of a BIM operation; the numbers are those of <see cref="BimApi.ResultStatus"/>,
  ///the names are the texts CheckBimStatus reports.
  ///</summary>
  public enum BimResStatus {
    Success = 0,
    InvalidInput = 1,
  }

  /// <summary>
  ///Function of the material of a ply; the numbers are those of the host's material functions.
  ///</summary>
  public enum MaterialFunction {
  }
}

namespace BimApi {
  /// <summary>
  ///Result of a native BIM call.
  ///</summary>
  public enum ResultStatus {
    kResSuccess = 0,
    kResInvalidInput = 1,
  }
}
