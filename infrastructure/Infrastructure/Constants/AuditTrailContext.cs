namespace Ident.Infrastructure.Constants
{
    /// <summary>
    /// What an audit trail entry is about.
    /// </summary>
    public enum AuditTrailContext
    {
        AnalysisResult,
    }
}
