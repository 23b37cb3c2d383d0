// Stands in for the native CAD host: the licence check, the parametric constraints and parameters,
// the modeler thread lock, and the native types of the mechanical components and the audit wrappers.
using System;

namespace SelteVel
{
    internal enum LicensedFeature
    {
        Standard = 0,
        Communicator = 1,
        Bim = 2,
        Mechanical = 3,
    }
}

/// <summary>A native constraint: its type.</summary>
internal struct AcConstraint
{
    internal enum ConstraintType
    {
        Undefined = 0,
        Coincident = 1,
        Concentric = 2,
        Fixed = 3,
        Parallel = 4,
        Perpendicular = 5,
        Horizontal = 6,
        Vertical = 7,
        Angular = 8,
        Diameter = 9,
        Distance = 10,
        Radius = 11,
        Tangent = 12,
        Symmetric = 13,
        Auto = 14,
        Cluster = 15,
    }
}

internal struct AcConstraintsGroup { }
internal struct AcVariable { }
internal struct CyvivikComponentDefinition { }
internal struct CyvivikComponentInstance { }
internal struct AuditFlawImpl { }
internal struct AuditReportImpl { }
internal struct AuditOperationImpl { }
internal struct ModelerThreadLockImpl { }
internal struct AcDbModelerThreadLock { }

internal static unsafe partial class NativeMethods
{
    /// <summary>The constraint behind the handle (null once destroyed).</summary>
    internal static AcConstraint* GetConstraint(ConstraintHandle* handle) => (AcConstraint*)*(IntPtr*)handle;

    internal static AcConstraintsGroup* GetConstraintsGroup(ConstraintsGroupHandle* handle) => (AcConstraintsGroup*)*(IntPtr*)handle;
}

internal static unsafe partial class Module1
{
    /// <summary>The host holds no licence, so it refuses every feature.</summary>
    internal static bool isLicenseAvailable(SelteVel.LicensedFeature feature)
    {
        return false;
    }

    /// <summary>The stand-in has no modeler thread, so a lock block holds nothing to let go of.</summary>
    internal static void thx(AcDbModelerThreadLock* threadLock)
    {
    }

    internal static void Management_Paramerizer_Parameter_Destructor(ParameterImp* p) { }
    internal static void Management_Paramerizer_DesignTable_Destructor(DesignTableImp* p) { }
    internal static void Management_Paramerizer_DesignTableConfiguration_Destructor(DesignTableConfigurationImp* p) { }
    internal static void Management_Paramerizer_DesignTableConfigurationEntry_Destructor(DesignTableConfigurationEntryImp* p) { }

    /// <summary>The variable the parameter block names in its first word.</summary>
    internal static AcVariable* Management_Paramerizer_Parameter_GetImpObj(ParameterImp* p) => p == null ? null : (AcVariable*)*(IntPtr*)p;

    internal static void delete(ParameterImp* p, ulong size) => NativeObjects.Free(p);
    internal static void delete(DesignTableImp* p, ulong size) => NativeObjects.Free(p);
    internal static void delete(DesignTableConfigurationImp* p, ulong size) => NativeObjects.Free(p);
    internal static void delete(DesignTableConfigurationEntryImp* p, ulong size) => NativeObjects.Free(p);
}
