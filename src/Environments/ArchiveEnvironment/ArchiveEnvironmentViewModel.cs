using System.Diagnostics.CodeAnalysis;
using Unity;

namespace Ident.ResultExplorer.Environments.ArchiveEnvironment
{
    using Infrastructure.Environments;
    using Ident.ResultExplorer.Dialogs;

    using ObjectModel.DataTypes;

    using Microsoft.Practices.Composite.Events;

    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;

    /// <summary>
    /// The archive environment view model.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063", Justification = "XY: The IDisposable interface is implemented in the base class.")]
    public class ArchiveEnvironmentViewModel : ResultExplorerViewModelBase, IArchiveEnvironmentViewModel
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ArchiveEnvironmentViewModel class.
        /// </summary>
        /// <param name="container">
        /// The container.
        /// </param>
        /// <param name="eventAggregator">
        /// The event aggregator.
        /// </param>
        /// <param name="sessionController">
        /// The session controller.
        /// </param>
        public ArchiveEnvironmentViewModel(
            IUnityContainer container, 
            IEventAggregator eventAggregator, 
            ISessionController sessionController)
            : base(container, eventAggregator, sessionController)
        {
            // The display name comes from the Environments resource class, not the
            // Infrastructure.Environments namespace imported above.
            DisplayName = Environments.ArchiveEnvironment;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the permissions.
        /// </summary>
        protected override string Permissions => Security.Permissions.ModuleName;

        /// <summary>
        /// Gets the Full Screen Region Name.
        /// </summary>
        protected override string FullScreenRegionName => RegionNames.ArchiveEnvFullScreen;

        /// <summary>
        /// Gets the Main Region Name.
        /// </summary>
        protected override string MainRegionName => RegionNames.ArchiveEnvMainWorkArea;

        /// <summary>
        /// Gets the ArchiveEnvironment
        /// </summary>
        protected override Environmental Environment => Environmental.Archive;
        #endregion
        /// <summary>
        /// The archive filter starts out showing only released and beta-verified assays. Local-only
        /// and unknown assays stay hidden until the user widens the filter.
        /// </summary>
        protected override IRalsatraObservableList<AssayReleaseStatus> GetFilterDefaultReleaseStatuses()
        {
            // A new list is returned on every call, so a caller that edits it never changes the
            // defaults.
            return new RalsatraObservableList<AssayReleaseStatus>(new[] { AssayReleaseStatus.Released, AssayReleaseStatus.VerifiedBetaOnly });
        }
    }
}
