/*
 * Holds process-wide static studio settings: culture, environment, install and resource paths,
 * data sources, app URL and display mode. The static constructor creates the lists, so they are
 * non-null at first read, although DataSources has a public setter that can replace it. HideRoots
 * asks ModelTreeConfig on every read. The message container is created lazily, once.
 */
using System.Collections.Generic;
using System.Globalization;

using VALRELIO.Studio.Common.Integration;
using VALRELIO.Studio.Common.Validation;

namespace VALRELIO.Studio.Common.Context
{
    public class StudioGlobalContext
    {
        private static MessageContainer _msgContainer;
        /// <summary>
        /// Assigned in the static constructor before any member can be used, so it is always ready
        /// for MessageContainer.
        /// </summary>
        private static readonly object LOCK;

        static StudioGlobalContext()
        {
            LOCK = new object();
            DataSources = new List<StudioDataSource>();
            SupportCultures = new List<CultureInfo>();
            ResourcePaths = new List<string>();
        }

        public static CultureInfo CurrentCulture { get; set; }

        public static List<CultureInfo> SupportCultures { get; private set; }

        public static bool RefactoringEnabled { get; set; }

        /// <summary>
        /// Each read may touch the file system, because ModelTreeConfig checks the config file's
        /// timestamp.
        /// </summary>
        public static string[] HideRoots
        {
            get { return ModelTreeConfig.GetHideRoots();}
        }

        public static StudioEnv CurrentEnv { get; set; }

        public static MetadataDisplayMode DisplayModel { get; set; }

        public static string AppInstallPath { get; set; }

        public static string RuntimeLibraryPath { get; set; }

        public static List<string> ResourcePaths { get; private set; }

        /// <summary>
        /// 元数据用户部分目录
        /// </summary>
        public static string UserResourcePath { get; set; }

        /// <summary>
        /// 元数据系统部分目录
        /// </summary>
        public static string SysResourcePath { get; set; }

        public static AppUrl AppUrl { get; set; }

        public static List<StudioDataSource> DataSources { get; set; }

        public static MessageContainer MessageContainer
        {
            get
            {
                // The outer check skips the lock once the container exists. The inner check, taken
                // under the lock, makes two racing threads receive the same instance.
                if (_msgContainer == null)
                {
                    lock (LOCK)
                    {
                        if (_msgContainer == null)
                        {
                            _msgContainer = new MessageContainer();
                        }
                    }
                }
                return _msgContainer;
            }
        }
    }
}
