namespace Seltevel.DirectModeling
{
  /// <summary>
  /// How thoroughly an audit operation validates a body
  /// </summary>
  public enum AuditValidationLevel
  {
    Medium,
  }
}
