using System;
using Teigha.Geometry;

namespace Seltevel.EditorInput {
public partial class PromptDragOptions {
  /// <summary>
  /// Drags the selection until a point is given: the native side calls the sampler with each
  /// cursor point, and the sampler asks the callback for the transform that moves the objects
  /// there.
  /// </summary>
  protected internal override unsafe PromptResult DoIt () {
    DragSamplerType sampler = new DragSamplerType(Sample);
    Double * pnt = stackalloc Double[3];
    InitGet();
    Int32 rc = MgdAcEditorReactorDispatcher.acedDragGen(FormatPrompt(), (m_sel != null) ? m_sel.GetObjectIds() : null, (Int32) m_cursor, sampler, pnt);
    GC.KeepAlive(sampler);
    String s = KeywordInput(rc);
    ApplyDefaults(&rc, ref s);
    return new PromptPointResult((PromptStatus) rc, s, (rc == (Int32) PromptStatus.OK) ? new Point3d(pnt[0], pnt[1], pnt[2]) : new Point3d());
  }
  
  private unsafe Int32 Sample (Double * current, c.BlockTransform * xform) {
    Matrix3d transform = Matrix3d.Identity;
    SamplerStatus status = SamplerStatus.NoChange;
    if (m_callback != null) {
      status = m_callback(new Point3d(current[0], current[1], current[2]), ref transform);
    }
    Double[] values = transform.ToArray();
    for (Int32 i = 0; i < 16; i = i + 1) {
      xform->m[i] = values[i];
    }
    return (Int32) status;
  }
}
}
