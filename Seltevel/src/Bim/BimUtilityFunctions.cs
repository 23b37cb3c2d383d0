namespace Seltevel.Bim {
  using System;
  using System.Runtime.InteropServices;
  using BimApi;
  using Seltevel.Internal;
  using Teigha.DatabaseServices;

  /// <summary>
  ///BIM utility functions.
  /// </summary>
  public static class BimUtilityFunctions {
    /// <summary>
    ///Check the status.
    ///</summary>
    /// <param name="bimErrorStatus">
    ///<see cref="BimApi.ResultStatus"/>
    ///</param>
    /// <returns>
    ///throws exception in case if bimErrorStatus is not kResSuccess
    ///</returns>
    public static void CheckBimStatus(ResultStatus bimErrorStatus) {
      // Any status other than kResSuccess becomes an exception whose message is the status name as
      // BimResStatus.
      if (bimErrorStatus != ResultStatus.kResSuccess) {
        throw new System.Exception(((BimResStatus)bimErrorStatus).ToString());
      }
    }

    /// <summary>
    ///Gets availability of BIM (if it is at BIM or ARCHITECTURE workspace).
    ///</summary>
    /// <returns>
    ///true if BIM or ARCHITECTURE workspace are active.
    ///</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsBimAvailable() {
      return Module1.IBimUtilityFunctions_IsBimAvailable();
    }
  }
}
