/*
 * Records which objects changed and which objects each change affects, as a graph of
 * DirtyObjectNode rooted at _startNodes. Add finds or creates the node for the changed object and
 * links the affected object's node beneath it, raising the state of an affected object that is
 * already tracked. GetRefMetadata walks the graph to collect every node that is, or reaches, a
 * given object, plus everything those nodes reach, then filters the result by state and type.
 * Clear(object) walks the graph the same way but unlinks those nodes and empties everything below
 * them. Visited lists keep each recursive walk finite when the graph has cycles.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALRELIO.Studio.Common.Context
{
    public class DirtyObjects
    {
        /// <summary>
        /// Roots of the graph: changed objects passed to Add that were not already tracked, and
        /// affected objects added without a changed object.
        /// </summary>
        private UniqueNodeCollection _startNodes = new UniqueNodeCollection();

        /// <summary>
        /// 获取满足条件的对象
        /// </summary>
        /// <typeparam name="T">满足的类型</typeparam>
        /// <param name="dirtyState">满足条件状态</param>
        public T[] GetRefMetadata<T>(object metadataObject, DirtyState dirtyState)
        {
            // Example: with A->B->C and A->D, asking for C marks C, B and A as reaching it, and
            // AddAll then pulls in D, so allNodes is {C, B, A, D}.
            List<DirtyObjectNode> allNodes = new List<DirtyObjectNode>();
            // Collects every node that is, or reaches, the given object, plus everything those
            // nodes reach; the fresh lists stop cycles and remember the nodes found to reach it.
            AddRefNodes(_startNodes, new List<DirtyObjectNode>(), new List<DirtyObjectNode>(), allNodes, metadataObject);

            var returnNodes = new List<T>();
            foreach (var node in allNodes)
            {
                // Keeps a node only if every bit of its state is in dirtyState; for example,
                // Modify|Add passes an Add node but rejects a Delete node. The queried object
                // itself and targets not assignable to T are dropped.
                if ((dirtyState & node.State) == node.State
                    && (!Equals(node.Target, metadataObject)) 
                    && (typeof(T).IsAssignableFrom(node.Target.GetType()))
                    )
                {
                    returnNodes.Add((T)node.Target);
                }
            }
            return returnNodes.ToArray();
        }

        public int GetRefCount<T>(object metadataObject)
        {
            // Passes all three states, so any node linked to the object counts, whatever its
            // state.
            return GetRefMetadata<T>(metadataObject, DirtyState.Modify | DirtyState.Add| DirtyState.Delete).Length;
        }

        /// <summary>
        /// Returns true when some node under nodes is the target or reaches it; visited holds
        /// the nodes walked so cycles end, and refeds those found to reach it, so a later path
        /// through them counts too.
        /// </summary>
        private bool AddRefNodes(UniqueNodeCollection nodes, List<DirtyObjectNode> visited, List<DirtyObjectNode> refeds, List<DirtyObjectNode> added, object metadata)
        {

            // The array is a snapshot, so the recursion cannot change the sequence being looped
            // over.
            DirtyObjectNode[] allNodes = nodes.ToArray();
            bool refed = false;
            foreach (var node in allNodes)
            {
                // A node already proven to reach the target counts again on this path without
                // being walked a second time.
                if (refeds.Contains(node))
                    refed = true;
                else if (!visited.Contains(node) && !added.Contains(node))
                {
                    visited.Add(node);
                    if (Equals(node.Target, metadata) || AddRefNodes(node.RefNodes, visited, refeds, added, metadata))
                    {
                        refeds.Add(node);
                        added.Add(node);
                        // A node that reaches the target brings in its whole subtree, including
                        // branches that never lead to the target.
                        AddAll(node.RefNodes, added);
                        refed = true;
                    }
                }
            }
            return refed;
        }

        private void AddAll(UniqueNodeCollection nodes, List<DirtyObjectNode> added)
        {
            foreach (var node in nodes)
            {
                // The check against added stops both duplicates and endless recursion on cycles.
                if (!added.Contains(node))
                {
                    added.Add(node);
                    AddAll(node.RefNodes, added);
                }
            }
        }

        public void Clear(object metadata)
        {
            Remove(_startNodes, new List<DirtyObjectNode>(), new List<DirtyObjectNode>(), metadata);
        }

        /// <summary>
        /// Unlinks every node that is, or reaches, the target and empties everything below it; the
        /// graph is changed in place. refeds keeps the nodes found to reach it, so a node met again on
        /// another path is unlinked there too.
        /// </summary>
        private bool Remove(UniqueNodeCollection nodes, List<DirtyObjectNode> visited, List<DirtyObjectNode> refeds, object metadata)
        {
            DirtyObjectNode[] allNodes = nodes.ToArray();
            bool refed = false;
            foreach (var node in allNodes)
            {
                if (refeds.Contains(node))
                {
                    // Unlinks a node that was proven, on an earlier path, to reach the target
                    // wherever else it is linked.
                    nodes.Remove(node);
                    refed = true;
                }
                else if (!visited.Contains(node))
                {
                    visited.Add(node);
                    if (Equals(node.Target, metadata) || Remove(node.RefNodes, visited, refeds, metadata))
                    {
                        refeds.Add(node);
                        nodes.Remove(node);
                        // The unlinked node still holds its children, so its subtree is emptied
                        // separately.
                        RemoveAll(node.RefNodes);
                        refed = true;
                    }
                }
            }
            return refed;
        }

        private void RemoveAll(UniqueNodeCollection nodes)
        {
            // The snapshot is taken before Clear so the children can still be visited. Because
            // each collection is cleared before recursing, a cycle that comes back to an emptied
            // node finds no children and stops.
            DirtyObjectNode[] allNodes = nodes.ToArray();
            nodes.Clear();
            foreach (var node in allNodes)
            {
                RemoveAll(node.RefNodes);
            }
        }

        /// <summary>
        /// 添加要修改的对象
        /// </summary>
        /// <param name="dirtyObject">改变的对象</param>
        /// <param name="influceObject">被影响到的对象</param>
        /// <param name="influceState">被影响到对象的状态</param>
        public void Add(object dirtyObject, object influceObject, DirtyState influceState)
        {
            // Snapshot of every node reachable from the roots; if several targets are equal, the
            // last match wins.
            DirtyObjectNode[] allNodes = AllDirtyObjects;
            DirtyObjectNode dirtyNode = null;
            DirtyObjectNode influceNode = null;
            foreach (DirtyObjectNode node in allNodes)
            {
                //存在过
                if (dirtyObject != null && Equals(node.Target, dirtyObject))
                    dirtyNode = node;
                if (Equals(node.Target, influceObject))
                {
                    influceNode = node;
                    //对于添加过的元素进行状态改变
                    if (influceState > influceNode.State)
                        influceNode.State = influceState;
                }

            }
            // A changed object that already exists as a child node is reused and is not also made
            // a root.
            if (dirtyNode == null && dirtyObject != null)
            {
                dirtyNode = new DirtyObjectNode(dirtyObject) { State = DirtyState.Modify };
                _startNodes.Add(dirtyNode);
            }
            if (influceNode == null && influceObject != null)
                influceNode = new DirtyObjectNode(influceObject) { State = influceState };
            if (influceNode != null)
            {
                if (dirtyNode != null)
                    dirtyNode.RefNodes.Add(influceNode);
                else
                    this._startNodes.Add(influceNode);
            }
        }

        /// <summary>
        /// 将所有的引用对象放入返回的集合中
        /// </summary>
        private DirtyObjectNode[] AllDirtyObjects
        {
            get
            {
                List<DirtyObjectNode> allNodes = new List<DirtyObjectNode>();
                AddAllDirtyObjects(this._startNodes, allNodes);
                return allNodes.ToArray();
            }
        }

        private static void AddAllDirtyObjects(IEnumerable<DirtyObjectNode> nodes,
            List<DirtyObjectNode> nodeCollect)
        {
            foreach (DirtyObjectNode node in nodes)
            {
                // The Contains check skips nodes already collected, so shared nodes appear once
                // and cycles end. The list ends up in depth-first order.
                if (!nodeCollect.Contains(node))
                {
                    nodeCollect.Add(node);
                    AddAllDirtyObjects(node.RefNodes, nodeCollect);
                }
            }
        }
    }
}
