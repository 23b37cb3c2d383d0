// Stands in for the CAD program (thcad.exe): the drawing commands of the editor input's stand-in
// (Host.EditorInput.Seltevel.cs, compiled only when Seltevel is part of the build).
namespace Thcad
{
    public static partial class Host
    {
        /// <summary>Adds LINE, CIRCLE and POINT, which put entities into the current drawing.</summary>
        static partial void RegisterEditorInput();
    }
}
