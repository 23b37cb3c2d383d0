// Stands in for the native CAD host: the editor input's half of Seltevel.ApplicationServices.Module1.
namespace Seltevel.ApplicationServices
{
    internal static unsafe partial class Module1
    {
        /// <summary>The managed matrix of a native 4x4 matrix (row by row).</summary>
        internal static Teigha.Geometry.Matrix3d ToMatrix3d1(blm* mtx)
        {
            double[] values = new double[16];
            for (int i = 0; i < 16; i++)
                values[i] = mtx->m[i];
            return new Teigha.Geometry.Matrix3d(values);
        }
    }
}
