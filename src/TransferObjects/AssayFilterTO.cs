/*
 * Holds the criteria of an assay filter: a date range, release statuses, four outcome flags
 * (successful, failed, pending, imported) and advanced options for a specific experiment, sample
 * IDs, operator, cycler and a list of selectable assays. Each settable property raises
 * OnPropertyChanged only when the new value differs from the stored one, so assigning the same
 * value again sends no notification. Both lists are created once in the constructor and exposed
 * only through getters, so bound views keep the same instances while their contents change.
 * ComplexValidation adds two rules on top of the base ones, and both apply only while advanced
 * filter options are on.
 */
using System;
using System.Linq;
using Ident.ObjectModel.DataTypes;
using Ident.ResultExplorer.Services;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
using Ralsatra.ApplicationFramework.Internationalization;
using ResultExplorerResources = Ident.ResultExplorer.Resources;

namespace Ident.ResultExplorer.TransferObjects
{
    [Serializable]
    public class AssayFilterTO : TransferObjectBase
    {
        #region Fields

        /// <summary>
        /// Created once in the constructor and never replaced. Callers change the statuses through
        /// the list itself.
        /// </summary>
        private readonly IRalsatraObservableList<AssayReleaseStatus> releaseStatuses;

        private ApplicationMode applicationMode;

        /// <summary>
        /// Nullable, so either end of the range can be left unset. No rule here checks that
        /// DateFrom lies before DateTo.
        /// </summary>
        private DateTime? dateFrom;

        private DateTime? dateTo;

        /// <summary>
        /// Gates both validation rules: while it is false, the operator and assay-list checks add
        /// nothing.
        /// </summary>
        private bool verifyAdvancedFilterOptionsSelected;

        private bool verifyFilterAssaysSelected;

        private IRalsatraObservableList<AssaySelectedInfo> assayInformation;

        private bool verifySuccessfulAssaysSelected;

        private bool verifyFailedAssaysSelected;

        private bool verifyPendingAssaysSelected;

        private bool verifyImportedAssaysSelected;

        /// <summary>
        /// The constructor sets this one to true, while every other flag starts false.
        /// </summary>
        private bool verifySelectedAssayStatusValid;

        private bool verifySpecificExperimentSelected;

        private string experimentName;

        private bool verifySpecificSampleIdsSelected;

        private string sampleIDs;

        private bool verifySpecificOperatorSelected;

        private string operatorID;

        private bool verifySpecificCyclerSelected;

        private string cyclerSerialNumber;

        #endregion

        #region Constructors

        public AssayFilterTO()
        {
            // Both lists start empty, so ValidateAssaylist counts zero selected items until
            // callers add entries.
            this.releaseStatuses = new RalsatraObservableList<AssayReleaseStatus>();
            this.assayInformation = new RalsatraObservableList<AssaySelectedInfo>();
            this.verifySelectedAssayStatusValid = true;
        }

        #endregion

        #region Properties

        public ApplicationMode ApplicationMode
        {
            get => this.applicationMode;

            set
            {
                if (this.applicationMode != value)
                {
                    this.applicationMode = value;
                    this.OnPropertyChanged(nameof(this.ApplicationMode));
                }
            }
        }

        public DateTime? DateFrom
        {
            get => this.dateFrom;

            set
            {
                // This comparison uses lifted nullable semantics. Assigning null while the field
                // is null, or the same date again, raises nothing. Going from null to a date, or
                // from a date to null, raises one DateFrom notification.
                if (this.dateFrom != value)
                {
                    this.dateFrom = value;
                    this.OnPropertyChanged(nameof(this.DateFrom));
                }
            }
        }

        public DateTime? DateTo
        {
            get => this.dateTo;

            set
            {
                if (this.dateTo != value)
                {
                    this.dateTo = value;
                    this.OnPropertyChanged(nameof(this.DateTo));
                }
            }
        }

        public bool IsAdvancedFilterOptionsSelected
        {
            get => this.verifyAdvancedFilterOptionsSelected;

            set
            {
                if (this.verifyAdvancedFilterOptionsSelected != value)
                {
                    this.verifyAdvancedFilterOptionsSelected = value;
                    this.OnPropertyChanged(nameof(this.IsAdvancedFilterOptionsSelected));
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [filter with assays] is selected.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [filter with assays] is selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsFilterAssaysSelected
        {
            get => this.verifyFilterAssaysSelected;

            set
            {
                if (this.verifyFilterAssaysSelected != value)
                {
                    this.verifyFilterAssaysSelected = value;
                    this.OnPropertyChanged(nameof(this.IsFilterAssaysSelected));
                }
            }
        }

        /// <summary>
        /// Gets the assays to filter with.
        /// </summary>
        /// <value>
        /// The association assay.
        /// </value>
        public IRalsatraObservableList<AssaySelectedInfo> AssayInformation => this.assayInformation;

        /// <summary>
        /// Gets the release statuses.
        /// </summary>
        /// <value>
        /// The release statuses.
        /// </value>
        public IRalsatraObservableList<AssayReleaseStatus> ReleaseStatuses => this.releaseStatuses;

        public bool IsSuccessfulAssaysSelected
        {
            get => this.verifySuccessfulAssaysSelected;

            set
            {
                if (this.verifySuccessfulAssaysSelected != value)
                {
                    this.verifySuccessfulAssaysSelected = value;
                    this.OnPropertyChanged(nameof(this.IsSuccessfulAssaysSelected));
                }
            }
        }

        public bool IsFailedAssaysSelected
        {
            get => this.verifyFailedAssaysSelected;

            set
            {
                if (this.verifyFailedAssaysSelected != value)
                {
                    this.verifyFailedAssaysSelected = value;
                    this.OnPropertyChanged(nameof(this.IsFailedAssaysSelected));
                }
            }
        }

        public bool IsPendingAssaysSelected
        {
            get => this.verifyPendingAssaysSelected;

            set
            {
                if (this.verifyPendingAssaysSelected != value)
                {
                    this.verifyPendingAssaysSelected = value;
                    this.OnPropertyChanged(nameof(this.IsPendingAssaysSelected));
                }
            }
        }

        public bool IsImportedAssaysSelected
        {
            get => this.verifyImportedAssaysSelected;

            set
            {
                if (this.verifyImportedAssaysSelected != value)
                {
                    this.verifyImportedAssaysSelected = value;
                    this.OnPropertyChanged(nameof(this.IsImportedAssaysSelected));
                }
            }
        }

        /// <summary>
        /// Callers set this flag; it is not derived here from the four outcome flags above.
        /// </summary>
        public bool IsSelectedAssayStatusValid
        {
            get => this.verifySelectedAssayStatusValid;

            set
            {
                if (this.verifySelectedAssayStatusValid != value)
                {
                    this.verifySelectedAssayStatusValid = value;
                    this.OnPropertyChanged(nameof(this.IsSelectedAssayStatusValid));
                }
            }
        }

        public bool IsSpecificExperimentSelected
        {
            get => this.verifySpecificExperimentSelected;

            set
            {
                if (this.verifySpecificExperimentSelected != value)
                {
                    this.verifySpecificExperimentSelected = value;
                    this.OnPropertyChanged(nameof(this.IsSpecificExperimentSelected));
                }
            }
        }

        public string ExperimentName
        {
            get => this.experimentName;

            set
            {
                // Strings are compared by value, so assigning an equal string from another
                // instance raises nothing. Null and the empty string count as different values, so
                // switching between them notifies.
                if (this.experimentName != value)
                {
                    this.experimentName = value;
                    this.OnPropertyChanged(nameof(this.ExperimentName));
                }
            }
        }

        public bool IsSpecificSampleIdsSelected
        {
            get => this.verifySpecificSampleIdsSelected;

            set
            {
                if (this.verifySpecificSampleIdsSelected != value)
                {
                    this.verifySpecificSampleIdsSelected = value;
                    this.OnPropertyChanged(nameof(this.IsSpecificSampleIdsSelected));
                }
            }
        }

        public string SampleIds
        {
            get => this.sampleIDs;

            set
            {
                if (this.sampleIDs != value)
                {
                    this.sampleIDs = value;
                    this.OnPropertyChanged(nameof(this.SampleIds));
                }
            }
        }

        public bool IsSpecificOperatorSelected
        {
            get => this.verifySpecificOperatorSelected;

            set
            {
                if (this.verifySpecificOperatorSelected != value)
                {
                    this.verifySpecificOperatorSelected = value;
                    this.OnPropertyChanged(nameof(this.IsSpecificOperatorSelected));
                }
            }
        }

        public string OperatorID
        {
            get => this.operatorID;

            set
            {
                // ValidateOperator checks this only for null, empty or whitespace-only text, and
                // only while both IsAdvancedFilterOptionsSelected and IsSpecificOperatorSelected
                // are true.
                if (this.operatorID != value)
                {
                    this.operatorID = value;
                    this.OnPropertyChanged(nameof(this.OperatorID));
                }
            }
        }

        public bool IsSpecificCyclerSelected
        {
            get => this.verifySpecificCyclerSelected;

            set
            {
                if (this.verifySpecificCyclerSelected != value)
                {
                    this.verifySpecificCyclerSelected = value;
                    this.OnPropertyChanged(nameof(this.IsSpecificCyclerSelected));
                }
            }
        }

        public string CyclerSerialNumber
        {
            get => this.cyclerSerialNumber;

            set
            {
                if (this.cyclerSerialNumber != value)
                {
                    this.cyclerSerialNumber = value;
                    this.OnPropertyChanged(nameof(this.CyclerSerialNumber));
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The new modifier hides the base DeepClone only to return the concrete type. Calls
        /// through a base-typed reference reach the base method instead. The cast assumes the base
        /// Clone yields an AssayFilterTO.
        /// </summary>
        public new AssayFilterTO DeepClone() => (AssayFilterTO)this.Clone();

        /// <summary>
        /// Same pattern as DeepClone, built on the base clone that leaves out persistence
        /// information. It hides rather than overrides the base method.
        /// </summary>
        public new AssayFilterTO DeepCloneWithoutPersistenceInformation() => (AssayFilterTO)this.CloneWithoutPersistenceInformation();

        protected override void ComplexValidation(Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results)
        {
            // Base rules run first, then the operator check, then the assay-list check. Each check
            // adds its own result, so both errors can appear together in one pass.
            base.ComplexValidation(results);
            this.ValidateOperator(results);
            this.ValidateAssaylist(results);
        }

        private void ValidateOperator(Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results)
        {
            // Example: advanced on, operator on and OperatorID set to two spaces gives one error
            // naming OperatorID as the member. With advanced off, the same value passes.
            if (this.IsAdvancedFilterOptionsSelected && this.IsSpecificOperatorSelected && string.IsNullOrWhiteSpace(this.OperatorID))
            {
                results.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(new RalsatraMessage(ResultExplorerResources.ErrorMessages.MessageKeys.AssayFilterValidation_OperatorEmpty), null, nameof(this.OperatorID), null, null));
            }
        }

        private void ValidateAssaylist(Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results)
        {
            // Both flags must be on; otherwise an empty assay selection is accepted.
            if (this.IsAdvancedFilterOptionsSelected && this.IsFilterAssaysSelected)
            {
                // Counts entries whose IsSelected is true, so an empty list and a list with
                // nothing ticked both fail. Example: three entries, none selected, add one error
                // that names IsFilterAssaysSelected as the member rather than AssayInformation.
                if (AssayInformation.Where(item => item.IsSelected).Count() == 0)
                {
                    results.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(new RalsatraMessage(ResultExplorerResources.ErrorMessages.MessageKeys.AssayFilterValidation_AssaySelectionEmpty), null, nameof(this.IsFilterAssaysSelected), null, null));
                }
            }
        }

        #endregion
    }
}
