/*
 * Wraps native host-application services and a progress meter for the database layer. UserBreak
 * polls acedUsrBrk and treats any nonzero reply as a requested break.
 */
using System;

using Teigha.Runtime;
using Teigha.Colors;
using Teigha.GraphicsInterface;
using Teigha.DatabaseServices;
using g = Teigha.Colors.Gradient;

using RX = Seltevel.Runtime;
using AX = Teigha.Runtime;
using AWG = Teigha.GraphicsInterface;

using BDB = Seltevel.DatabaseServices;
using AcDb = Teigha.DatabaseServices;

internal class CyvivikHostApplicationServices : Teigha.DatabaseServices.HostApplicationServices
{
    internal CyvivikHostApplicationServices(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}

    public override bool UserBreak()
    {
      int result = CyvivikModule.acedUsrBrk();
      // KeepAlive after the native call keeps this wrapper from being collected while the call
      // runs.
      GC.KeepAlive(this);
      return (result != 0);
    }

    public override string
    AlternateFontName
    {
      get
      {
        throw new System.NotImplementedException();
      }
    }

    public override string
    CompanyName
    {
      get
      {
        throw new System.NotImplementedException();
      }
    }

    public override string
    FontMapFileName
    {
      get
      {
        throw new System.NotImplementedException();
      }
    }

    public override string
    LocalRootFolder
    {
      get
      {
        throw new System.NotImplementedException();
      }
    }
}

internal class CyvivikProgressMeter : Teigha.Runtime.ProgressMeter
{
    /// <summary>
    /// Reinterprets the base's unmanaged pointer as the native progress meter without any type
    /// check, so the wrapper must hold an object of that type.
    /// </summary>
    unsafe protected AcDbHostApplicationProgressMeter* GetImpObj() { return (AcDbHostApplicationProgressMeter*)UnmanagedObject.ToPointer(); }
}
