namespace Ident.ObjectModel.DataTypes
{
    /// <summary>
    /// How far the results of an assay are released: four values (those the list's icon converter
    /// shows); the other names are the same values under the names the screens use.
    /// </summary>
    public enum AssayReleaseStatus
    {
        Unknown,
        LocalOnly,
        VerifiedBetaOnly,
        Released,
        NotReleased = LocalOnly,
        Unreleased = LocalOnly,
        UnreleasedWithPartiallyReleased = LocalOnly,
        Ready = LocalOnly,
        Rejected = LocalOnly,
        PartiallyReleased = VerifiedBetaOnly,
        ReleasedInProgress = VerifiedBetaOnly,
        FullyApproved = VerifiedBetaOnly,
        Completed = Released,
    }
}
