namespace Ident.ObjectModel.AuditTrail
{
    using System;
    using Ident.Infrastructure.Constants;

    /// <summary>
    /// One audit trail entry: when (UTC), in which context, what and by whom, and for which
    /// experiment, if any.
    /// </summary>
    [Serializable]
    public class AuditTrailMessage
    {
        public DateTime LogTime { get; set; }

        public AuditTrailContext Context { get; set; }

        public string Message { get; set; }

        public string UserName { get; set; }

        public int? ExperimentId { get; set; }
    }
}
