/*
 * Tests Teigha's managed wrappers over native objects made by the stub layer, NativeObjects and
 * NativeArrays, without a host session. The tests cover the RX dictionary through its own members
 * and through IDictionary, and two array-backed collections. They also check calls expected to
 * fail with NotImplementedYet and how RXObject.Create picks a wrapper type. NativeObjects.Exists
 * shows afterwards which native objects a Dispose freed.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Runtime;
using Teigha.Stub;
using Xunit;

namespace THCAD.Tests.Teigha
{
    public class TeighaCoreTests
    {
        /// <summary>
        /// NonPublic lets non-public constructors be reached. With a null binder, the default
        /// binder picks the overload from the argument types, and a null argument matches any
        /// reference parameter.
        /// </summary>
        private static T Make<T>(params object[] args)
        {
            return (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);
        }

        private static GraphNode Node()
        {
            // The cast relies on RXObject.Create choosing GraphNode for this class name.
            return (GraphNode)RXObject.Create(NativeObjects.Create("AcDbGraphNode"), true);
        }

        [Fact]
        public void DictionaryFilledWithAtPutReadsBackInKeyOrder()
        {
            using (var dict = (Dictionary)RXObject.Create(NativeObjects.Create("OdRxDictionary"), true))
            using (GraphNode b = Node())
            using (GraphNode a = Node())
            {
                // Keys are inserted as b then a but read back as a, b, so enumeration follows key
                // order, not insertion order.
                dict.AtPut("b", b);
                dict.AtPut("a", a);

                Assert.Equal(2, dict.Count);
                Assert.True(dict.Contains("a"));
                Assert.False(dict.Contains("c"));
                Assert.Equal(a.UnmanagedObject, dict.At("a").UnmanagedObject);
                // A missing key gives null, not an exception.
                Assert.Null(dict.At("c"));
                IDictionary id = dict;
                Assert.Equal(new object[] { "a", "b" }, id.Keys.Cast<object>().ToArray());
                Assert.Equal(new[] { a.UnmanagedObject, b.UnmanagedObject }, id.Values.Cast<RXObject>().Select(v => v.UnmanagedObject).ToArray());
                var seen = new ArrayList();
                foreach (DictionaryEntry e in id)
                    seen.Add(e.Key);
                Assert.Equal(new object[] { "a", "b" }, seen.ToArray());

                dict.Remove("a");
                // Assert.Single enumerates the dictionary, which must now hold just "b".
                Assert.Single(dict);
                Assert.False(dict.Contains("a"));
                Assert.Null(dict.At("a"));
            }
        }

        [Fact]
        public void DictionaryThroughIDictionaryCastsKeysAndValuesAndCannotBeCleared()
        {
            using (var dict = (Dictionary)RXObject.Create(NativeObjects.Create("OdRxDictionary"), true))
            using (GraphNode node = Node())
            {
                IDictionary id = dict;
                // Through IDictionary, a string key and an RXObject value are accepted.
                id["n"] = node;
                Assert.Equal(node.UnmanagedObject, ((RXObject)id["n"]).UnmanagedObject);
                // A non-string key and a non-RXObject value each throw InvalidCastException. Clear
                // is refused, and the dictionary still holds its one entry afterwards.
                Assert.Throws<InvalidCastException>(() => id[1] = node);
                Assert.Throws<InvalidCastException>(() => id.Add("s", "not an RXObject"));
                Assert.Throws<NotSupportedException>(() => id.Clear());
                Assert.Single(dict);
            }
        }

        [Fact]
        public void GraphNodeCollectionIsCountedIndexedEnumeratedAndEdited()
        {
            // Three nodes are made, but the native array holds only the first two.
            GraphNode[] nodes = { Node(), Node(), Node() };
            IntPtr array = NativeArrays.Create("OdDbGraphNodeArray", nodes.Take(2).Select(n => n.UnmanagedObject).ToArray());
            using (var coll = (GraphNodeCollection)DisposableWrapper.Create(typeof(GraphNodeCollection), array, true))
            {
                Assert.Equal(2, coll.Count);
                Assert.Equal(nodes[1].UnmanagedObject, coll[1].UnmanagedObject);
                Assert.Equal(nodes.Take(2).Select(n => n.UnmanagedObject), ((IEnumerable)coll).Cast<GraphNode>().Select(n => n.UnmanagedObject));

                IList list = coll;
                // Inserting node 2 at the front gives [2, 0, 1]. Removing node 0 leaves [2, 1], so
                // index 2 is out of range.
                list.Insert(0, nodes[2]);
                Assert.Equal(0, list.IndexOf(nodes[2]));
                list.Remove(nodes[0]);
                Assert.Equal(new[] { nodes[2].UnmanagedObject, nodes[1].UnmanagedObject }, ((IEnumerable)coll).Cast<GraphNode>().Select(n => n.UnmanagedObject));
                Assert.Throws<ArgumentOutOfRangeException>(() => coll[2]);
            }
            // The collection does not own its nodes.
            Assert.True(NativeObjects.Exists(nodes[0].UnmanagedObject));
            // The nodes are freed by the test itself, since disposing the collection left them
            // alive.
            foreach (GraphNode n in nodes)
                n.Dispose();
        }

        [Fact]
        public void DynamicBlockReferencePropertyCollectionIsCountedIndexedEnumeratedAndFreesItsProperties()
        {
            IntPtr[] props = { NativeObjects.Create("AcDbDynBlockReferenceProperty"), NativeObjects.Create("AcDbDynBlockReferenceProperty") };
            IntPtr array = NativeArrays.Create("OdDbDynBlockReferencePropertyArray", props);
            // The wrapper is built on the native array with the flag true and a null third
            // argument.
            var coll = Make<DynamicBlockReferencePropertyCollection>(array, true, null);

            Assert.Equal(2, coll.Count);
            Assert.Equal(props[1], coll[1].UnmanagedObject);
            Assert.Equal(props, coll.Cast<DynamicBlockReferenceProperty>().Select(p => p.UnmanagedObject));
            var copy = new DynamicBlockReferenceProperty[3];
            // Copying from offset 1 puts props[0] at copy[1] and props[1] at copy[2]. copy[0]
            // stays null.
            coll.CopyTo(copy, 1);
            Assert.Equal(props[0], copy[1].UnmanagedObject);

            // Disposing this collection frees both properties and the array itself, unlike the
            // graph-node collection above.
            coll.Dispose();
            Assert.False(NativeObjects.Exists(props[0]));
            Assert.False(NativeObjects.Exists(array));
        }

        [Fact]
        public void UnfinishedAssociativeCallsAnswerNotImplementedYet()
        {
            // The array wrapper is built over two null object ids.
            var array = Make<AssocArray>(ObjectId.Null, ObjectId.Null);
            var vertex = (VertexRef)RXObject.Create(NativeObjects.Create("AcDbVertexRef"), true);
            Action[] calls =
            {
                () => AssocManager.Initialize(),
                () => AssocManager.HasAssocNetwork(null),
                () => array.ReplaceItems(new[] { new ItemLocator(1, 0, 0) }, new ObjectIdCollection(), vertex),
                () => vertex.CreateEntity(),
            };
            // Each call must throw a Teigha exception. Assert.Throws returns it, so its
            // ErrorStatus can be checked as NotImplementedYet.
            foreach (Action call in calls)
                Assert.Equal(ErrorStatus.NotImplementedYet, Assert.Throws<global::Teigha.Runtime.Exception>(call).ErrorStatus);
            vertex.Dispose();
        }

        [Fact]
        public void RXObjectCreateChoosesTheTypeByWrapperName()
        {
            using (RXObject dict = RXObject.Create(NativeObjects.Create("OdRxDictionary"), true))
            using (RXObject vertex = RXObject.Create(NativeObjects.Create("AcDbVertexRef"), true))
            {
                Assert.IsType<Dictionary>(dict);
                Assert.IsType<VertexRef>(vertex);
            }
            // A zero pointer yields null rather than an exception.
            Assert.Null(RXObject.Create(IntPtr.Zero, true));
            IntPtr unknown = NativeObjects.Create("NoSuchClass");
            // A class name with no wrapper type fails with NotThatKindOfClass. No wrapper takes
            // the pointer, so it is released by hand afterwards.
            Assert.Equal(ErrorStatus.NotThatKindOfClass, Assert.Throws<global::Teigha.Runtime.Exception>(() => RXObject.Create(unknown, true)).ErrorStatus);
            NativeObjects.Release(unknown);
        }
    }
}
