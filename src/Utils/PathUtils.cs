/*
 * Returns the directory of the assembly that contains PathUtils, taken from that assembly's
 * Location.
 */
using System.IO;
using System.Reflection;

namespace VALRELIO.Studio.Common.Utils
{
    public class PathUtils
    {
        public static DirectoryInfo GetCurrentAssemblyFolder()
        {
            // GetExecutingAssembly gives the assembly holding this code, not the caller's
            // assembly.
            string path = Assembly.GetExecutingAssembly().Location;
            FileInfo fi = new FileInfo(path);
            return fi.Directory;
        }
    }
}
