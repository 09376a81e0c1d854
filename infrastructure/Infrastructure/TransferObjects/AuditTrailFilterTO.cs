/*
 * Holds the criteria an audit trail report records it was made with: optional date and time
 * bounds, an experiment name, and flags for which experiments, message ids, signed actions, users
 * and computer were chosen.
 */
namespace Ident.Infrastructure.TransferObjects
{
    using System;
    using Ralsatra.ApplicationFramework.Foundation.Model;

    /// <summary>
    /// The criteria an audit trail report states it was made with.
    /// </summary>
    [Serializable]
    public class AuditTrailFilterTO : TransferObjectBase
    {
        public DateTime? DateFrom { get; set; }

        public DateTime? DateTo { get; set; }

        /// <summary>
        /// The time bounds are kept apart from the date bounds; nothing here combines them into one
        /// moment.
        /// </summary>
        public DateTime? TimeFrom { get; set; }

        public DateTime? TimeTo { get; set; }

        public string ExperimentName { get; set; }

        public bool IsAllExperimentSelected { get; set; }

        public bool IsAllMessageIdSelected { get; set; }

        public bool IsAllSignedActionsSelected { get; set; }

        public bool IsAllUsersSelected { get; set; }

        public bool IsSpecificUserSelected { get; set; }

        public bool IsThisComputerSelected { get; set; }

        public bool IsThisUsersSelected { get; set; }
    }
}
