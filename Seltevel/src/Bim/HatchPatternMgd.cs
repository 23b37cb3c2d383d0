namespace Seltevel.Bim {
  using System.Runtime.InteropServices;
  using Teigha.Geometry;
  using Teigha.DatabaseServices;
  using BimApi;

  /// <summary>
  ///HatchPatternMgd structure describes hatch pattern.
  ///<see cref="HatchType"/>.
  ///</summary>
  public struct HatchPatternMgd {
    public HatchType m_Type;

    ///<see cref="PatternIds.m_TypeName"/>.
    public string m_Name;

    ///<see cref="PatternIds.m_Scale"/>.
    public double m_ScaleOrSpacing;

    ///<see cref="PatternIds.m_RotationAngle"/>.
    public double m_Angle;

    ///<see cref="PatternIds.m_CrossFlag"/>.
    public bool m_Cross;

    /// <summary>
    ///Construct Custom pattern.
    ///</summary>
    /// <param name="setScaleOrSpacing">
    ///Scale or Spacing can be random.
    ///</param>
    /// <param name="setAngle">
    ///Initialization for the angle.
    ///</param>
    /// <param name="setCross">
    ///Initialization for double side.
    ///</param>
    public HatchPatternMgd(double setScaleOrSpacing, double setAngle, [MarshalAs(UnmanagedType.U1)] bool setCross) {
      // This constructor builds a custom pattern: the type is HatchNone and there is no name.
      this.m_ScaleOrSpacing = setScaleOrSpacing;
      this.m_Angle = setAngle;
      this.m_Cross = setCross;
      this.m_Type = HatchType.HatchNone;
      this.m_Name = null;
    }

    /// <summary>
    ///Construct Custom pattern.
    ///</summary>
    /// <param name="setType">
    ///Initialization for the preconfigured patern type
    ///</param>
    /// <param name="setName">
    ///Initialization for the pattern name.
    ///</param>
    /// <param name="setScaleOrSpacing">
    ///Scale or Spacing can be random.
    ///</param>
    /// <param name="setAngle">
    ///Initialization for the angle.
    ///</param>
    public HatchPatternMgd(HatchType setType, string setName, double setScaleOrSpacing, double setAngle) {
      // Cross is always false for a pattern of a given type; only the custom constructor sets it.
      this.m_Type = setType;
      this.m_Name = setName;
      this.m_ScaleOrSpacing = setScaleOrSpacing;
      this.m_Angle = setAngle;
      this.m_Cross = false;
    }
  }
}
