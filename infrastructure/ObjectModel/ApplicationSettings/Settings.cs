namespace Ident.ObjectModel.ApplicationSettings
{
    using System;

    /// <summary>
    /// The settings of this installation of the application.
    /// </summary>
    [Serializable]
    public class LocalSettings
    {
        /// <summary>
        /// Gets or sets the id of this installation; experiments record the id that ran them.
        /// </summary>
        public Guid ApplicationId { get; set; }
    }

    /// <summary>
    /// The settings shared by all installations.
    /// </summary>
    [Serializable]
    public class SystemSettings
    {
        /// <summary>
        /// Gets or sets the user name prefix of service users.
        /// </summary>
        public string ServiceUserName { get; set; }
    }
}
