using System;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Colors;
using Teigha.DatabaseServices;

namespace Seltevel.Civil {
  /// <summary>
  /// Managed wrapper for a horizontal alignment; element ids are plain ulong values handed back by
  /// the native side and must come from this same alignment.
  /// </summary>
  [Wrapper("BsysCvDbAlignment")]
  public class AlignmentHorizontal : AlignmentCurve {
    #region Constructor & Destructor

    internal unsafe CivilAlignmentHorizontalImp* GetImpObj() { return (CivilAlignmentHorizontalImp*)CivilAlignmentHorizontalImp.rsl((OdRxObject*)UnmanagedObject.ToPointer(), true); }

    /// <summary>
    /// Internal constructor for <see cref="Seltevel.Civil.AlignmentHorizontal"/> objects.
    /// </summary>

    protected internal AlignmentHorizontal(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {
    }

    #endregion

    #region Methods

    #region Properties

    /// <summary>
    /// Gets/sets the visualization style used for the horizontal alignment.
    /// </summary>

    public unsafe HAVisualStyle Style {
      get {
        var ret = CivilAlignmentHorizontalImp.svr((AcDbCivilDbHAlignment*)GetImpObj());
        GC.KeepAlive(this);
        return (HAVisualStyle)ret;
      }
      set {
        // The style enum is passed as a uint, so its numeric values must match the native style
        // codes.
        if (!CivilAlignmentHorizontalImp.svq((AcDbCivilDbHAlignment*)GetImpObj(), (uint)value)) throw new InvalidOperationException();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Sets the station equations collection for the horizontal alignment
    /// </summary>

    public unsafe StationEquationCollection StationEquations {
      // Set-only: there is no getter, so the equations cannot be read back through this wrapper.
      set {
        // A null collection is rejected before the native pointer is taken.
        if (value == null) throw new ArgumentNullException();
        if (!CivilAlignmentHorizontalImp.sve((AcDbCivilDbHAlignment*)GetImpObj(), (AcCivilStationEquations*)value.GetImpObj())) throw new InvalidOperationException();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets the length of the horizontal alignment.
    /// </summary>

    public unsafe double Length {
      get {
        double ret = CivilAlignmentHorizontalImp.svd((AcDbCivilDbHAlignment*)GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }
    }

    /// <summary>
    /// Gets the id of the first horizontal alignment element.
    /// </summary>

    public unsafe ulong FirstHAElementId {
      get {
        ulong ret = CivilAlignmentHorizontalImp.suz((AcDbCivilDbHAlignment*)GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }
    }

    /// <summary>
    /// Gets the id of the last horizontal alignment element.
    /// </summary>

    public unsafe ulong LastHAElementId {
      get {
        ulong ret = CivilAlignmentHorizontalImp.suy((AcDbCivilDbHAlignment*)GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }
    }

    /// <summary>
    /// Gets the id of the horizontal curve at a PI.
    /// </summary>

    /// <param name="pi">Seltevel.Civil.AlignmentHorizontalPI <br></br>The PI to get the curve at.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of the curve that intersects at the PI.</returns>

    public unsafe ulong GetCurveAtPI(AlignmentHorizontalPI pi) {
      // Null PI is rejected before its native pointer is read.
      if (pi == null) throw new ArgumentNullException();
      ulong ret = CivilAlignmentHorizontalImp.suv((AcDbCivilDbHAlignment*)GetImpObj(), (AcDbCivilHAlignmentPI*)pi.GetImpObj());
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Gets the id of the first line in the horizontal alignment.
    /// </summary>

    public unsafe ulong FirstLineElementId {
      get {
        ulong ret = CivilAlignmentHorizontalImp.sut((AcDbCivilDbHAlignment*)GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }
    }

    /// <summary>
    /// Gets the id of the next line in the horizontal alignment.
    /// </summary>

    /// <param name="element">System.UInt64 <br></br>The element to get the next one of.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of the next line in the horizontal alignment.</returns>

    public unsafe ulong GetLineElementAfter(ulong element) {
      ulong ret = CivilAlignmentHorizontalImp.sus((AcDbCivilDbHAlignment*)GetImpObj(), element);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Gets the id of the previous line in the horizontal alignment.
    /// </summary>

    /// <param name="element">System.UInt64 <br></br>The element to get the previous one of.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of the previous line in the horizontal alignment.</returns>

    public unsafe ulong GetLineElementBefore(ulong element) {
      ulong ret = CivilAlignmentHorizontalImp.sur((AcDbCivilDbHAlignment*)GetImpObj(), element);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Gets the id of the horizontal element that contains a detail line marker.
    /// </summary>

    /// <param name="gsMarker">System.IntPtr <br></br>The gs marker of the desired horizontal alignment element.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of the horizontal element.</returns>

    public unsafe ulong GetElementId(IntPtr gsMarker) {
      // The gs marker is widened to a 64-bit value so 32-bit and 64-bit processes pass the same
      // type.
      ulong ret = CivilAlignmentHorizontalImp.sup((AcDbCivilDbHAlignment*)GetImpObj(), gsMarker.ToInt64());
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Gets the number of vertical alignment graphs associated with the horizontal alignment.
    /// </summary>

    public unsafe uint VerticalAlignmentCount {
      get {
        uint ret = CivilAlignmentHorizontalImp.suo((AcDbCivilDbHAlignment*)GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }
    }

    /// <summary>
    /// Gets the number of 3D alignment graphs associated with the horizontal alignment.
    /// </summary>

    public unsafe uint Alignment3dCount {
      get {
        uint ret = CivilAlignmentHorizontalImp.sum((AcDbCivilDbHAlignment*)GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }
    }

    /// <summary>
    /// Gets the number of vertical alignment view graphs associated with the horizontal alignment.
    /// </summary>

    public unsafe uint VerticalAlignmentViewCount {
      get {
        uint ret = CivilAlignmentHorizontalImp.suk((AcDbCivilDbHAlignment*)GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }
    }

    /// <summary>
    /// Gets the number of HA elements defined.
    /// </summary>

    public unsafe uint HAElementCount {
      get {
        // The native count is narrowed to uint; a count above uint.MaxValue would be truncated.
        uint ret = (uint)CivilAlignmentHorizontalImp.sui((AcDbCivilDbHAlignment*)GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }
    }

    /// <summary>
    /// Deletes an HA element from the horizontal alignment.
    /// </summary>

    /// <param name="id">System.UInt64 <br></br>Id of the HA elemet to delete.</param>

    public unsafe void DeleteHAElement(ulong id) {
      // Failure to delete, such as an unknown id, throws InvalidOperationException instead of
      // returning a status.
      if (!CivilAlignmentHorizontalImp.suh((AcDbCivilDbHAlignment*)GetImpObj(), id)) throw new InvalidOperationException();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Adds a new line element fixed length and fixed direction. 
    /// </summary>

    /// <param name="previousId">System.UInt64 <br></br>Id of the previous HA element to the new line.</param>
    /// <param name="length">System.Double <br></br>The length of the line.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of the new line element.</returns>

    public unsafe ulong AddLineFixed(ulong previousId, double length) {
      // Unlike DeleteHAElement, the Add methods do not check for failure; the native return id is
      // passed through unchanged.
      ulong ret = CivilAlignmentHorizontalImp.sug((AcDbCivilDbHAlignment*)GetImpObj(), previousId, length);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Adds a new line element specifying the position of the PI. 
    /// </summary>

    /// <param name="nextId">System.UInt64 <br></br>Id of the next HA element after the new line</param>
    /// <param name="length">System.Double <br></br>The length of the line.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of the new line element.</returns>

    public unsafe ulong AddLineTo(ulong nextId, double length) {
      ulong ret = CivilAlignmentHorizontalImp.suf((AcDbCivilDbHAlignment*)GetImpObj(), nextId, length);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Adds a new line element specifying the position of the PI. 
    /// </summary>

    /// <param name="previousId">System.UInt64 <br></br>Id of the previous HA elmeent to the new line.</param>
    /// <param name="length">System.Double <br></br>The length of the line.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of the new line element.</returns>

    public unsafe ulong AddLineFrom(ulong previousId, double length) {
      ulong ret = CivilAlignmentHorizontalImp.sue((AcDbCivilDbHAlignment*)GetImpObj(), previousId, length);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Adds a new line element between two existing elements
    /// </summary>

    /// <param name="previousId">System.UInt64 <br></br>The id of the line will be add after it.</param>
    /// <param name="nextId">System.UInt64 <br></br>The id of the line will be add before it.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of the new line element</returns>

    public unsafe ulong AddLineBetween(ulong previousId, ulong nextId) {
      ulong ret = CivilAlignmentHorizontalImp.sud((AcDbCivilDbHAlignment*)GetImpObj(), previousId, nextId);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Adds a new arc element between two existing element.
    /// </summary>

    /// <param name="previousId">System.UInt64 <br></br>The id of the element which is before the arc.</param>
    /// <param name="nextId">System.UInt64 <br></br>The id of the element which is after the arc.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of the arc created.</returns>

    public unsafe ulong AddArcAuto(ulong previousId, ulong nextId) {
      ulong ret = CivilAlignmentHorizontalImp.sub((AcDbCivilDbHAlignment*)GetImpObj(), previousId, nextId);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Adds a new arc element fixing the position of the PI
    /// </summary>

    /// <param name="nextId">System.UInt64 <br></br>The id of the next HA element.</param>
    /// <param name="radius">System.Double <br></br>The radius of the arc.</param>
    /// <param name="paramValue">System.Double <br></br>Type-specific value of the arc.</param>
    /// <param name="paramType">Seltevel.Civil.ArcParameterType <br></br>Type of the type-specific value.</param>
    /// <param name="direction">Seltevel.Civil.ArcDirection <br></br>Direction of the arc.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of the arc created.</returns>

    public unsafe ulong AddArcTo(ulong nextId, double radius, double paramValue, ArcParameterType paramType, ArcDirection direction) {
      // Only the two defined directions are accepted; any other enum value throws before the
      // native call. Clockwise maps to true and counterclockwise to false.
      if (direction != ArcDirection.CounterClockwise && direction != ArcDirection.Clockwise) throw new InvalidOperationException();
      // The parameter type enum is cast directly, so its numeric values must match the native arc
      // parameter codes.
      ulong ret = CivilAlignmentHorizontalImp.stz((AcDbCivilDbHAlignment*)GetImpObj(), nextId, radius, paramValue, (AcDbCivilDbHAlignment.EArcParameterType)paramType, direction == ArcDirection.Clockwise);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Adds a new arc element fixing the position if the arc.
    /// </summary>

    /// <param name="previousId">System.UInt64 <br></br>The id of the previous HA element.</param>
    /// <param name="radius">System.Double <br></br>The radius of the arc.</param>
    /// <param name="paramValue">System.Double <br></br>Type-specific value of the arc.</param>
    /// <param name="paramType">Seltevel.Civil.ArcParameterType <br></br>Type of the type-specific value.</param>
    /// <param name="direction">Seltevel.Civil.ArcDirection <br></br>Direction of the arc.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of the arc created.</returns>

    public unsafe ulong AddArcFrom(ulong previousId, double radius, double paramValue, ArcParameterType paramType, ArcDirection direction) {
      // Same direction check and mapping as AddArcTo: clockwise is passed as true.
      if (direction != ArcDirection.CounterClockwise && direction != ArcDirection.Clockwise) throw new InvalidOperationException();
      ulong ret = CivilAlignmentHorizontalImp.sty((AcDbCivilDbHAlignment*)GetImpObj(), previousId, radius, paramValue, (AcDbCivilDbHAlignment.EArcParameterType)paramType, direction == ArcDirection.Clockwise);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Adds a new arc element between two existing element.
    /// </summary>

    /// <param name="previousId">System.UInt64 <br></br>The id of the element which is before the arc.</param>
    /// <param name="nextId">System.UInt64 <br></br>The id of the element which is aftera the arc.</param>
    /// <param name="paramValue">System.Double <br></br>Type-specific value of the arc.</param>
    /// <param name="paramType">Seltevel.Civil.ArcParameterType <br></br>Type of the type-specific value.</param>
    /// <param name="greaterThan180">System.Boolean <br></br>True if the angle needs to be greater than 180 degrees, false otherwise.</param>
    /// <param name="type">Seltevel.Civil.ArcType <br></br>Type of the resulting arc.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of the arc created.</returns>

    public unsafe ulong AddArcBetween(ulong previousId, ulong nextId, double paramValue, ArcParameterType paramType, bool greaterThan180, ArcType type) {
      // Both AddArcBetween overloads call the same native method; this one lets the caller choose
      // what paramValue means.
      ulong ret = CivilAlignmentHorizontalImp.stx((AcDbCivilDbHAlignment*)GetImpObj(), previousId, nextId, paramValue, (AcDbCivilDbHAlignment.EArcParameterType)paramType, greaterThan180, (AcDbCivilDbHAlignment.EArcType)type);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Adds a new arc element between two existing elements specifying the radius.
    /// </summary>

    /// <param name="previousId">System.UInt64 <br></br>The id of the element which is before the arc.</param>
    /// <param name="nextId">System.UInt64 <br></br>The id of the element which is after the arc.</param>
    /// <param name="radius">System.Double <br></br>The radius of the arc.</param>
    /// <param name="greaterThan180">System.Boolean <br></br>True if the angle needs to be greater than 180 degrees, false otherwise.</param>
    /// <param name="type">Seltevel.Civil.ArcType <br></br>Type of the resulting arc.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of the arc created.</returns>

    public unsafe ulong AddArcBetween(ulong previousId, ulong nextId, double radius, bool greaterThan180, ArcType type) {
      // The parameter type kRadius makes the native call read the value as the radius.
      ulong ret = CivilAlignmentHorizontalImp.stx((AcDbCivilDbHAlignment*)GetImpObj(), previousId, nextId, radius, AcDbCivilDbHAlignment.EArcParameterType.kRadius, greaterThan180, (AcDbCivilDbHAlignment.EArcType)type);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Adds a new spiral-curve-spiral element between two existing elements.
    /// </summary>

    /// <param name="previousId">System.UInt64 <br></br>The id of the element which is before the arc.</param>
    /// <param name="nextId">System.UInt64 <br></br>The id of the element which is after the arc.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of spiral-curve-spiral created.</returns>

    public unsafe ulong AddSCSAuto(ulong previousId, ulong nextId) {
      ulong ret = CivilAlignmentHorizontalImp.stw((AcDbCivilDbHAlignment*)GetImpObj(), previousId, nextId);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Adds a new spiral-curve-spiral element between two existing elements
    /// </summary>

    /// <param name="previousId">System.UInt64 <br></br>The id of the element which is before the arc.</param>
    /// <param name="nextId">System.UInt64 <br></br>The id of the element which is after the arc.</param>
    /// <param name="param1">System.Double <br></br>The first type-specific value of the spiral-curve-spiral.</param>
    /// <param name="param2">System.Double <br></br>The second type-specific value of the spiral-curve-spiral.</param>
    /// <param name="paramType">Seltevel.Civil.SpiralParameterType <br></br>Type of the type-specific value.</param>
    /// <param name="radius">System.Double <br></br>The radius of the spiral.</param>
    /// <param name="definitionType">Seltevel.Civil.SpiralDefinitionType <br></br>Definition type of the spiral.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of spiral-curve-spiral created.</returns>

    public unsafe ulong AddSCSBetween(ulong previousId, ulong nextId, double param1, double param2, SpiralParameterType paramType, double radius, SpiralDefinitionType definitionType) {
      // Enum arguments are cast straight to native enums, so their numeric values must stay
      // aligned with the native definitions.
      ulong ret = CivilAlignmentHorizontalImp.stv((AcDbCivilDbHAlignment*)GetImpObj(), previousId, nextId, param1, param2, (AcDbCivilDbHAlignment.ESpiralParameterType)paramType, radius, (AcDbCivilDbHAlignment.ESpiralDefinitionType)definitionType);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Adds a new spiral-tangent-spiral element between two existing elements
    /// </summary>

    /// <param name="previousId">System.UInt64 <br></br>The id of the element which is before the arc.</param>
    /// <param name="nextId">System.UInt64 <br></br>The id of the element which is after the arc.</param>
    /// <param name="param1">System.Double <br></br>The first type-specific value of the spiral-tangent-spiral.</param>
    /// <param name="param2">System.Double <br></br>The second type-specific value of the spiral-tangent-spiral.</param>
    /// <param name="paramType">Seltevel.Civil.SpiralParameterType <br></br>Type of the type-specific value.</param>
    /// <param name="definitionType">Seltevel.Civil.SpiralDefinitionType <br></br>Definition type of the spiral.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of spiral-tangent-spiral created.</returns>

    public unsafe ulong AddSTSBetween(ulong previousId, ulong nextId, double param1, double param2, SpiralParameterType paramType, SpiralDefinitionType definitionType) {
      ulong ret = CivilAlignmentHorizontalImp.stu((AcDbCivilDbHAlignment*)GetImpObj(), previousId, nextId, param1, param2, (AcDbCivilDbHAlignment.ESpiralParameterType)paramType, (AcDbCivilDbHAlignment.ESpiralDefinitionType)definitionType);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Adds a new spiral-spiral element between two existing elemnts.
    /// </summary>

    /// <param name="previousId">System.UInt64 <br></br>The id of the element which is before the arc.</param>
    /// <param name="nextId">System.UInt64 <br></br>The id of the element which os after the arc.</param>
    /// <param name="paramRatio">System.Double <br></br>The ration of the spirals lengths.</param>
    /// <param name="paramType">Seltevel.Civil.SpiralParameterType <br></br>Type of the type-specific value.</param>
    /// <param name="definitionType">Seltevel.Civil.SpiralDefinitionType <br></br>Definition type of the spiral.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of spiral-spiral created.</returns>

    public unsafe ulong AddSSBetween(ulong previousId, ulong nextId, double paramRatio, SpiralParameterType paramType, SpiralDefinitionType definitionType) {
      ulong ret = CivilAlignmentHorizontalImp.stt((AcDbCivilDbHAlignment*)GetImpObj(), previousId, nextId, paramRatio, (AcDbCivilDbHAlignment.ESpiralParameterType)paramType, (AcDbCivilDbHAlignment.ESpiralDefinitionType)definitionType);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Adds a new spiral element.
    /// </summary>

    /// <param name="previousId">System.UInt64 <br></br>The id of the element which is before the spiral curve.</param>
    /// <param name="radius">System.Double <br></br>The radius of the spiral.</param>
    /// <param name="length">System.Double <br></br>The length of the spiral.</param>
    /// <param name="direction">Seltevel.Civil.SpiralDirection <br></br>The direction of the spiral.</param>
    /// <param name="definitionType">Seltevel.Civil.SpiralDefinitionType <br></br>Definition type of the spiral.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of the spiral created.</returns>

    public unsafe ulong AddSpiralFrom(ulong previousId, double radius, double length, SpiralDirection direction, SpiralDefinitionType definitionType) {
      // Only Right or Left is accepted; Right maps to true and Left to false, the opposite side
      // from the arc methods where clockwise is true.
      if (direction != SpiralDirection.Right && direction != SpiralDirection.Left) throw new InvalidOperationException();
      ulong ret = CivilAlignmentHorizontalImp.stq((AcDbCivilDbHAlignment*)GetImpObj(), previousId, radius, length, direction == SpiralDirection.Right, (AcDbCivilDbHAlignment.ESpiralDefinitionType)definitionType);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Adds a new spiral element.
    /// </summary>

    /// <param name="nextId">System.UInt64 <br></br>The id of the element which is after the spiral curve.</param>
    /// <param name="radius">System.Double <br></br>The radius of the spiral.</param>
    /// <param name="length">System.Double <br></br>The length of the spiral.</param>
    /// <param name="direction">Seltevel.Civil.SpiralDirection <br></br>The direction of the spiral.</param>
    /// <param name="definitionType">Seltevel.Civil.SpiralDefinitionType <br></br>Definition type of the spiral.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of the spiral created.</returns>

    public unsafe ulong AddSpiralTo(ulong nextId, double radius, double length, SpiralDirection direction, SpiralDefinitionType definitionType) {
      // Same direction check and mapping as AddSpiralFrom.
      if (direction != SpiralDirection.Right && direction != SpiralDirection.Left) throw new InvalidOperationException();
      ulong ret = CivilAlignmentHorizontalImp.stp((AcDbCivilDbHAlignment*)GetImpObj(), nextId, radius, length, direction == SpiralDirection.Right, (AcDbCivilDbHAlignment.ESpiralDefinitionType)definitionType);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Adds a new spiral element between two existing elements.
    /// </summary>

    /// <param name="previousId">System.UInt64 <br></br>The id of the element which is before the spiral.</param>
    /// <param name="nextId">System.UInt64 <br></br>The id of the element which is after the spiral.</param>
    /// <param name="definitionType">Seltevel.Civil.SpiralDefinitionType <br></br>Definition type of the spiral.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of the spiral created</returns>

    public unsafe ulong AddSpiralBetween(ulong previousId, ulong nextId, SpiralDefinitionType definitionType) {
      ulong ret = CivilAlignmentHorizontalImp.sto((AcDbCivilDbHAlignment*)GetImpObj(), previousId, nextId, (AcDbCivilDbHAlignment.ESpiralDefinitionType)definitionType);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Adds a new spiral-tangent element.
    /// </summary>

    /// <param name="previousId">System.UInt64 <br></br>The id of the element which is before the spiral-tangent.</param>
    /// <param name="param">System.Double <br></br>The type-specific value of the spiral-tangent.</param>
    /// <param name="paramType">Seltevel.Civil.SpiralParameterType <br></br>Type of the type-specific value.</param>
    /// <param name="tangentLength">System.Double <br></br>The length of the tangent.</param>
    /// <param name="definitionType">Seltevel.Civil.SpiralDefinitionType <br></br>Definition type of the spiral.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of the spiral-tangent created.</returns>

    public unsafe ulong AddSTFrom(ulong previousId, double param, SpiralParameterType paramType, double tangentLength, SpiralDefinitionType definitionType) {
      ulong ret = CivilAlignmentHorizontalImp.stn((AcDbCivilDbHAlignment*)GetImpObj(), previousId, param, (AcDbCivilDbHAlignment.ESpiralParameterType)paramType, tangentLength, (AcDbCivilDbHAlignment.ESpiralDefinitionType)definitionType);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Adds a new spiral-tangent element.
    /// </summary>

    /// <param name="nextId">System.UInt64 <br></br>The id of the element which is after the spiral-tangent.</param>
    /// <param name="param">System.Double <br></br>The type-specific value of the spiral-tangent.</param>
    /// <param name="paramType">Seltevel.Civil.SpiralParameterType <br></br>Type of the type-specific value.</param>
    /// <param name="tangentLength">System.Double <br></br>The length of the tangent.</param>
    /// <param name="definitionType">Seltevel.Civil.SpiralDefinitionType <br></br>Definition type of the spiral.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of the spiral-tangent created.</returns>

    public unsafe ulong AddTSTo(ulong nextId, double param, SpiralParameterType paramType, double tangentLength, SpiralDefinitionType definitionType) {
      ulong ret = CivilAlignmentHorizontalImp.stm((AcDbCivilDbHAlignment*)GetImpObj(), nextId, param, (AcDbCivilDbHAlignment.ESpiralParameterType)paramType, tangentLength, (AcDbCivilDbHAlignment.ESpiralDefinitionType)definitionType);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Adds a spiral-curve element following the previous element in the sequence.
    /// </summary>

    /// <param name="previousId">System.UInt64 <br></br>The id of the element which is before the spiral-curve.</param>
    /// <param name="param">System.Double <br></br>The type-specific value of the spiral.</param>
    /// <param name="paramType">Seltevel.Civil.SpiralParameterType <br></br>Type of the type-specific value.</param>
    /// <param name="radius">System.Double <br></br>The radius of the arc.</param>
    /// <param name="arcLength">System.Double <br></br>The length of the arc.</param>
    /// <param name="direction">Seltevel.Civil.ArcDirection <br></br>The direction of the spiral-curve.</param>
    /// <param name="definitionType">Seltevel.Civil.SpiralDefinitionType <br></br>Definition type of the spiral.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of the spiral-curve created.</returns>

    public unsafe ulong AddSCFrom(ulong previousId, double param, SpiralParameterType paramType, double radius, double arcLength, ArcDirection direction, SpiralDefinitionType definitionType) {
      // Uses ArcDirection, not SpiralDirection: clockwise is passed as true.
      if (direction != ArcDirection.CounterClockwise && direction != ArcDirection.Clockwise) throw new InvalidOperationException();
      ulong ret = CivilAlignmentHorizontalImp.stl((AcDbCivilDbHAlignment*)GetImpObj(), previousId, param, (AcDbCivilDbHAlignment.ESpiralParameterType)paramType, radius, arcLength, direction == ArcDirection.Clockwise, (AcDbCivilDbHAlignment.ESpiralDefinitionType)definitionType);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Adds a spiral-curve element preceding the next element in the sequence.
    /// </summary>

    /// <param name="nextId">System.UInt64 <br></br>The id of the element which is after the spiral-curve.</param>
    /// <param name="param">System.Double <br></br>The type-specific value of the spiral.</param>
    /// <param name="paramType">Seltevel.Civil.SpiralParameterType <br></br>Type of the type-specific value.</param>
    /// <param name="radius">System.Double <br></br>The radius of the arc.</param>
    /// <param name="arcLength">System.Double <br></br>The length of the arc.</param>
    /// <param name="direction">Seltevel.Civil.ArcDirection <br></br>The direction of the spiral-curve.</param>
    /// <param name="definitionType">Seltevel.Civil.SpiralDefinitionType <br></br>Definition type of the spiral.</param>
    /// <returns>Returns System.UInt64 <br></br>The id of the spiral-curve  created.</returns>

    public unsafe ulong AddCSTo(ulong nextId, double param, SpiralParameterType paramType, double radius, double arcLength, ArcDirection direction, SpiralDefinitionType definitionType) {
      // Same direction check and mapping as AddSCFrom.
      if (direction != ArcDirection.CounterClockwise && direction != ArcDirection.Clockwise) throw new InvalidOperationException();
      ulong ret = CivilAlignmentHorizontalImp.stk((AcDbCivilDbHAlignment*)GetImpObj(), nextId, param, (AcDbCivilDbHAlignment.ESpiralParameterType)paramType, radius, arcLength, direction == ArcDirection.Clockwise, (AcDbCivilDbHAlignment.ESpiralDefinitionType)definitionType);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Updates the horizontal alignment. 
    /// </summary>

    /// <param name="alsoDependencies">System.Boolean <br></br></param>

    public unsafe void Update(bool alsoDependencies) {
      // Failure of the native update throws InvalidOperationException; the effect of
      // alsoDependencies is decided on the native side.
      if (!CivilAlignmentHorizontalImp.sth((AcDbCivilDbHAlignment*)GetImpObj(), alsoDependencies)) throw new InvalidOperationException();
      GC.KeepAlive(this);
    }

    #endregion

    #endregion
  }
}
