/*
 * Each DirtyObjectNode wraps one changed object with a DirtyState and a set of child nodes it
 * affects, so nodes link into a graph that may contain cycles. UniqueNodeCollection holds those
 * children and rejects a node whose Target is already present. Removal and enumeration work on the
 * node instances themselves, not on their targets.
 */
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Common.Context
{
    public class DirtyObjectNode
    {
        private readonly object _target;
        /// <summary>
        /// Created once and never replaced; callers change a node's links by mutating this
        /// collection through RefNodes.
        /// </summary>
        private UniqueNodeCollection _refNodes = new UniqueNodeCollection();

        public DirtyObjectNode(object target)
        {
            this._target = target;
            // A new node starts as Modify; DirtyObjects.Add overwrites this with an object
            // initializer.
            State = DirtyState.Modify;
        }

        public object Target
        {
            get { return _target; }
        }

        public DirtyState State { get; set; }

        public UniqueNodeCollection RefNodes
        {
            get { return _refNodes; }
        }
    }

    public class UniqueNodeCollection : IEnumerable<DirtyObjectNode>
    {
        private readonly List<DirtyObjectNode> _dirtyNodes = new List<DirtyObjectNode>();

        public void Add(DirtyObjectNode node)
        {
            // A node is a duplicate when its Target equals a stored Target or, for root metadata,
            // shares its FullName.
            if (node != null && !Contains(node.Target))
                _dirtyNodes.Add(node);
        }

        /// <summary>
        /// List.Remove uses default equality, and DirtyObjectNode does not override Equals, so only
        /// this exact node instance is removed, never another node with an equal Target.
        /// </summary>
        public void Remove(DirtyObjectNode dirtyNode)
        {
            if (dirtyNode != null)
                _dirtyNodes.Remove(dirtyNode);
        }

        /// <summary>
        /// A root object is compared only against root targets, by FullName, so a different
        /// instance with the same FullName counts as present; other objects use static
        /// object.Equals, which also accepts null.
        /// </summary>
        private bool Contains(object metadataObject)
        {
            if (metadataObject is IRootMetadataObject)
            {
                return _dirtyNodes.Any(item => (item.Target is IRootMetadataObject)
                    && ((IRootMetadataObject)metadataObject).FullName == ((IRootMetadataObject)item.Target).FullName);
            }
            return _dirtyNodes.Any(node => Equals(node.Target, metadataObject));
        }

        public void Clear()
        {
            _dirtyNodes.Clear();
        }

        public int Count
        {
            get { return _dirtyNodes.Count; }
        }

        /// <summary>
        /// Returns a snapshot, so callers can remove nodes from this collection while iterating the
        /// array.
        /// </summary>
        public DirtyObjectNode[] ToArray()
        {
            return _dirtyNodes.ToArray();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _dirtyNodes.GetEnumerator();
        }



        public IEnumerator<DirtyObjectNode> GetEnumerator()
        {
            return _dirtyNodes.GetEnumerator();
        }
    }
}
