/*
 * Reads the hidden model-tree roots from Configs/ModelTree/ModelTree.config under the first
 * resource path. The file is parsed again only when its last-write time differs from the cached
 * one; otherwise the cached array is returned.
 */
using System;
using System.IO;
using VALRELIO.Runtime.Metadata.ModelTree.Element;
using VALRELIO.Runtime.Metadata.ModelTree.Serializer;

namespace VALRELIO.Studio.Common.Context
{
    internal class ModelTreeConfig
    {
        private static string[] _hideRoot;

        internal static string[] GetHideRoots()
        {
            // With no resource path or no config file, a new empty array is returned and the cache
            // is left unchanged.
            if (StudioGlobalContext.ResourcePaths.Count == 0)
                return new string[0];
            string path = StudioGlobalContext.ResourcePaths[0];
            string configPath = Path.Combine(path, "Configs", "ModelTree", "ModelTree.config");
            if (!File.Exists(configPath))
                return new string[0];
            var timeStamp = File.GetLastWriteTime(configPath);
            if (timeStamp != _timeStamp)
            {
                ModelTreesConfig treesConfig = ModelTreeConfigParser.Instance.Parse(configPath);
                _hideRoot = treesConfig.HideRoots;
                _timeStamp = timeStamp;
            }
            return _hideRoot;
        }

        private static DateTime _timeStamp = DateTime.Now;
    }
}
