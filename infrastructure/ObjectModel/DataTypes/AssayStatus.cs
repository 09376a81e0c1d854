namespace Ident.ObjectModel.DataTypes
{
    /// <summary>
    /// The analysis status of an assay.
    /// </summary>
    public enum AssayStatus
    {
        Pending,
        AnalysisPending,
        Completed,
        Successful,
        Success,
        NoResults,
        Failed,
        Error,
        SampleFailed,
        Cancelled,
        Imported,
        ASSAY_STATUS_VALIDATION_REQUIRED_REVIEW,
    }
}
