/*
 * Adds one-argument parse overloads that pass the Current format on. The private constructor stops
 * instances from being made outside the class.
 */
using System;

namespace Seltevel.Runtime {
public sealed partial class Converter {
  private Converter () {
  }
  
  public static Double StringToAngle (String value) {
    return Converter.StringToAngle(value, AngularUnitFormat.Current);
  }
  
  public static Double StringToDistance (String value) {
    return Converter.StringToDistance(value, DistanceUnitFormat.Current);
  }
}
}
