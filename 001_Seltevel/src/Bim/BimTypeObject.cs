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
    Failure = 1,
    InvalidInput = 2,
    NullObject = 3,
  }

  /// <summary>
  ///Function of the material of a ply.
  ///</summary>
  public enum MaterialFunction {
    Undefined = 0,
    Structure = 1,
    Substrate = 2,
    Insulation = 3,
    Finish = 4,
    Membrane = 5,
  }
}

namespace BimApi {
  /// <summary>
  ///Result of a native BIM call.
  ///</summary>
  public enum ResultStatus {
    kResSuccess = 0,
    kResFailure = 1,
    kResInvalidInput = 2,
    kResNullObject = 3,
  }
}
