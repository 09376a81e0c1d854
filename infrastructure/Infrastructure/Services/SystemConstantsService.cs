namespace Ident.Infrastructure.Services
{
    using System;
    using Ident.Infrastructure.Interfaces;

    /// <summary>
    /// The limits and secrets the application is configured with.
    /// </summary>
    public class SystemConstantsService : ISystemConstantsService
    {
        /// <summary>
        /// Gets the user name prefix of service users.
        /// </summary>
        public static string ServiceUserName => throw new NotImplementedException(); // TODO(services): read from the settings

        public static string PdfUserPassword => throw new NotImplementedException(); // TODO(services): read from the settings

        public static string PdfOwnerPassword => throw new NotImplementedException(); // TODO(services): read from the settings

        public int MaxCyclerSerialNumberLength => throw new NotImplementedException(); // TODO(services)

        public int MaxSampleIdLength => throw new NotImplementedException(); // TODO(services)

        public int MaxNumberOfSamplesForFilter => throw new NotImplementedException(); // TODO(services)

        public int MaxExperimentNameLength => throw new NotImplementedException(); // TODO(services)

        public DateTime MinFilterDate => throw new NotImplementedException(); // TODO(services)

        public int AssaysForApprovalAndArchiveWarningQuerySize => throw new NotImplementedException(); // TODO(services)

        public int GetAssaysForApprovalAndArchiveMaxQuerySize => throw new NotImplementedException(); // TODO(services)

        public string SupportPackagePassword => throw new NotImplementedException(); // TODO(services)
    }
}
