namespace Ident.Infrastructure.Services
{
    using System;
    using Ident.Infrastructure.Interfaces;

    /// <summary>
    /// The limits and secrets the application is configured with: the host sets them from its
    /// settings (the static ones once at start, the others on the instance it registers).
    /// </summary>
    public class SystemConstantsService : ISystemConstantsService
    {
        /// <summary>
        /// Gets or sets the user name prefix of service users.
        /// </summary>
        public static string ServiceUserName { get; set; }

        public static string PdfUserPassword { get; set; }

        public static string PdfOwnerPassword { get; set; }

        public int MaxCyclerSerialNumberLength { get; set; }

        public int MaxSampleIdLength { get; set; }

        public int MaxNumberOfSamplesForFilter { get; set; }

        public int MaxExperimentNameLength { get; set; }

        public DateTime MinFilterDate { get; set; }

        public int AssaysForApprovalAndArchiveWarningQuerySize { get; set; }

        public int GetAssaysForApprovalAndArchiveMaxQuerySize { get; set; }

        public string SupportPackagePassword { get; set; }
    }
}
