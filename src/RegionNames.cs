namespace Ident.ResultExplorer
{
    /// <summary>
    /// The names of the regions the module's views are shown in.
    /// </summary>
    public static class RegionNames
    {
        public const string ArchiveEnvFullScreen = "ArchiveEnvironmentRouterRegion";

        public const string ArchiveEnvMainWorkArea = "ArchiveEnvironmentMainRegion";

        public const string AssayFilter_MainRegion = "AssayFilterMainRegion";

        public const string FilterView_FilterResultsRegion = "FilterViewFilterResultsRegion";
    }
}
