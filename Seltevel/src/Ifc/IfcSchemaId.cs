namespace Seltevel.Ifc
{
  /// <summary>
  /// The schema of a model. IfcModel.SchemaId casts the native id to this enum, so the numbers
  /// are those of Ice.EIfcSchemaId.
  /// </summary>
  public enum IfcSchemaId
  {
    IfcUndefined = 0,
    IFC2X3 = 1,
    IFC4 = 2
  }
}

namespace Ice
{
  /// <summary>
  /// The native schema id. The wrappers spell its members two ways (eIfcNull, eIfc2x3, eIfc4 and
  /// UNDEFINED, IFC2x3, IFC4); the second spelling names the same values.
  /// </summary>
  internal enum EIfcSchemaId
  {
    eIfcNull = 0,
    eIfc2x3 = 1,
    eIfc4 = 2,
    UNDEFINED = eIfcNull,
    IFC2x3 = eIfc2x3,
    IFC4 = eIfc4
  }
}
