using System;

using Teigha.Runtime;


namespace Seltevel.Ifc
{
    //---------------------------------------------------------------------------
    public sealed partial class IfcModel : DisposableWrapper
    {
        //---------------------------------------------------------------------------
        protected override unsafe void DeleteUnmanagedObject()
        {
            // The native model is released through a single delete call. Unlike the header, there
            // is no separate destruct and free step here.
            IntPtr pObj = this.UnmanagedObject;
            pinvoke.delete_Model((Ice.IfcApi.Model*)pObj.ToPointer());
            // This keeps the wrapper reachable until the native delete has returned.
            GC.KeepAlive(this);
        }

        //---------------------------------------------------------------------------
        internal unsafe Ice.IfcApi.Model* GetImpObj()
        {
            IntPtr ptr = this.UnmanagedObject;
            return((Ice.IfcApi.Model*) ptr.ToPointer());
        }
        //---------------------------------------------------------------------------
        /// <summary>
        /// Constructor for wrapper that wraps an existing object
        /// </summary>
        /// <param name="unmanagedPointer">Pointer to an existing unmanaged object</param>
        /// <param name="autoDelete">Flag that indicates that the unmanaged object should be deleted on Dispose()</param>
        /// <remarks>
        /// If autoDelete flag is true then after Dispose unmanaged object will be destroyed as well
        /// </remarks>
        /// <seealso cref="DisposableWrapper.DisposableWrapper"/>
        internal static IfcModel CreateModel(
            IntPtr unmanagedPointer, bool autoDelete)
        {
            // With autoDelete false, the caller's native model outlives this wrapper and is never
            // freed by it.
            return new IfcModel(unmanagedPointer, autoDelete);
        }
        //---------------------------------------------------------------------------
        /// <summary>
        /// Constructor for wrapper that wraps an existing object
        /// </summary>
        /// <param name="unmanagedPointer">Pointer to an existing unmanaged object</param>
        /// <param name="autoDelete">Flag that indicates that the unmanaged object should be deleted on Dispose()</param>
        /// <remarks>
        /// If autoDelete flag is true then after Dispose unmanaged object will be destroyed as well
        /// </remarks>
        private protected IfcModel(
            IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
                /// <summary>
        /// Empty Model with specified schema
        /// </summary>
        /// <param name="setSchema">Setting schema type</param>
        public static IfcModel CreateModel(IfcSchemaId setSchema)
        {
            // This builds a new native model for the given schema, so the returned wrapper owns
            // it.
            return new IfcModel(setSchema);
        }


        //---------------------------------------------------------------------------
        // Properties

        //---------------------------------------------------------------------------
        /// <summary>
        /// Number of entities in model
        /// </summary>
        public unsafe int NumEntities
        {
            get
            {
                // The native count is narrowed to int before it is returned.
                int retVal = (int)pinvoke.Model_get_NumEntities(this.GetImpObj());
                GC.KeepAlive(this);
                return retVal;
            }

        }
        //---------------------------------------------------------------------------
        /// <summary>
        /// Schema type of model
        /// </summary>
        public unsafe IfcSchemaId SchemaId
        {
            get
            {
                // The cast to IfcSchemaId keeps the numeric value unchanged. The managed and
                // native enums must therefore list their members with the same numbers.
                Ice.EIfcSchemaId retVal = pinvoke.Model_get_SchemaId(this.GetImpObj());
                GC.KeepAlive(this);
                return (IfcSchemaId) retVal;
            }

        }
        //---------------------------------------------------------------------------
        // Functions

        //---------------------------------------------------------------------------
        /// <summary>
        /// Return entity by index
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns></returns>
        public unsafe IfcEntity GetEntity(int index)
        {
            // The native entity is built into a block allocated here. If the call succeeds, the
            // block passes to the returned IfcEntity.
            Ice.IfcApi.Entity* pRet = (Ice.IfcApi.Entity*) pinvoke._new_ncu64((ulong)sizeof(Ice.IfcApi.Entity));
            Ice.IfcApi.Entity* retEntity = null;
            try
            {
                // The index is widened to ulong. A negative index such as -1 becomes
                // 18446744073709551615 rather than a negative number.
                retEntity = (pRet != null) ?
                    pinvoke.Model_GetEntity(this.GetImpObj(),pRet, (ulong)index) : null;
            }
            finally
            {
                // The block is freed here only when no entity came back or the native call threw.
                if (retEntity == null)
                {
                    pinvoke._delete_nc14u64(pRet,(ulong)sizeof(Ice.IfcApi.Entity));
                }
            }
            IntPtr retVal = new IntPtr(retEntity);
            GC.KeepAlive(this);
            // With autoDelete true, disposing the returned IfcEntity frees the native block.
            return IfcEntity.CreateIfcEntity(retVal, true);
        }
    }
}
