namespace Ident.ResultExplorer.Dialogs
{
    using System.Diagnostics.CodeAnalysis;
    using Ident.Infrastructure.Environments;
    using Ident.ObjectModel.DataTypes;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using Unity;
    using Ralsatra.ApplicationFramework.Foundation.Security;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// This class is a MVVM view model that represents the Approval environment.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063", Justification = "XY: The IDisposable interface is implemented in the base class.")]
    public class ApprovalEnvironmentViewModel : ResultExplorerViewModelBase, IApprovalEnvironmentViewModel
    {
        /// <summary>
        /// Initializes a new instance of the ApprovalEnvironmentViewModel class.
        /// </summary>
        /// <param name="container">The unity dependency injection container.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="sessionController">The session controller.</param>
        public ApprovalEnvironmentViewModel(IUnityContainer container, IEventAggregator eventAggregator, ISessionController sessionController)
            : base(container, eventAggregator, sessionController)
        {
            // The display name holds a resource key rather than literal text, in the same dotted
            // key form used elsewhere.
            this.DisplayName = @"Ident.ResultExplorer:DisplayName:ResultsExplorerEnvironment_DN_Approval";
        }

        /// <summary>
        /// Gets the associated permissions.
        /// </summary>
        /// <value>The associated permissions.</value>
        protected override string Permissions
        {
            get
            {
                // The base class reads this permission name, so it must match the name under which
                // the permission is granted.
                return @"AccessApprovalEnvironment";
            }
        }

        /// <summary>
        /// Gets the name of the full screen region.
        /// </summary>
        protected override string FullScreenRegionName
        {
            get
            {
                // Both region names carry this environment's prefix; the base class uses them to
                // place the environment's views.
                return @"ApprovalEnvironmentRouterRegion";
            }
        }

        /// <summary>
        /// Gets the name of the main region.
        /// </summary>
        protected override string MainRegionName
        {
            get
            {
                return @"ApprovalEnvironmentMainRegion";
            }
        }

        /// <summary>
        /// Gets the associated environment.
        /// </summary>
        protected override Environmental Environment
        {
            get
            {
                // This value selects the environment.
                return Environmental.Approval;
            }
        }

        /// <summary>
        /// Gets the filter default release statuses.
        /// </summary>
        protected override IRalsatraObservableList<AssayReleaseStatus> GetFilterDefaultReleaseStatuses()
        {
            // A new list is built on each call, so a caller that edits the returned filter
            // defaults never changes later defaults.
            return new RalsatraObservableList<AssayReleaseStatus>(new[] { AssayReleaseStatus.FullyApproved, AssayReleaseStatus.Ready, AssayReleaseStatus.Rejected });
        }
    }
}
