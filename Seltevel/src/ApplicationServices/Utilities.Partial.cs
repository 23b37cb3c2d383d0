namespace Seltevel.ApplicationServices
{

internal sealed partial class Utilities
{
  /// <summary>
  /// Fills a result buffer from a managed value: null and false stay nil, true is T, and numbers,
  /// strings, points and object ids take their own type codes. Any other type throws.
  /// </summary>
  internal static unsafe void ObjectToResbuf(object obj, resbuf* rb)
  {
    if (obj == null)
    {
      rb->restype = 5019;
    }
    else if (obj is bool)
    {
      rb->restype = (short)((bool)obj ? 5021 : 5019);
    }
    else if (obj is short)
    {
      rb->restype = 5003;
      rb->rint = (short)obj;
    }
    else if (obj is int)
    {
      rb->restype = 5010;
      rb->rlong = (int)obj;
    }
    else if (obj is double)
    {
      rb->restype = 5001;
      rb->rreal = (double)obj;
    }
    else if (obj is string)
    {
      rb->restype = 5005;
      rb->rstring = global::Module1.acutNewString((string)obj);
    }
    else if (obj is Teigha.Geometry.Point2d)
    {
      Teigha.Geometry.Point2d pt = (Teigha.Geometry.Point2d)obj;
      rb->restype = 5002;
      rb->rpoint[0] = pt.X;
      rb->rpoint[1] = pt.Y;
      rb->rpoint[2] = 0.0;
    }
    else if (obj is Teigha.Geometry.Point3d)
    {
      Teigha.Geometry.Point3d pt = (Teigha.Geometry.Point3d)obj;
      rb->restype = 5009;
      rb->rpoint[0] = pt.X;
      rb->rpoint[1] = pt.Y;
      rb->rpoint[2] = pt.Z;
    }
    else if (obj is Teigha.DatabaseServices.ObjectId)
    {
      rb->restype = 5006;
      rb->rlname0 = ((Teigha.DatabaseServices.ObjectId)obj).OldIdPtr.ToInt64();
      rb->rlname1 = 0;
    }
    else
    {
      throw new System.ArgumentException("The type " + obj.GetType().FullName + " has no result buffer form.");
    }
  }
}

}
