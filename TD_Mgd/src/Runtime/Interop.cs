/*
 * Turns native results into Teigha.Runtime.Exception: Check expects 0, CheckAds expects RTNORM,
 * and CheckBoolean throws InvalidInput on false; SetAutoDelete decides whether Dispose deletes the
 * wrapped native object.
 */
using System;

namespace Teigha.Runtime
{
  /// <summary>
  /// Turns native status codes into exceptions.
  /// </summary>
  public static class Interop
  {
    /// <summary>Status of a successful ADS-style call.</summary>
    internal const int RTNORM = 5100;

    public static void Check(int status)
    {
      if (status != (int)ErrorStatus.OK)
        throw new Exception((ErrorStatus)status);
    }

    public static void CheckAds(int status)
    {
      // Any other code, such as -5002, becomes an ErrorStatus with no named member, so the message
      // is just the number.
      if (status != RTNORM)
        throw new Exception((ErrorStatus)status);
    }

    public static void CheckBoolean(bool result)
    {
      if (!result)
        throw new Exception(ErrorStatus.InvalidInput);
    }

    public static void SetAutoDelete(DisposableWrapper wrapper, bool autoDelete)
    {
      wrapper.AutoDelete = autoDelete;
    }
  }
}
