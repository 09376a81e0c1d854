namespace Ident.Infrastructure.TransferObjects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Ident.ObjectModel.DataTypes;
    using Ralsatra.ApplicationFramework.Foundation.Model;

    /// <summary>
    /// One assay of an experiment as the assay lists show it, with its selection, lock and edit
    /// state; every property reports its changes.
    /// </summary>
    [Serializable]
    public class AssayTO : TransferObjectBase
    {
        private int id;
        private string name;
        private RalsatraVersion version;
        private string experimentName;
        private string runDateString;
        private AssayStatus status;
        private AssayReleaseStatus releaseStatus;
        private AssayFailedFlag failedFlag;
        private string operatorName;
        private string operatorFullName;
        private string pluginName;
        private bool isPluginOutdated;
        private bool isSelected;
        private bool isLocked;
        private string lockOwnerUserName;
        private bool currentUserHasLock;
        private bool hasBeenEdited;
        private bool isStateValid = true;
        private bool hasSamplesToRelease;
        private bool? verifyLimitedExport;

        /// <summary>
        /// Gets or sets the id of the assay in its experiment.
        /// </summary>
        public int Id { get => this.id; set => this.Set(ref this.id, value); }

        /// <summary>
        /// Gets or sets the name of the assay profile.
        /// </summary>
        public string Name { get => this.name; set => this.Set(ref this.name, value); }

        /// <summary>
        /// Gets or sets the version of the assay profile.
        /// </summary>
        public RalsatraVersion Version { get => this.version; set => this.Set(ref this.version, value); }

        public string ExperimentName { get => this.experimentName; set => this.Set(ref this.experimentName, value); }

        /// <summary>
        /// Gets or sets the start of the run as shown (current culture).
        /// </summary>
        public string RunDateString { get => this.runDateString; set => this.Set(ref this.runDateString, value); }

        public AssayStatus Status { get => this.status; set => this.Set(ref this.status, value); }

        public AssayReleaseStatus ReleaseStatus { get => this.releaseStatus; set => this.Set(ref this.releaseStatus, value); }

        public AssayFailedFlag FailedFlag { get => this.failedFlag; set => this.Set(ref this.failedFlag, value); }

        /// <summary>
        /// Gets or sets the user name of the operator who ran the experiment.
        /// </summary>
        public string OperatorName { get => this.operatorName; set => this.Set(ref this.operatorName, value); }

        public string OperatorFullName { get => this.operatorFullName; set => this.Set(ref this.operatorFullName, value); }

        public string PluginName { get => this.pluginName; set => this.Set(ref this.pluginName, value); }

        /// <summary>
        /// Gets or sets whether the plug-in of the assay profile is not loaded any more.
        /// </summary>
        public bool IsPluginOutdated { get => this.isPluginOutdated; set => this.Set(ref this.isPluginOutdated, value); }

        public bool IsSelected { get => this.isSelected; set => this.Set(ref this.isSelected, value); }

        /// <summary>
        /// Gets or sets whether another user holds the lock of the assay.
        /// </summary>
        public bool IsLocked { get => this.isLocked; set => this.Set(ref this.isLocked, value); }

        public string LockOwnerUserName { get => this.lockOwnerUserName; set => this.Set(ref this.lockOwnerUserName, value); }

        public bool CurrentUserHasLock { get => this.currentUserHasLock; set => this.Set(ref this.currentUserHasLock, value); }

        public bool HasBeenEdited { get => this.hasBeenEdited; set => this.Set(ref this.hasBeenEdited, value); }

        public bool IsStateValid { get => this.isStateValid; set => this.Set(ref this.isStateValid, value); }

        public bool HasSamplesToRelease { get => this.hasSamplesToRelease; set => this.Set(ref this.hasSamplesToRelease, value); }

        /// <summary>
        /// Gets or sets whether an assay of the experiment uses a validated profile, which limits
        /// the export to raw data; null until evaluated.
        /// </summary>
        public bool? VerifyLimitedExport { get => this.verifyLimitedExport; set => this.Set(ref this.verifyLimitedExport, value); }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (!EqualityComparer<T>.Default.Equals(field, value))
            {
                field = value;
                this.OnPropertyChanged(propertyName);
            }
        }
    }
}
