namespace Ident.Infrastructure.Environments
{
    /// <summary>
    /// The environments (work areas) of the application.
    /// </summary>
    public enum Environmental
    {
        Instrument,
        Desktop,
        Research,
        Approval,
        Archive,

        /// <summary>
        /// The approval environment, whose lists hold the assays not fully released.
        /// </summary>
        Unreleased = Approval,

        /// <summary>
        /// The archive environment, whose lists hold the released assays.
        /// </summary>
        Released = Archive,
    }
}
