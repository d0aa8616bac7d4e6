// Stand-in for the outside design-time engine assembly: the library only holds this type.
namespace VALRELIO.Studio.Metadata.Engine
{
    public interface IMetadataDesigntimeEngine
    {
    }
}
