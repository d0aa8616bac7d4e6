/*
 * Per-session studio context that owns its metadata path, design-time engine and dirty-object
 * tracker, and forwards every other setting to the static StudioGlobalContext. The copy
 * constructor shares the same DirtyObjects instance, so changes tracked through the copy are seen
 * by the source. Setting UserResourcePath or SysResourcePath on any context writes the global
 * value, which every other context then reads.
 */
using System.Collections.Generic;
using System.Globalization;

using VALRELIO.Studio.Common.Integration;
using VALRELIO.Studio.Common.Validation;
using VALRELIO.Studio.Metadata.Engine;

namespace VALRELIO.Studio.Common.Context
{
    public class StudioContext
    {
        public StudioContext()
        {
            // Each context built this way gets its own, empty tracker.
            DirtyObjects = new DirtyObjects();
        }

        public StudioContext(StudioContext studioContext)
        {
            // Shares the reference instead of copying it, so both contexts record into the same
            // graph.
            DirtyObjects = studioContext.DirtyObjects;
            MetadataPath = studioContext.MetadataPath;

            // These setters write to StudioGlobalContext, so here the global values are assigned
            // back to themselves.
            UserResourcePath = studioContext.UserResourcePath;
            SysResourcePath = studioContext.SysResourcePath;

            Engine = studioContext.Engine;
        }

        /// <summary>
        /// 当前打开的元数据的路径
        /// </summary>
        public string MetadataPath { get; set; }

        /// <summary>
        /// .NET格式的当前运行时
        /// </summary>
        public IMetadataDesigntimeEngine Engine { get; set; }

        /// <summary>
        /// Returns the live global list, so adding to or removing from it affects every context.
        /// </summary>
        public List<CultureInfo> SupportCultures
        {
            get { return StudioGlobalContext.SupportCultures; }
        }

        public IList<string> ResourcePaths
        {
            get { return StudioGlobalContext.ResourcePaths; }
        }

        public CultureInfo CurrentCulture
        { 
            get { return StudioGlobalContext.CurrentCulture; } 
        }

        public MetadataDisplayMode DisplayModel
        {
            get { return StudioGlobalContext.DisplayModel; }
        }

        public DirtyObjects DirtyObjects { get; private set; }

        public MessageContainer MessageContainer
        {
            get { return StudioGlobalContext.MessageContainer; }
        }

        public AppUrl AppUrl
        {
            get { return StudioGlobalContext.AppUrl; }
        }

        public List<StudioDataSource> DataSources
        {
            get { return StudioGlobalContext.DataSources; }
        }

        public string AppInstallPath
        {
            get { return StudioGlobalContext.AppInstallPath; }
        }

        public string RuntimeLibraryPath
        {
            get { return StudioGlobalContext.RuntimeLibraryPath; }
        }

        public StudioEnv CurrentEnv
        {
            get { return StudioGlobalContext.CurrentEnv; }
        }

        public string UserResourcePath
        {
            get 
            { 
                return StudioGlobalContext.UserResourcePath; 
            }
            set
            {
                StudioGlobalContext.UserResourcePath = value;
            }
        }

        public string SysResourcePath
        {
            get 
            { 
                return StudioGlobalContext.SysResourcePath; 
            }
            set
            {
                StudioGlobalContext.SysResourcePath = value;
            }
        }
    }
}
