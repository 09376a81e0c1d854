namespace Ident.ObjectModel.DataTypes
{
    /// <summary>
    /// The overall status of an experiment run.
    /// </summary>
    public enum ExperimentStatus
    {
        Complete,
        Unclear,
        Fail,
        Error,
    }

    /// <summary>
    /// The kinds of experiment export; the "All" kinds export every listed experiment.
    /// </summary>
    public enum ExperimentExportType
    {
        Undefined,
        RawData,
        AllRawData,
        RGAM,
        AllRGAMFile,
        ZipArchive,
        AllZipArchive,
    }

    /// <summary>
    /// Why an assay has no valid result.
    /// </summary>
    public enum AssayFailedFlag
    {
        None,
        AssayRunFailed,
    }

    /// <summary>
    /// The activation state of an assay profile.
    /// </summary>
    public enum ActivationState
    {
        NotValidated,
        Validated,
    }
}
