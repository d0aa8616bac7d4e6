// Stand-in for the outside metadata runtime assembly: only the members this library uses.
namespace VALRELIO.Runtime.Metadata.Model
{
    /// <summary>
    /// A root metadata object, known by its full name.
    /// </summary>
    public interface IRootMetadataObject
    {
        string FullName { get; }
    }

    public enum RootObjectType
    {
    }
}
