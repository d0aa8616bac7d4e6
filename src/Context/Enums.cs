/*
 * Enumerations for the studio environment, combinable dirty-state flags, and how metadata names
 * are displayed.
 */
using System;

namespace VALRELIO.Studio.Common.Context
{
    public enum StudioEnv
    {
        IStudio, Studio,
    }

	[Flags]
    public enum DirtyState
    {
        Modify = 1,

        Add = 2,

        Delete = 4
    }

	public enum MetadataDisplayMode
	{
		Name=0,Alias=1,NameAndAlias=2
	}
}
