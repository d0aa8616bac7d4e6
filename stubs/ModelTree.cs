// Stand-in for the outside model-tree assembly: only the members this library uses.
using System.IO;
using System.Xml.Serialization;

namespace VALRELIO.Runtime.Metadata.ModelTree.Element
{
    public class ModelTreesConfig
    {
        public string[] HideRoots { get; set; }
    }
}

namespace VALRELIO.Runtime.Metadata.ModelTree.Serializer
{
    using VALRELIO.Runtime.Metadata.ModelTree.Element;

    /// <summary>
    /// Reads a ModelTree.config file, the XmlSerializer form of ModelTreesConfig.
    /// </summary>
    public class ModelTreeConfigParser
    {
        public static readonly ModelTreeConfigParser Instance = new ModelTreeConfigParser();

        public ModelTreesConfig Parse(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                return (ModelTreesConfig)new XmlSerializer(typeof(ModelTreesConfig)).Deserialize(stream);
            }
        }
    }
}
