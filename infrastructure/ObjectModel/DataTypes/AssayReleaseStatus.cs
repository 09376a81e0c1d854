namespace Ident.ObjectModel.DataTypes
{
    /// <summary>
    /// How far the results of an assay are released.
    /// </summary>
    public enum AssayReleaseStatus
    {
        Unknown,
        LocalOnly,
        NotReleased,
        Unreleased,
        UnreleasedWithPartiallyReleased,
        PartiallyReleased,
        ReleasedInProgress,
        Ready,
        Rejected,
        FullyApproved,
        VerifiedBetaOnly,
        Released,
        Completed,
    }
}
