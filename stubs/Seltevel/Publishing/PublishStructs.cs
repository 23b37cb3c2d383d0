// Stands in for the native CAD host: the native structs of publishing. The managed code only passes
// their pointers; the ones in public constructors of event args are public.
public struct IUnknown { }
public struct AcDMMSheetReactorInfo { }
public struct AcDMMEntityReactorInfo { }
public struct AcPublishUIReactorInfo { }
public struct AcPublishBeforeJobInfo { }
public struct AcPublishBeginJobInfo { }
public struct AcPublishAggregationInfo { }
internal struct Ac3dDwfNavTreeNode { }
internal struct MgPublishReactor { }
internal struct MgPublishUIReactor { }
internal struct MgDwfMetadataManagerReactor { }
