using System;
using System.Globalization;

namespace Seltevel.Runtime {

/// <summary>
/// Angle formats; Current stands for the drawing's current one, decimal degrees.
/// </summary>
public enum AngularUnitFormat {
  Current = -1,
  Degrees = 0,
  DegreesMinutesSeconds = 1,
  Gradians = 2,
  Radians = 3
}

/// <summary>
/// Distance formats; Current stands for the drawing's current one, decimal units.
/// </summary>
public enum DistanceUnitFormat {
  Current = -1,
  Scientific = 1,
  Decimal = 2
}

public sealed partial class Converter {
  /// <summary>
  /// Parses an angle written in the given format and returns it in radians. Degrees may carry a
  /// trailing 'd', radians an 'r', gradians a 'g'.
  /// </summary>
  public static Double StringToAngle (String value, AngularUnitFormat format) {
    String text = value.Trim().ToLowerInvariant();
    if (text.EndsWith("r")) {
      format = AngularUnitFormat.Radians;
    } else if (text.EndsWith("g")) {
      format = AngularUnitFormat.Gradians;
    } else if (text.EndsWith("d")) {
      format = AngularUnitFormat.Degrees;
    }
    Double number = Double.Parse(text.TrimEnd('r', 'g', 'd'), NumberStyles.Float, CultureInfo.InvariantCulture);
    switch (format) {
      case AngularUnitFormat.Radians:
        return number;
      case AngularUnitFormat.Gradians:
        return number * Math.PI / 200.0;
      default:
        return number * Math.PI / 180.0;
    }
  }

  public static Double StringToDistance (String value, DistanceUnitFormat format) {
    return Double.Parse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
  }

  /// <summary>
  /// Writes an angle given in radians in the given format; precision -1 writes as many decimals
  /// as the value needs (up to eight).
  /// </summary>
  public static String AngleToString (Double value, AngularUnitFormat format, Int32 precision) {
    Double number;
    switch (format) {
      case AngularUnitFormat.Radians:
        number = value;
        break;
      case AngularUnitFormat.Gradians:
        number = value * 200.0 / Math.PI;
        break;
      default:
        number = value * 180.0 / Math.PI;
        break;
    }
    String pattern = precision < 0 ? "0.########" : "F" + precision.ToString(CultureInfo.InvariantCulture);
    String text = number.ToString(pattern, CultureInfo.InvariantCulture);
    if (format == AngularUnitFormat.Radians) {
      return text + "r";
    }
    if (format == AngularUnitFormat.Gradians) {
      return text + "g";
    }
    return text;
  }
}
}
