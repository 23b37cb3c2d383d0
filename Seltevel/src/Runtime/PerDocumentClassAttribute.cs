using System;

namespace Seltevel.Runtime
{
    /// <summary>
    /// PerDocumentClassAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true, Inherited = false)]
    public sealed class PerDocumentClassAttribute : Attribute
    {
        /// <summary>
        /// AllowMultiple lets one assembly register several per-document types.
        /// </summary>
        private Type _type;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="name">type of the per-document class</param>
        public PerDocumentClassAttribute(System.Type name)
        {
            _type = name;
        }

        /// <summary>
        /// type of the per-document class
        /// </summary>
        public Type Type
        {
            get { return _type; }
        }

    }
}
