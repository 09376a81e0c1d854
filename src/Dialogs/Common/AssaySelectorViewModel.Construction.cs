using System.Collections.Generic;
using System.Linq;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.TransferObjects;
using Ident.ObjectModel.DataTypes;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
using Ralsatra.ApplicationFramework.Internationalization;
using Microsoft.Practices.Composite.Events;
using Unity;

namespace Ident.ResultExplorer.Dialogs.Common
{
    /// <summary>
    /// The construction of the assay selector view model: its region names and the fields that
    /// the other part reads.
    /// </summary>
    public partial class AssaySelectorViewModel
    {
        /// <summary>
        /// The region, in this view model's scope, that shows the selected assay's tab.
        /// </summary>
        private const string _selectedAssayViewRegionName = "SelectedAssayViewRegion";

        /// <summary>
        /// The region, in this view model's scope, that shows a popup dialog over the assay tab.
        /// </summary>
        private const string _overlayViewRegionName = "AssayTabOverlayRegion";

        /// <summary>
        /// Initializes a new instance of the <see cref="AssaySelectorViewModel"/> class.
        /// </summary>
        public AssaySelectorViewModel(IUnityContainer container, IEventAggregator eventAggregator, IMostRecentlyUsedService mruService, IObjectLockService objectLockService)
            : base(container)
        {
            EventAggregator = eventAggregator;
            _mruService = mruService;
            _objectLockService = objectLockService;
            _exportTypeList = new RalsatraObservableList<string>();
            _lostLocks = new List<AssayTO>();
            _notAcquiredLocks = new List<AssayTO>();
            _exportTypes = new List<string>();
            _assayList = new RalsatraObservableList<AssayTO>();
            _selectedAssayTabViewModelList = new Dictionary<int, ISelectedAssayTabViewModel>();
            _exprimentAssayInfomation = new Dictionary<string, RalsatraMessage>();
            _notAccessibleExperimentAssayInfomation = new List<RalsatraMessage>();
            // The export types in the order PopulateExportTypes offers them: raw data of one and
            // of all experiments first, then RGAM and zip archive, each for one and for all.
            _exportTypesList = new RalsatraObservableList<ValueTranslation<ExperimentExportType>>();
            _exportTypesList.AddRange(new EnumTranslator<ExperimentExportType>().TranslationList.Where(t => t.Value != ExperimentExportType.Undefined));
            _isInteractiveAreaEnabled = true;
            // Nothing pending: TryToAcquireLocksAndFillTheTabs and OnLockLost clear these when there is a notice to show.
            _notAcquiredLocksNotified = true;
            _lostLocksNotified = true;
        }
    }
}
