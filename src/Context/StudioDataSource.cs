namespace VALRELIO.Studio.Common.Context
{
    /// <summary>
    /// A data source known to the studio, listed in StudioGlobalContext.DataSources.
    /// </summary>
    public class StudioDataSource
    {
    }
}
