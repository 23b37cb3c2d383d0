using System;
using System.Globalization;

namespace Seltevel.Runtime {

/// <summary>
/// Angle formats; Current stands for the drawing's current one, decimal degrees.
/// </summary>
public enum AngularUnitFormat {
  Current = -1
}

/// <summary>
/// Distance formats; Current stands for the drawing's current one, decimal units.
/// </summary>
public enum DistanceUnitFormat {
  Current = -1
}

public sealed partial class Converter {
  /// <summary>
  /// Parses an angle in decimal degrees and returns it in radians.
  /// </summary>
  public static Double StringToAngle (String value, AngularUnitFormat format) {
    return Double.Parse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture) * Math.PI / 180.0;
  }

  public static Double StringToDistance (String value, DistanceUnitFormat format) {
    return Double.Parse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
  }

  /// <summary>
  /// Writes an angle given in radians in decimal degrees; precision -1 writes as many decimals as
  /// the value needs (up to eight).
  /// </summary>
  public static String AngleToString (Double value, AngularUnitFormat format, Int32 precision) {
    String pattern = precision < 0 ? "0.########" : "F" + precision.ToString(CultureInfo.InvariantCulture);
    return (value * 180.0 / Math.PI).ToString(pattern, CultureInfo.InvariantCulture);
  }
}
}
