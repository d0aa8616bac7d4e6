/*
 * Identifies a root metadata object by its full name and type, with value equality so entries can
 * serve as dictionary or set keys.
 */
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Common.Context
{
    public class RootObjectEntry
    {
        public RootObjectEntry()
        {
        }

        public RootObjectEntry(string fullName, RootObjectType metadataType)
        {
            FullName = fullName;
            MetadataType = metadataType;
        }

        public string FullName { get; set; }
        public RootObjectType MetadataType { get; set; }

        public override int GetHashCode()
        {
            const int prime = 31;
            int result = 1;
            // The hash is 31 * (31 * 1 + h(FullName)) + h(MetadataType), and a null FullName
            // contributes 0. This matches Equals, which compares the same two fields.
            result = prime * result + ((FullName == null) ? 0 : FullName.GetHashCode());
            result = prime * result + (MetadataType.GetHashCode());
            return result;
        }

        public override bool Equals(object other)
        {
            if (other == this)
                return true;
            if (other == null)
                return false;
            // Requires the exact runtime type, so an instance of a derived class is never equal to
            // a base instance.
            if (other.GetType() != this.GetType())
                return false;
            RootObjectEntry another = (RootObjectEntry) other;
            // String == compares ordinally, and two null names are equal.
            if (another.FullName != this.FullName)
                return false;
            if (another.MetadataType != this.MetadataType)
                return false;
            return true;
        }
    }
}
