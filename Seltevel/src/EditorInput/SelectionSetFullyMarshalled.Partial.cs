using System;
using System.Collections;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Seltevel.EditorInput
{
    /// <summary>
    /// The rest of SelectionSetFullyMarshalled: a native set is copied whole when the wrapper is
    /// built, so the native set can be freed right after; an id array becomes objects on first use.
    /// </summary>
    internal sealed partial class SelectionSetFullyMarshalled
    {
        private ObjectId[] m_ids;

        internal unsafe SelectionSetFullyMarshalled(NativeSelectionSet* selectionSet)
            : base(IntPtr.Zero, false)
        {
            m_imp = new ArrayList();
            int count = selectionSet != null ? MgdAcEditorReactorDispatcher.acedSSLength(selectionSet) : 0;
            for (int i = 0; i < count; i++)
                m_imp.Add(ReadEntry(selectionSet, i));
        }

        /// <summary>
        /// From a native selection name, whose first word is the native set.
        /// </summary>
        internal unsafe SelectionSetFullyMarshalled(long* selName)
            : this((NativeSelectionSet*)selName[0])
        {
        }

        internal SelectionSetFullyMarshalled(ObjectId[] ids)
            : base(IntPtr.Zero, false)
        {
            m_ids = ids;
        }

        private void CommonConstruct()
        {
            if (m_imp != null)
                return;
            m_imp = new ArrayList();
            foreach (ObjectId id in m_ids)
                m_imp.Add(new SelectedObject(id, SelectionMethod.NonGraphical, IntPtr.Zero));
        }

        public override ObjectId[] GetObjectIds()
        {
            CommonConstruct();
            ObjectId[] ids = new ObjectId[m_imp.Count];
            for (int i = 0; i < ids.Length; i++)
                ids[i] = ((SelectedObject)m_imp[i]).ObjectId;
            return ids;
        }

        /// <summary>
        /// One entry of a native set as the SelectedObject of its selection method: picks carry
        /// their pick point, fence entries the point where the fence crossed.
        /// </summary>
        internal static unsafe SelectedObject ReadEntry(NativeSelectionSet* selectionSet, int index)
        {
            long* name = stackalloc long[2];
            double* pnt = stackalloc double[3];
            int method = 0;
            Teigha.Runtime.Interop.CheckAds(MgdAcEditorReactorDispatcher.acedSSNameX(selectionSet, index, name, &method, pnt));
            ObjectId id = new ObjectId(new IntPtr(name[0]));
            PickPointDescriptor des = new PickPointDescriptor(new Point3d(pnt[0], pnt[1], pnt[2]));
            int subentCount = 0;
            Teigha.Runtime.Interop.CheckAds(MgdAcEditorReactorDispatcher.acedSSSubentLength(selectionSet, index, &subentCount));
            if (subentCount > 0)
                return new SelectedObject(id, ReadSubentities(selectionSet, index, subentCount, id, (SelectionMethod)method, des));
            switch ((SelectionMethod)method)
            {
                case SelectionMethod.PickPoint:
                    return new PickPointSelectedObject(id, SelectionMethod.PickPoint, IntPtr.Zero, des);
                case SelectionMethod.Fence:
                    return new FenceSelectedObject(id, SelectionMethod.Fence, IntPtr.Zero, new PickPointDescriptor[] { des });
                default:
                    return new SelectedObject(id, (SelectionMethod)method, IntPtr.Zero);
            }
        }

        /// <summary>
        /// The sub-entities selected of one entry, each a path to the object with its sub-entity id;
        /// picked ones carry the pick point.
        /// </summary>
        private static unsafe SelectedSubObject[] ReadSubentities(NativeSelectionSet* selectionSet, int index, int count, ObjectId id, SelectionMethod method, PickPointDescriptor des)
        {
            SelectedSubObject[] subs = new SelectedSubObject[count];
            for (int i = 0; i < count; i++)
            {
                int type = 0;
                long subent = 0;
                Teigha.Runtime.Interop.CheckAds(MgdAcEditorReactorDispatcher.acedSSSubentName(selectionSet, index, i, &type, &subent));
                FullSubentityPath path = new FullSubentityPath(new ObjectId[] { id }, new SubentityId((SubentityType)type, new IntPtr(subent)));
                subs[i] = method == SelectionMethod.PickPoint
                    ? new PickPointSelectedSubObject(path, method, IntPtr.Zero, des)
                    : new SelectedSubObject(path, method, IntPtr.Zero);
            }
            return subs;
        }
    }
}
