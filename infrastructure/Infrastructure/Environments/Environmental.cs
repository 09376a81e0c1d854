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
        Unreleased,
        Released,
        Archive,
    }
}
