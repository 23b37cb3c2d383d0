/*
 * Exposes a fixed table of native SelectorDesc descriptors as public static readonly wrappers.
 * Each wrapper is built with autoDelete false from the pointer a parameterless Module1 function
 * returns. All fields are set once, in textual order, when the type is first initialized, and
 * every caller then shares the same instance per field. Name reads a zero-terminated byte string
 * from the native descriptor and copies it into a managed string. The wrappers never free their
 * native objects, since DeleteUnmanagedObject is empty.
 */
namespace Seltevel.Ifc
{
	using global::System;
	using global::System.Runtime.InteropServices;
	using global::System.Collections.Generic;
	using global::Teigha.Runtime;
	using global::Ice.IfcApi;




	public sealed partial class IfcSelectorDesc : DisposableWrapper
	{
		/// <summary>
		/// Left empty, so neither Dispose nor finalization of a selector wrapper passes its native
		/// descriptor to any Module1 call. Only the managed wrapper is affected, which matches the
		/// static fields here being created with autoDelete false.
		/// </summary>
		protected sealed override unsafe void DeleteUnmanagedObject()
		{
		}

		/// <summary>
		/// Reinterprets the stored IntPtr as a SelectorDesc pointer with no null check. A wrapper
		/// over a zero pointer yields a null pointer to whichever Module1 function receives it.
		/// </summary>
		internal unsafe SelectorDesc* GetImpObj()
		{
			return (SelectorDesc*)UnmanagedObject.ToPointer();
		}

		/// <summary>
		/// new string(sbyte*) copies bytes up to the first zero byte and decodes them with the
		/// platform's default encoding, so the result is a managed copy of the name.
		/// </summary>
		public unsafe string Name {
			get {
				sbyte* name = Module1.smd(GetImpObj());
				GC.KeepAlive(this);
				return new string(name);
			}
		}

		/// <summary>
		/// Every field below repeats this pattern: one call to a parameterless Module1 function,
		/// whose pointer is wrapped with autoDelete false. If any one of those calls throws, static
		/// initialization of the whole class fails. Each later use of IfcSelectorDesc then throws
		/// TypeInitializationException, not only the field whose call failed.
		/// </summary>
		public static readonly IfcSelectorDesc IfcActorSelect = new IfcSelectorDesc(Module1.sgm(), false);
		/// <summary>
		/// Names are kept in ordinal order, so IfcAppliedValueSelect follows IfcActorSelect, and
		/// IfcClassificationNotationSelect precedes IfcClassificationReferenceSelect and
		/// IfcClassificationSelect. Placing a new entry where its name sorts keeps the list
		/// searchable by eye.
		/// </summary>
		public static readonly IfcSelectorDesc IfcAppliedValueSelect = new IfcSelectorDesc(Module1.sgn(), false);
		public static readonly IfcSelectorDesc IfcAxis2Placement = new IfcSelectorDesc(Module1.sgo(), false);
		public static readonly IfcSelectorDesc IfcBendingParameterSelect = new IfcSelectorDesc(Module1.sgp(), false);
		public static readonly IfcSelectorDesc IfcBooleanOperand = new IfcSelectorDesc(Module1.sgq(), false);
		public static readonly IfcSelectorDesc IfcCharacterStyleSelect = new IfcSelectorDesc(Module1.sgr(), false);
		public static readonly IfcSelectorDesc IfcClassificationNotationSelect = new IfcSelectorDesc(Module1.sgs(), false);
		public static readonly IfcSelectorDesc IfcClassificationReferenceSelect = new IfcSelectorDesc(Module1.sgt(), false);
		public static readonly IfcSelectorDesc IfcClassificationSelect = new IfcSelectorDesc(Module1.sgu(), false);
		public static readonly IfcSelectorDesc IfcColour = new IfcSelectorDesc(Module1.sgv(), false);
		/// <summary>
		/// IfcColour and IfcColourOrFactor come from separate Module1 calls. One name being a
		/// prefix of the other does not make either descriptor an alias of the other.
		/// </summary>
		public static readonly IfcSelectorDesc IfcColourOrFactor = new IfcSelectorDesc(Module1.sgw(), false);
		public static readonly IfcSelectorDesc IfcConditionCriterionSelect = new IfcSelectorDesc(Module1.sgx(), false);
		public static readonly IfcSelectorDesc IfcCoordinateReferenceSystemSelect = new IfcSelectorDesc(Module1.sgy(), false);
		public static readonly IfcSelectorDesc IfcCsgSelect = new IfcSelectorDesc(Module1.sgz(), false);
		public static readonly IfcSelectorDesc IfcCurveFontOrScaledCurveFontSelect = new IfcSelectorDesc(Module1.sg0(), false);
		public static readonly IfcSelectorDesc IfcCurveOrEdgeCurve = new IfcSelectorDesc(Module1.sg1(), false);
		public static readonly IfcSelectorDesc IfcCurveStyleFontSelect = new IfcSelectorDesc(Module1.sg2(), false);
		public static readonly IfcSelectorDesc IfcDateTimeSelect = new IfcSelectorDesc(Module1.sg3(), false);
		public static readonly IfcSelectorDesc IfcDefinedSymbolSelect = new IfcSelectorDesc(Module1.sg4(), false);
		public static readonly IfcSelectorDesc IfcDefinitionSelect = new IfcSelectorDesc(Module1.sg5(), false);
		public static readonly IfcSelectorDesc IfcDerivedMeasureValue = new IfcSelectorDesc(Module1.sg6(), false);
		public static readonly IfcSelectorDesc IfcDocumentSelect = new IfcSelectorDesc(Module1.sg7(), false);
		public static readonly IfcSelectorDesc IfcDraughtingCalloutElement = new IfcSelectorDesc(Module1.sg8(), false);
		public static readonly IfcSelectorDesc IfcFillAreaStyleTileShapeSelect = new IfcSelectorDesc(Module1.sg9(), false);
		public static readonly IfcSelectorDesc IfcFillStyleSelect = new IfcSelectorDesc(Module1.sha(), false);
		public static readonly IfcSelectorDesc IfcGeometricSetSelect = new IfcSelectorDesc(Module1.shb(), false);
		public static readonly IfcSelectorDesc IfcGridPlacementDirectionSelect = new IfcSelectorDesc(Module1.shc(), false);
		public static readonly IfcSelectorDesc IfcHatchLineDistanceSelect = new IfcSelectorDesc(Module1.shd(), false);
		public static readonly IfcSelectorDesc IfcLayeredItem = new IfcSelectorDesc(Module1.she(), false);
		public static readonly IfcSelectorDesc IfcLibrarySelect = new IfcSelectorDesc(Module1.shf(), false);
		public static readonly IfcSelectorDesc IfcLightDistributionDataSourceSelect = new IfcSelectorDesc(Module1.shg(), false);
		public static readonly IfcSelectorDesc IfcMaterialSelect = new IfcSelectorDesc(Module1.shh(), false);
		public static readonly IfcSelectorDesc IfcMeasureValue = new IfcSelectorDesc(Module1.shi(), false);
		public static readonly IfcSelectorDesc IfcMetricValueSelect = new IfcSelectorDesc(Module1.shj(), false);
		public static readonly IfcSelectorDesc IfcModulusOfRotationalSubgradeReactionSelect = new IfcSelectorDesc(Module1.shk(), false);
		public static readonly IfcSelectorDesc IfcModulusOfSubgradeReactionSelect = new IfcSelectorDesc(Module1.shl(), false);
		public static readonly IfcSelectorDesc IfcModulusOfTranslationalSubgradeReactionSelect = new IfcSelectorDesc(Module1.shm(), false);
		public static readonly IfcSelectorDesc IfcObjectReferenceSelect = new IfcSelectorDesc(Module1.shn(), false);
		public static readonly IfcSelectorDesc IfcOrientationSelect = new IfcSelectorDesc(Module1.sho(), false);
		public static readonly IfcSelectorDesc IfcPointOrVertexPoint = new IfcSelectorDesc(Module1.shp(), false);
		public static readonly IfcSelectorDesc IfcPresentationStyleSelect = new IfcSelectorDesc(Module1.shq(), false);
		public static readonly IfcSelectorDesc IfcProcessSelect = new IfcSelectorDesc(Module1.shr(), false);
		public static readonly IfcSelectorDesc IfcProductRepresentationSelect = new IfcSelectorDesc(Module1.shs(), false);
		public static readonly IfcSelectorDesc IfcProductSelect = new IfcSelectorDesc(Module1.sht(), false);
		public static readonly IfcSelectorDesc IfcPropertySetDefinitionSelect = new IfcSelectorDesc(Module1.shu(), false);
		public static readonly IfcSelectorDesc IfcResourceObjectSelect = new IfcSelectorDesc(Module1.shv(), false);
		public static readonly IfcSelectorDesc IfcResourceSelect = new IfcSelectorDesc(Module1.shw(), false);
		public static readonly IfcSelectorDesc IfcRotationalStiffnessSelect = new IfcSelectorDesc(Module1.shx(), false);
		public static readonly IfcSelectorDesc IfcSegmentIndexSelect = new IfcSelectorDesc(Module1.shy(), false);
		/// <summary>
		/// IfcShell and IfcSolidOrShell are likewise distinct descriptors, and matching on a name
		/// fragment such as Shell would pick up both.
		/// </summary>
		public static readonly IfcSelectorDesc IfcShell = new IfcSelectorDesc(Module1.shz(), false);
		public static readonly IfcSelectorDesc IfcSimpleValue = new IfcSelectorDesc(Module1.sh0(), false);
		public static readonly IfcSelectorDesc IfcSizeSelect = new IfcSelectorDesc(Module1.sh1(), false);
		public static readonly IfcSelectorDesc IfcSolidOrShell = new IfcSelectorDesc(Module1.sh2(), false);
		public static readonly IfcSelectorDesc IfcSpaceBoundarySelect = new IfcSelectorDesc(Module1.sh3(), false);
		public static readonly IfcSelectorDesc IfcSpecularHighlightSelect = new IfcSelectorDesc(Module1.sh4(), false);
		public static readonly IfcSelectorDesc IfcStructuralActivityAssignmentSelect = new IfcSelectorDesc(Module1.sh5(), false);
		public static readonly IfcSelectorDesc IfcStyleAssignmentSelect = new IfcSelectorDesc(Module1.sh6(), false);
		public static readonly IfcSelectorDesc IfcSurfaceOrFaceSurface = new IfcSelectorDesc(Module1.sh7(), false);
		public static readonly IfcSelectorDesc IfcSurfaceStyleElementSelect = new IfcSelectorDesc(Module1.sh8(), false);
		public static readonly IfcSelectorDesc IfcSymbolStyleSelect = new IfcSelectorDesc(Module1.sh9(), false);
		public static readonly IfcSelectorDesc IfcTextFontSelect = new IfcSelectorDesc(Module1.shaa(), false);
		public static readonly IfcSelectorDesc IfcTextStyleSelect = new IfcSelectorDesc(Module1.shba(), false);
		public static readonly IfcSelectorDesc IfcTimeOrRatioSelect = new IfcSelectorDesc(Module1.shca(), false);
		public static readonly IfcSelectorDesc IfcTranslationalStiffnessSelect = new IfcSelectorDesc(Module1.shda(), false);
		public static readonly IfcSelectorDesc IfcTrimmingSelect = new IfcSelectorDesc(Module1.sheb(), false);
		/// <summary>
		/// The fields are static readonly, so the reference cannot be replaced after
		/// initialization, and every caller that reads IfcUnit gets the same wrapper object.
		/// </summary>
		public static readonly IfcSelectorDesc IfcUnit = new IfcSelectorDesc(Module1.shfb(), false);
		public static readonly IfcSelectorDesc IfcValue = new IfcSelectorDesc(Module1.shgb(), false);
		/// <summary>
		/// As the last initializer, this runs after all the earlier ones. No initializer reads
		/// another field, so the textual order decides only the sequence of Module1 calls.
		/// </summary>
		public static readonly IfcSelectorDesc IfcWarpingStiffnessSelect = new IfcSelectorDesc(Module1.shhb(), false);
	}

}
