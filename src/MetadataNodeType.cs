/*
 * Kinds of metadata node with explicit integer values; the numbering has gaps and Unknown is 100,
 * so code that stores or compares these numbers must use the listed values, not declaration
 * positions.
 */
namespace VALRELIO.Studio.Common
{
    public enum MetadataNodeType
    {
		Project = 0,

		Entity = 1,

		Enum = 2,

		Query = 3,

		Relation = 4,

		Service = 5,

		Table = 6,

		Page = 7,

		Package = 10,

		BizComponent = 17,

		Resource = 21,

		NamedSql = 22,

		Poco = 24,

		Packages = 31,

        BizDim = 32,

         DataDict = 33,

         Diagram = 34,

         VirtualNode = 37,

         BizForm = 38,

        BizFormTemplate = 39,
		
        BIDim=44,
		BITheme=45,
        BizFormDetailTemplate=47,

        BizDataType = 48,

        Unknown = 100
    }
}
