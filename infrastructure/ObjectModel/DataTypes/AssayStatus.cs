namespace Ident.ObjectModel.DataTypes
{
    /// <summary>
    /// The analysis status of an assay: six values (those the list's icon converter shows); the
    /// other names are the same values under the names the screens and the import use.
    /// </summary>
    public enum AssayStatus
    {
        Pending,
        AnalysisPending,
        Completed,
        NoResults,
        Failed,
        Imported,
        Successful = Completed,
        Success = Completed,
        Error = Failed,
        SampleFailed = Failed,
        Cancelled = Failed,
        ASSAY_STATUS_VALIDATION_REQUIRED_REVIEW = Pending,
    }
}
