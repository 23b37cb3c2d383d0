/*
 * Carries publish-options-dialog data: a DsdData, whether the job will publish in the background,
 * and two native pointers. All are fixed at construction and read through get-only properties.
 */
using System;
using System.Runtime.InteropServices;

using Seltevel.PlottingServices;

using Teigha.DatabaseServices;
using Teigha.Runtime;

namespace Seltevel.Publishing
{
  public sealed class PublishUIEventArgs : EventArgs
  {
    private DsdData m_dsddata;
    private bool m_jobwillpublishinbackground;
    private unsafe IUnknown** m_pUnk;
    private unsafe AcPublishUIReactorInfo* m_pPublishUIReactorInfo;
    /// <summary>
    /// The U1 marshalling makes native callers pass the bool as a single byte.
    /// </summary>
    public unsafe PublishUIEventArgs(IUnknown** pUnk, DsdData dsddata,
      AcPublishUIReactorInfo* publishUIReactorInfo, 
      [MarshalAs(UnmanagedType.U1)] bool jobwillpublishinbackground)
    {
      m_dsddata = dsddata;
      m_jobwillpublishinbackground = jobwillpublishinbackground;
      m_pUnk = pUnk;
      m_pPublishUIReactorInfo = publishUIReactorInfo;
    }
    public DsdData DsdData
    {
      get { return m_dsddata; }
    }
    public bool JobWillPublishInBackground
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return (m_jobwillpublishinbackground); }
    }
    /// <summary>
    /// Returns the stored pointer-to-pointer as given to the constructor, under this property name.
    /// </summary>
    public unsafe IUnknown** EffectivePlotOffsetYDevice
    {
      get { return m_pUnk; }
    }
  }
}
