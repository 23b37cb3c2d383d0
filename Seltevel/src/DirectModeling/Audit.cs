using Seltevel.EditorInput;
using Seltevel.ApplicationServices;
using Seltevel.Colors;
using Seltevel.Internal;
using Seltevel.PropertyPalette;
using Teigha.Runtime;

namespace Seltevel.DirectModeling
{
  /// <summary>
  /// Specifies audit report operation options
  /// </summary>
  public class AuditOptions
  {
    private AuditValidationLevel m_validationLevel ;
    private bool m_fixFlaws;
    private bool m_treatCoincidentFace ;
    private bool m_treatSliverFace;
    private bool m_treatDynamicRangeError;
    private bool m_multiThreadMode ;

    /// <summary>
    /// Constructor. Initialize AuditOptions with default values
    /// </summary>
    public AuditOptions() {
      // Defaults: medium level, no repair, sliver and dynamic-range problems reported, coincident
      // faces ignored, single thread.
      m_validationLevel = AuditValidationLevel.Medium;
      m_fixFlaws = false;
      m_treatCoincidentFace = false;
      m_treatSliverFace = true;
      m_treatDynamicRangeError = true;
      m_multiThreadMode = false;
    }

    /// <summary>
    ///  Gets or sets audit validation level
    /// </summary>
    public AuditValidationLevel Level
    {
      get { return m_validationLevel; }
      set { m_validationLevel = value; }
    }
    /// <summary>
    /// Gets or sets a value specifies to fix flaw when an audit operation runs. <c>True</c> if to fix flaw, <c>false</c> otherwise
    /// </summary>
    public bool FixFlaws
    {
      get { return m_fixFlaws; }
      set { m_fixFlaws = value; }
    }
    /// <summary>
    /// Gets or sets a value specifies to treat coincident faces as ERROR when an audit operation runs. <c>True</c> if to treat, <c>false</c> otherwise
    /// </summary>
    public bool TreatConcidentFaces
    {
      get { return m_treatCoincidentFace; }
      set { m_treatCoincidentFace = value; }
    }
    /// <summary>
    /// Gets or sets a value specifies to treat sliver faces as ERROR when an audit operation runs. <c>True</c> if to treat, <c>false</c> otherwise
    /// </summary>
    public bool TreatSliverFaces
    {
      get { return m_treatSliverFace; }
      set { m_treatSliverFace = value; }
    }
    /// <summary>
    /// Gets or sets a value specifies to treat dynamic range error as ERROR when an audit operation runs. <c>True</c> if to treat, <c>false</c> otherwise
    /// </summary>
    public bool TreatDynamicRangeErrors
    {
      get { return m_treatDynamicRangeError; }
      set { m_treatDynamicRangeError = value; }
    }
    /// <summary>
    /// Gets or sets a value specifies to treat audit operation as multi-thread auditing mode.  <c>True</c> if to treat, <c>false</c> otherwise
    /// </summary>
    public bool MultiThreadedMode
    {
      get { return m_multiThreadMode; }
      set { m_multiThreadMode = value; }
    }
  }

  /// <summary>
  /// Describes a flaw detected during the evaluation of a body
  /// </summary>
  public class AuditFlaw : Teigha.Runtime.DisposableWrapper
  {
#pragma warning disable CS1591
    /// <summary>
    /// This returns the raw native pointer; it is valid only while the wrapper is not disposed.
    /// </summary>
    internal unsafe AuditFlawImpl *GetImpObj() {
      return ((AuditFlawImpl *)UnmanagedObject.ToPointer());
    }
#pragma warning restore CS1591
  }
  /// <summary>
  /// An audit report is the output of an audit operation and gathers information about an evaluated body
  /// </summary>
  public class AuditReport : Teigha.Runtime.DisposableWrapper
  {
#pragma warning disable CS1591     
      internal unsafe AuditReportImpl *GetImpObj() { 
          return ((AuditReportImpl *)(UnmanagedObject.ToPointer()));
      }
#pragma warning restore CS1591
  }

  /// <summary>
  /// Auditor operation base class.  An audit operation is defined by its name, its target entity and the projection direction.
  /// </summary>
  public class AuditOperation : Teigha.Runtime.DisposableWrapper
  {
#pragma warning disable CS1591     
      internal unsafe AuditOperationImpl *GetImpObj() {
          return ((AuditOperationImpl *)UnmanagedObject.ToPointer());
      }
#pragma warning restore CS1591
  }
}
