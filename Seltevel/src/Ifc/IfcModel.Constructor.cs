using System;

namespace Seltevel.Ifc
{
    //---------------------------------------------------------------------------
    public sealed partial class IfcModel
    {
        //---------------------------------------------------------------------------
        /// <summary>
        /// Makes an empty native model of the given schema; the wrapper owns it.
        /// </summary>
        /// <param name="setSchema">Setting schema type</param>
        private unsafe IfcModel(IfcSchemaId setSchema)
            : base(new IntPtr(pinvoke.new_Model((Ice.EIfcSchemaId)setSchema)), true)
        {
        }
    }
}
