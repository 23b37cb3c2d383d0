/*
 * Holds a fixed table of native VectorDesc descriptors. Each one is wrapped once in a public
 * static readonly IfcVectorDesc, built with autoDelete false from the pointer a parameterless
 * Module1 function returns. The table is filled in textual order the first time the type is
 * initialized, and from then on every caller reading a field gets the same instance.
 * DeleteUnmanagedObject does nothing, so the wrappers never pass their native descriptors to any
 * Module1 cleanup call. GetImpObj hands code inside the assembly the raw pointer.
 */
namespace Seltevel.Ifc
{
	using global::System;
	using global::System.Runtime.InteropServices;
	using global::System.Collections.Generic;
	using global::Teigha.Runtime;
	using global::Ice.IfcApi;




	public sealed partial class IfcVectorDesc : DisposableWrapper
	{
		/// <summary>
		/// Empty, so disposing or finalizing one of these wrappers leaves its native descriptor
		/// untouched. With autoDelete false on every field below as well, no code in this class
		/// ever frees a descriptor.
		/// </summary>
		protected sealed override unsafe void DeleteUnmanagedObject()
		{
		}

		/// <summary>
		/// Casts the stored IntPtr straight to a VectorDesc pointer on each call, with no null
		/// check and no caching. A wrapper built over a zero pointer returns null, and the Module1
		/// function that receives it decides what happens next.
		/// </summary>
		internal unsafe VectorDesc* GetImpObj()
		{
			return (VectorDesc*)UnmanagedObject.ToPointer();
		}

		/// <summary>
		/// Each initializer below has this form: one parameterless Module1 call whose result is
		/// wrapped with autoDelete false. A throw from any of them fails the type initializer as a
		/// whole. After that, every access to any IfcVectorDesc member throws
		/// TypeInitializationException, including fields whose own calls would have succeeded.
		/// </summary>
		public static readonly IfcVectorDesc Array_1_2_IfcLengthMeasure = new IfcVectorDesc(Module1.Array_1_2_soIfcLengthMeasure(), false);
		/// <summary>
		/// Field names track their Module1 function names with the so piece before the element name
		/// removed. Array_1_2_double comes from Array_1_2_sodouble, and Array_1_2_IfcLengthMeasure
		/// from Array_1_2_soIfcLengthMeasure. Keeping that match lets a reader find the function
		/// for a field by name alone.
		/// </summary>
		public static readonly IfcVectorDesc Array_1_2_double = new IfcVectorDesc(Module1.Array_1_2_sodouble(), false);
		/// <summary>
		/// Entries are sorted ordinally, where digits sort before uppercase and uppercase before
		/// lowercase. So List_0_IfcInteger precedes List_0_int, and List_1_8_IfcSoundValue precedes
		/// List_1_IfcActorRole. All Array_ fields come before the List_ fields, which come before
		/// the Set_ fields.
		/// </summary>
		public static readonly IfcVectorDesc List_0_IfcInteger = new IfcVectorDesc(Module1.List_0_soIfcInteger(), false);
		public static readonly IfcVectorDesc List_0_int = new IfcVectorDesc(Module1.List_0_soint(), false);
		/// <summary>
		/// The same element name appears in several fields; IfcLengthMeasure, for example, appears
		/// in Array_1_2, List_1_2, List_1_3, List_2_2, List_2_3 and List_3_3 forms. Each of these
		/// comes from its own Module1 function, so code choosing a descriptor must match the whole
		/// field name, not only the element name.
		/// </summary>
		public static readonly IfcVectorDesc List_1_2_IfcLengthMeasure = new IfcVectorDesc(Module1.List_1_2_soIfcLengthMeasure(), false);
		public static readonly IfcVectorDesc List_1_2_IfcPcurve = new IfcVectorDesc(Module1.List_1_2_soIfcPcurve(), false);
		public static readonly IfcVectorDesc List_1_3_IfcLengthMeasure = new IfcVectorDesc(Module1.List_1_3_soIfcLengthMeasure(), false);
		public static readonly IfcVectorDesc List_1_8_IfcSoundValue = new IfcVectorDesc(Module1.List_1_8_soIfcSoundValue(), false);
		/// <summary>
		/// The field is static readonly, so the reference cannot be replaced, but the wrapper
		/// object is shared. Anything done to it through one reader is seen by every other reader
		/// of List_1_IfcActorRole.
		/// </summary>
		public static readonly IfcVectorDesc List_1_IfcActorRole = new IfcVectorDesc(Module1.List_1_soIfcActorRole(), false);
		public static readonly IfcVectorDesc List_1_IfcAddress = new IfcVectorDesc(Module1.List_1_soIfcAddress(), false);
		/// <summary>
		/// List_1_IfcAlignment2DHorizontalSegment precedes List_1_IfcAlignment2DVerticalSegment
		/// only because H sorts before V. Each comes from its own Module1 call.
		/// </summary>
		public static readonly IfcVectorDesc List_1_IfcAlignment2DHorizontalSegment = new IfcVectorDesc(Module1.List_1_soIfcAlignment2DHorizontalSegment(), false);
		public static readonly IfcVectorDesc List_1_IfcAlignment2DVerticalSegment = new IfcVectorDesc(Module1.List_1_soIfcAlignment2DVerticalSegment(), false);
		public static readonly IfcVectorDesc List_1_IfcAppliedValue = new IfcVectorDesc(Module1.List_1_soIfcAppliedValue(), false);
		public static readonly IfcVectorDesc List_1_IfcBendingParameterSelect = new IfcVectorDesc(Module1.List_1_soIfcBendingParameterSelect(), false);
		/// <summary>
		/// The IfcBinary in this name belongs to the field name only. The initializer builds an
		/// IfcVectorDesc from List_1_soIfcBinary and creates no IfcBinary wrapper.
		/// </summary>
		public static readonly IfcVectorDesc List_1_IfcBinary = new IfcVectorDesc(Module1.List_1_soIfcBinary(), false);
		public static readonly IfcVectorDesc List_1_IfcCompositeCurveSegment = new IfcVectorDesc(Module1.List_1_soIfcCompositeCurveSegment(), false);
		public static readonly IfcVectorDesc List_1_IfcConstraint = new IfcVectorDesc(Module1.List_1_soIfcConstraint(), false);
		public static readonly IfcVectorDesc List_1_IfcCostValue = new IfcVectorDesc(Module1.List_1_soIfcCostValue(), false);
		public static readonly IfcVectorDesc List_1_IfcCurveStyleFontPattern = new IfcVectorDesc(Module1.List_1_soIfcCurveStyleFontPattern(), false);
		public static readonly IfcVectorDesc List_1_IfcDateTimeSelect = new IfcVectorDesc(Module1.List_1_soIfcDateTimeSelect(), false);
		public static readonly IfcVectorDesc List_1_IfcDistanceExpression = new IfcVectorDesc(Module1.List_1_soIfcDistanceExpression(), false);
		public static readonly IfcVectorDesc List_1_IfcGridAxis = new IfcVectorDesc(Module1.List_1_soIfcGridAxis(), false);
		public static readonly IfcVectorDesc List_1_IfcIdentifier = new IfcVectorDesc(Module1.List_1_soIfcIdentifier(), false);
		public static readonly IfcVectorDesc List_1_IfcIndexedPolygonalFace = new IfcVectorDesc(Module1.List_1_soIfcIndexedPolygonalFace(), false);
		public static readonly IfcVectorDesc List_1_IfcInteger = new IfcVectorDesc(Module1.List_1_soIfcInteger(), false);
		public static readonly IfcVectorDesc List_1_IfcIrregularTimeSeriesValue = new IfcVectorDesc(Module1.List_1_soIfcIrregularTimeSeriesValue(), false);
		public static readonly IfcVectorDesc List_1_IfcLabel = new IfcVectorDesc(Module1.List_1_soIfcLabel(), false);
		public static readonly IfcVectorDesc List_1_IfcLightDistributionData = new IfcVectorDesc(Module1.List_1_soIfcLightDistributionData(), false);
		public static readonly IfcVectorDesc List_1_IfcLuminousIntensityDistributionMeasure = new IfcVectorDesc(Module1.List_1_soIfcLuminousIntensityDistributionMeasure(), false);
		public static readonly IfcVectorDesc List_1_IfcMaterial = new IfcVectorDesc(Module1.List_1_soIfcMaterial(), false);
		public static readonly IfcVectorDesc List_1_IfcMaterialLayer = new IfcVectorDesc(Module1.List_1_soIfcMaterialLayer(), false);
		public static readonly IfcVectorDesc List_1_IfcMaterialProfile = new IfcVectorDesc(Module1.List_1_soIfcMaterialProfile(), false);
		public static readonly IfcVectorDesc List_1_IfcObjectDefinition = new IfcVectorDesc(Module1.List_1_soIfcObjectDefinition(), false);
		public static readonly IfcVectorDesc List_1_IfcOrientedEdge = new IfcVectorDesc(Module1.List_1_soIfcOrientedEdge(), false);
		public static readonly IfcVectorDesc List_1_IfcPhysicalQuantity = new IfcVectorDesc(Module1.List_1_soIfcPhysicalQuantity(), false);
		public static readonly IfcVectorDesc List_1_IfcPlaneAngleMeasure = new IfcVectorDesc(Module1.List_1_soIfcPlaneAngleMeasure(), false);
		public static readonly IfcVectorDesc List_1_IfcPositiveInteger = new IfcVectorDesc(Module1.List_1_soIfcPositiveInteger(), false);
		public static readonly IfcVectorDesc List_1_IfcReal = new IfcVectorDesc(Module1.List_1_soIfcReal(), false);
		public static readonly IfcVectorDesc List_1_IfcRelAssignsToProjectOrder = new IfcVectorDesc(Module1.List_1_soIfcRelAssignsToProjectOrder(), false);
		public static readonly IfcVectorDesc List_1_IfcRepresentation = new IfcVectorDesc(Module1.List_1_soIfcRepresentation(), false);
		public static readonly IfcVectorDesc List_1_IfcRepresentationMap = new IfcVectorDesc(Module1.List_1_soIfcRepresentationMap(), false);
		public static readonly IfcVectorDesc List_1_IfcSectionReinforcementProperties = new IfcVectorDesc(Module1.List_1_soIfcSectionReinforcementProperties(), false);
		public static readonly IfcVectorDesc List_1_IfcSegmentIndexSelect = new IfcVectorDesc(Module1.List_1_soIfcSegmentIndexSelect(), false);
		public static readonly IfcVectorDesc List_1_IfcShapeModel = new IfcVectorDesc(Module1.List_1_soIfcShapeModel(), false);
		public static readonly IfcVectorDesc List_1_IfcSimpleValue = new IfcVectorDesc(Module1.List_1_soIfcSimpleValue(), false);
		public static readonly IfcVectorDesc List_1_IfcStructuralLoad = new IfcVectorDesc(Module1.List_1_soIfcStructuralLoad(), false);
		public static readonly IfcVectorDesc List_1_IfcStructuralLoadOrResult = new IfcVectorDesc(Module1.List_1_soIfcStructuralLoadOrResult(), false);
		public static readonly IfcVectorDesc List_1_IfcSurfaceTexture = new IfcVectorDesc(Module1.List_1_soIfcSurfaceTexture(), false);
		public static readonly IfcVectorDesc List_1_IfcTableColumn = new IfcVectorDesc(Module1.List_1_soIfcTableColumn(), false);
		public static readonly IfcVectorDesc List_1_IfcTableRow = new IfcVectorDesc(Module1.List_1_soIfcTableRow(), false);
		public static readonly IfcVectorDesc List_1_IfcText = new IfcVectorDesc(Module1.List_1_soIfcText(), false);
		public static readonly IfcVectorDesc List_1_IfcTextFontName = new IfcVectorDesc(Module1.List_1_soIfcTextFontName(), false);
		public static readonly IfcVectorDesc List_1_IfcTimePeriod = new IfcVectorDesc(Module1.List_1_soIfcTimePeriod(), false);
		public static readonly IfcVectorDesc List_1_IfcTimeSeriesValue = new IfcVectorDesc(Module1.List_1_soIfcTimeSeriesValue(), false);
		public static readonly IfcVectorDesc List_1_IfcURIReference = new IfcVectorDesc(Module1.List_1_soIfcURIReference(), false);
		public static readonly IfcVectorDesc List_1_IfcValue = new IfcVectorDesc(Module1.List_1_soIfcValue(), false);
		/// <summary>
		/// Nested forms add an s piece before the inner list. List_1_List_1_2_IfcLengthMeasure
		/// comes from List_1_sList_1_2_soIfcLengthMeasure, so both the s and the so pieces are
		/// dropped from the field name.
		/// </summary>
		public static readonly IfcVectorDesc List_1_List_1_2_IfcLengthMeasure = new IfcVectorDesc(Module1.List_1_sList_1_2_soIfcLengthMeasure(), false);
		public static readonly IfcVectorDesc List_1_List_2_2_IfcLengthMeasure = new IfcVectorDesc(Module1.List_1_sList_2_2_soIfcLengthMeasure(), false);
		public static readonly IfcVectorDesc List_1_List_2_2_IfcParameterValue = new IfcVectorDesc(Module1.List_1_sList_2_2_soIfcParameterValue(), false);
		public static readonly IfcVectorDesc List_1_List_3_3_IfcLengthMeasure = new IfcVectorDesc(Module1.List_1_sList_3_3_soIfcLengthMeasure(), false);
		public static readonly IfcVectorDesc List_1_List_3_3_IfcNormalisedRatioMeasure = new IfcVectorDesc(Module1.List_1_sList_3_3_soIfcNormalisedRatioMeasure(), false);
		public static readonly IfcVectorDesc List_1_List_3_3_IfcParameterValue = new IfcVectorDesc(Module1.List_1_sList_3_3_soIfcParameterValue(), false);
		public static readonly IfcVectorDesc List_1_List_3_3_IfcPositiveInteger = new IfcVectorDesc(Module1.List_1_sList_3_3_soIfcPositiveInteger(), false);
		public static readonly IfcVectorDesc List_1_List_3_IfcPositiveInteger = new IfcVectorDesc(Module1.List_1_sList_3_soIfcPositiveInteger(), false);
		/// <summary>
		/// List_1_unsigned_int sorts after every List_1_List_ field, because lowercase u follows
		/// uppercase L ordinally. It sorts before List_2_2_IfcGridAxis because the digit 1 precedes
		/// 2.
		/// </summary>
		public static readonly IfcVectorDesc List_1_unsigned_int = new IfcVectorDesc(Module1.List_1_sounsigned_int(), false);
		public static readonly IfcVectorDesc List_2_2_IfcGridAxis = new IfcVectorDesc(Module1.List_2_2_soIfcGridAxis(), false);
		public static readonly IfcVectorDesc List_2_2_IfcLengthMeasure = new IfcVectorDesc(Module1.List_2_2_soIfcLengthMeasure(), false);
		public static readonly IfcVectorDesc List_2_2_IfcParameterValue = new IfcVectorDesc(Module1.List_2_2_soIfcParameterValue(), false);
		public static readonly IfcVectorDesc List_2_2_IfcVector = new IfcVectorDesc(Module1.List_2_2_soIfcVector(), false);
		public static readonly IfcVectorDesc List_2_3_IfcLengthMeasure = new IfcVectorDesc(Module1.List_2_3_soIfcLengthMeasure(), false);
		public static readonly IfcVectorDesc List_2_3_IfcReal = new IfcVectorDesc(Module1.List_2_3_soIfcReal(), false);
		/// <summary>
		/// List_2_3_double closes the List_2_3 group after List_2_3_IfcLengthMeasure and
		/// List_2_3_IfcReal, since lowercase d sorts after every uppercase element name.
		/// </summary>
		public static readonly IfcVectorDesc List_2_3_double = new IfcVectorDesc(Module1.List_2_3_sodouble(), false);
		public static readonly IfcVectorDesc List_2_IfcAxis2Placement3D = new IfcVectorDesc(Module1.List_2_soIfcAxis2Placement3D(), false);
		public static readonly IfcVectorDesc List_2_IfcCartesianPoint = new IfcVectorDesc(Module1.List_2_soIfcCartesianPoint(), false);
		public static readonly IfcVectorDesc List_2_IfcDistanceExpression = new IfcVectorDesc(Module1.List_2_soIfcDistanceExpression(), false);
		/// <summary>
		/// List_0_IfcInteger, List_1_IfcInteger and List_2_IfcInteger are three separate
		/// descriptors, and only the prefix tells them apart.
		/// </summary>
		public static readonly IfcVectorDesc List_2_IfcInteger = new IfcVectorDesc(Module1.List_2_soIfcInteger(), false);
		public static readonly IfcVectorDesc List_2_IfcParameterValue = new IfcVectorDesc(Module1.List_2_soIfcParameterValue(), false);
		public static readonly IfcVectorDesc List_2_IfcPositiveInteger = new IfcVectorDesc(Module1.List_2_soIfcPositiveInteger(), false);
		public static readonly IfcVectorDesc List_2_IfcPositiveLengthMeasure = new IfcVectorDesc(Module1.List_2_soIfcPositiveLengthMeasure(), false);
		public static readonly IfcVectorDesc List_2_IfcProfileDef = new IfcVectorDesc(Module1.List_2_soIfcProfileDef(), false);
		public static readonly IfcVectorDesc List_2_IfcReal = new IfcVectorDesc(Module1.List_2_soIfcReal(), false);
		public static readonly IfcVectorDesc List_2_IfcStructuralLoad = new IfcVectorDesc(Module1.List_2_soIfcStructuralLoad(), false);
		/// <summary>
		/// List_2_List_2_IfcCartesianPoint comes from List_2_sList_2_soIfcCartesianPoint. It is
		/// distinct from List_2_IfcCartesianPoint and List_3_IfcCartesianPoint, whose names have no
		/// inner List_ part.
		/// </summary>
		public static readonly IfcVectorDesc List_2_List_2_IfcCartesianPoint = new IfcVectorDesc(Module1.List_2_sList_2_soIfcCartesianPoint(), false);
		public static readonly IfcVectorDesc List_2_List_2_IfcReal = new IfcVectorDesc(Module1.List_2_sList_2_soIfcReal(), false);
		public static readonly IfcVectorDesc List_2_double = new IfcVectorDesc(Module1.List_2_sodouble(), false);
		public static readonly IfcVectorDesc List_3_3_IfcLengthMeasure = new IfcVectorDesc(Module1.List_3_3_soIfcLengthMeasure(), false);
		public static readonly IfcVectorDesc List_3_3_IfcNormalisedRatioMeasure = new IfcVectorDesc(Module1.List_3_3_soIfcNormalisedRatioMeasure(), false);
		public static readonly IfcVectorDesc List_3_3_IfcParameterValue = new IfcVectorDesc(Module1.List_3_3_soIfcParameterValue(), false);
		public static readonly IfcVectorDesc List_3_3_IfcPositiveInteger = new IfcVectorDesc(Module1.List_3_3_soIfcPositiveInteger(), false);
		public static readonly IfcVectorDesc List_3_3_IfcRatioMeasure = new IfcVectorDesc(Module1.List_3_3_soIfcRatioMeasure(), false);
		/// <summary>
		/// List_3_4_int is the only List_3_4 entry, and it sorts before List_3_IfcCartesianPoint
		/// because 4 precedes I.
		/// </summary>
		public static readonly IfcVectorDesc List_3_4_int = new IfcVectorDesc(Module1.List_3_4_soint(), false);
		public static readonly IfcVectorDesc List_3_IfcCartesianPoint = new IfcVectorDesc(Module1.List_3_soIfcCartesianPoint(), false);
		public static readonly IfcVectorDesc List_3_IfcPositiveInteger = new IfcVectorDesc(Module1.List_3_soIfcPositiveInteger(), false);
		public static readonly IfcVectorDesc List_3_IfcTextureVertex = new IfcVectorDesc(Module1.List_3_soIfcTextureVertex(), false);
		/// <summary>
		/// Set_0_IfcCurve and Set_1_IfcCurve are separate descriptors, from Set_0_soIfcCurve and
		/// Set_1_soIfcCurve. In the same way, List_ and Set_ fields that share an element name stay
		/// distinct.
		/// </summary>
		public static readonly IfcVectorDesc Set_0_IfcCurve = new IfcVectorDesc(Module1.Set_0_soIfcCurve(), false);
		public static readonly IfcVectorDesc Set_0_IfcPresentationStyle = new IfcVectorDesc(Module1.Set_0_soIfcPresentationStyle(), false);
		/// <summary>
		/// Set_0_IfcPresentationStyle precedes Set_0_IfcPresentationStyleSelect, since a name sorts
		/// before any longer name it prefixes. These two and Set_1_IfcPresentationStyleSelect are
		/// all separate descriptors.
		/// </summary>
		public static readonly IfcVectorDesc Set_0_IfcPresentationStyleSelect = new IfcVectorDesc(Module1.Set_0_soIfcPresentationStyleSelect(), false);
		public static readonly IfcVectorDesc Set_1_2_IfcTrimmingSelect = new IfcVectorDesc(Module1.Set_1_2_soIfcTrimmingSelect(), false);
		public static readonly IfcVectorDesc Set_1_5_IfcSurfaceStyleElementSelect = new IfcVectorDesc(Module1.Set_1_5_soIfcSurfaceStyleElementSelect(), false);
		public static readonly IfcVectorDesc Set_1_IfcActorSelect = new IfcVectorDesc(Module1.Set_1_soIfcActorSelect(), false);
		public static readonly IfcVectorDesc Set_1_IfcAppliedValue = new IfcVectorDesc(Module1.Set_1_soIfcAppliedValue(), false);
		public static readonly IfcVectorDesc Set_1_IfcApproval = new IfcVectorDesc(Module1.Set_1_soIfcApproval(), false);
		public static readonly IfcVectorDesc Set_1_IfcBoundaryCurve = new IfcVectorDesc(Module1.Set_1_soIfcBoundaryCurve(), false);
		public static readonly IfcVectorDesc Set_1_IfcClassificationItem = new IfcVectorDesc(Module1.Set_1_soIfcClassificationItem(), false);
		public static readonly IfcVectorDesc Set_1_IfcClassificationNotationFacet = new IfcVectorDesc(Module1.Set_1_soIfcClassificationNotationFacet(), false);
		public static readonly IfcVectorDesc Set_1_IfcClassificationNotationSelect = new IfcVectorDesc(Module1.Set_1_soIfcClassificationNotationSelect(), false);
		public static readonly IfcVectorDesc Set_1_IfcClassificationSelect = new IfcVectorDesc(Module1.Set_1_soIfcClassificationSelect(), false);
		public static readonly IfcVectorDesc Set_1_IfcClosedShell = new IfcVectorDesc(Module1.Set_1_soIfcClosedShell(), false);
		public static readonly IfcVectorDesc Set_1_IfcConnectedFaceSet = new IfcVectorDesc(Module1.Set_1_soIfcConnectedFaceSet(), false);
		public static readonly IfcVectorDesc Set_1_IfcConstraint = new IfcVectorDesc(Module1.Set_1_soIfcConstraint(), false);
		public static readonly IfcVectorDesc Set_1_IfcCovering = new IfcVectorDesc(Module1.Set_1_soIfcCovering(), false);
		public static readonly IfcVectorDesc Set_1_IfcCurve = new IfcVectorDesc(Module1.Set_1_soIfcCurve(), false);
		public static readonly IfcVectorDesc Set_1_IfcDayInMonthNumber = new IfcVectorDesc(Module1.Set_1_soIfcDayInMonthNumber(), false);
		public static readonly IfcVectorDesc Set_1_IfcDayInWeekNumber = new IfcVectorDesc(Module1.Set_1_soIfcDayInWeekNumber(), false);
		public static readonly IfcVectorDesc Set_1_IfcDefinitionSelect = new IfcVectorDesc(Module1.Set_1_soIfcDefinitionSelect(), false);
		public static readonly IfcVectorDesc Set_1_IfcDerivedUnitElement = new IfcVectorDesc(Module1.Set_1_soIfcDerivedUnitElement(), false);
		public static readonly IfcVectorDesc Set_1_IfcDistributionControlElement = new IfcVectorDesc(Module1.Set_1_soIfcDistributionControlElement(), false);
		public static readonly IfcVectorDesc Set_1_IfcDocumentInformation = new IfcVectorDesc(Module1.Set_1_soIfcDocumentInformation(), false);
		public static readonly IfcVectorDesc Set_1_IfcDocumentReference = new IfcVectorDesc(Module1.Set_1_soIfcDocumentReference(), false);
		public static readonly IfcVectorDesc Set_1_IfcDocumentSelect = new IfcVectorDesc(Module1.Set_1_soIfcDocumentSelect(), false);
		public static readonly IfcVectorDesc Set_1_IfcDraughtingCalloutElement = new IfcVectorDesc(Module1.Set_1_soIfcDraughtingCalloutElement(), false);
		public static readonly IfcVectorDesc Set_1_IfcElement = new IfcVectorDesc(Module1.Set_1_soIfcElement(), false);
		public static readonly IfcVectorDesc Set_1_IfcFace = new IfcVectorDesc(Module1.Set_1_soIfcFace(), false);
		public static readonly IfcVectorDesc Set_1_IfcFaceBound = new IfcVectorDesc(Module1.Set_1_soIfcFaceBound(), false);
		public static readonly IfcVectorDesc Set_1_IfcFillAreaStyleTileShapeSelect = new IfcVectorDesc(Module1.Set_1_soIfcFillAreaStyleTileShapeSelect(), false);
		public static readonly IfcVectorDesc Set_1_IfcFillStyleSelect = new IfcVectorDesc(Module1.Set_1_soIfcFillStyleSelect(), false);
		public static readonly IfcVectorDesc Set_1_IfcGeometricSetSelect = new IfcVectorDesc(Module1.Set_1_soIfcGeometricSetSelect(), false);
		public static readonly IfcVectorDesc Set_1_IfcLayeredItem = new IfcVectorDesc(Module1.Set_1_soIfcLayeredItem(), false);
		public static readonly IfcVectorDesc Set_1_IfcLibraryReference = new IfcVectorDesc(Module1.Set_1_soIfcLibraryReference(), false);
		public static readonly IfcVectorDesc Set_1_IfcMaterial = new IfcVectorDesc(Module1.Set_1_soIfcMaterial(), false);
		public static readonly IfcVectorDesc Set_1_IfcMaterialConstituent = new IfcVectorDesc(Module1.Set_1_soIfcMaterialConstituent(), false);
		public static readonly IfcVectorDesc Set_1_IfcMonthInYearNumber = new IfcVectorDesc(Module1.Set_1_soIfcMonthInYearNumber(), false);
		public static readonly IfcVectorDesc Set_1_IfcObject = new IfcVectorDesc(Module1.Set_1_soIfcObject(), false);
		public static readonly IfcVectorDesc Set_1_IfcObjectDefinition = new IfcVectorDesc(Module1.Set_1_soIfcObjectDefinition(), false);
		public static readonly IfcVectorDesc Set_1_IfcOrganization = new IfcVectorDesc(Module1.Set_1_soIfcOrganization(), false);
		public static readonly IfcVectorDesc Set_1_IfcPerson = new IfcVectorDesc(Module1.Set_1_soIfcPerson(), false);
		public static readonly IfcVectorDesc Set_1_IfcPhysicalQuantity = new IfcVectorDesc(Module1.Set_1_soIfcPhysicalQuantity(), false);
		public static readonly IfcVectorDesc Set_1_IfcPresentationStyleAssignment = new IfcVectorDesc(Module1.Set_1_soIfcPresentationStyleAssignment(), false);
		public static readonly IfcVectorDesc Set_1_IfcPresentationStyleSelect = new IfcVectorDesc(Module1.Set_1_soIfcPresentationStyleSelect(), false);
		public static readonly IfcVectorDesc Set_1_IfcProduct = new IfcVectorDesc(Module1.Set_1_soIfcProduct(), false);
		public static readonly IfcVectorDesc Set_1_IfcProperty = new IfcVectorDesc(Module1.Set_1_soIfcProperty(), false);
		public static readonly IfcVectorDesc Set_1_IfcPropertySetDefinition = new IfcVectorDesc(Module1.Set_1_soIfcPropertySetDefinition(), false);
		public static readonly IfcVectorDesc Set_1_IfcPropertyTemplate = new IfcVectorDesc(Module1.Set_1_soIfcPropertyTemplate(), false);
		public static readonly IfcVectorDesc Set_1_IfcReinforcementBarProperties = new IfcVectorDesc(Module1.Set_1_soIfcReinforcementBarProperties(), false);
		/// <summary>
		/// Set_1_IfcRelaxation sorts after Set_1_IfcReinforcementBarProperties because i precedes l
		/// in the third letter of Rei and Rel.
		/// </summary>
		public static readonly IfcVectorDesc Set_1_IfcRelaxation = new IfcVectorDesc(Module1.Set_1_soIfcRelaxation(), false);
		public static readonly IfcVectorDesc Set_1_IfcRepresentationContext = new IfcVectorDesc(Module1.Set_1_soIfcRepresentationContext(), false);
		public static readonly IfcVectorDesc Set_1_IfcRepresentationItem = new IfcVectorDesc(Module1.Set_1_soIfcRepresentationItem(), false);
		public static readonly IfcVectorDesc Set_1_IfcResourceObjectSelect = new IfcVectorDesc(Module1.Set_1_soIfcResourceObjectSelect(), false);
		public static readonly IfcVectorDesc Set_1_IfcRoot = new IfcVectorDesc(Module1.Set_1_soIfcRoot(), false);
		public static readonly IfcVectorDesc Set_1_IfcShell = new IfcVectorDesc(Module1.Set_1_soIfcShell(), false);
		public static readonly IfcVectorDesc Set_1_IfcSpatialElement = new IfcVectorDesc(Module1.Set_1_soIfcSpatialElement(), false);
		public static readonly IfcVectorDesc Set_1_IfcSpatialStructureElement = new IfcVectorDesc(Module1.Set_1_soIfcSpatialStructureElement(), false);
		public static readonly IfcVectorDesc Set_1_IfcStructuralLoadGroup = new IfcVectorDesc(Module1.Set_1_soIfcStructuralLoadGroup(), false);
		public static readonly IfcVectorDesc Set_1_IfcStructuralResultGroup = new IfcVectorDesc(Module1.Set_1_soIfcStructuralResultGroup(), false);
		public static readonly IfcVectorDesc Set_1_IfcStyleAssignmentSelect = new IfcVectorDesc(Module1.Set_1_soIfcStyleAssignmentSelect(), false);
		public static readonly IfcVectorDesc Set_1_IfcStyledItem = new IfcVectorDesc(Module1.Set_1_soIfcStyledItem(), false);
		public static readonly IfcVectorDesc Set_1_IfcUnit = new IfcVectorDesc(Module1.Set_1_soIfcUnit(), false);
		public static readonly IfcVectorDesc Set_1_IfcVertexBasedTextureMap = new IfcVectorDesc(Module1.Set_1_soIfcVertexBasedTextureMap(), false);
		public static readonly IfcVectorDesc Set_1_IfcWorkTime = new IfcVectorDesc(Module1.Set_1_soIfcWorkTime(), false);
		/// <summary>
		/// Set_2_IfcProfileDef is the only Set_2 entry and the last initializer to run. It is
		/// distinct from List_2_IfcProfileDef, which shares its element name.
		/// </summary>
		public static readonly IfcVectorDesc Set_2_IfcProfileDef = new IfcVectorDesc(Module1.Set_2_soIfcProfileDef(), false);
	}

}
