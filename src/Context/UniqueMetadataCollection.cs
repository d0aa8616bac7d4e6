/*
 * Non-generic set of arbitrary objects that ignores null and rejects duplicates. Root metadata
 * objects are matched by FullName; any other object is matched with the equality that
 * ArrayList.Contains uses.
 */
using System.Collections;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Common.Context
{
    public class UniqueMetadataCollection : IEnumerable
    {
        private ArrayList _objects = new ArrayList();

        public void Add(object obj)
        {
            if (obj != null && !Contains(obj))
            {
                _objects.Add(obj);
            }
        }

        public void Remove(object obj)
        {
            // ArrayList.Remove matches by Equals, not by FullName, so a different root instance
            // with the same name is removed only if Equals treats it as equal.
            if (obj != null)
                _objects.Remove(obj);
        }

        public bool Contains(object obj)
        {
            // A root object is compared only with root items, by FullName. A non-root object is
            // never matched through a name.
            if (obj is IRootMetadataObject)
            {
                foreach (var item in _objects)
                {
                    if (item is IRootMetadataObject && ((IRootMetadataObject)obj).FullName == ((IRootMetadataObject)item).FullName)
                    {
                        return true;
                    }
                }
                return false;
            }
            return _objects.Contains(obj);
        }

        public void Clear()
        {
            _objects.Clear();
        }

        public int Count
        {
            get { return _objects.Count; }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _objects.GetEnumerator();
        }
    }
}
