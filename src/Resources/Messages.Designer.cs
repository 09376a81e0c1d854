namespace Ident.ResultExplorer.Resources {
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class Messages {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;

        /// <summary>
        ///   Initialisiert eine neu erstellte Instanz.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Messages() {
        }
        
        public static object InternalSyncObject {
            get {
                if (object.ReferenceEquals(Messages._internalSyncObject, null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref Messages._internalSyncObject, new object(), null);
                }
                return Messages._internalSyncObject;
            }
        }
        
        /// <summary>
        ///   Ruft den zwischengespeicherte ResourceManager-Instanz ab, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(Messages._resourceManager, null)) {
                    global::System.Threading.Monitor.Enter(Messages.InternalSyncObject);
                    try {
                        if (object.ReferenceEquals(Messages._resourceManager, null)) {
                            global::System.Threading.Interlocked.Exchange(ref Messages._resourceManager, new global::System.Resources.ResourceManager(typeof(Messages).FullName, typeof(Messages).Assembly));
                        }
                    }
                    finally {
                        global::System.Threading.Monitor.Exit(Messages.InternalSyncObject);
                    }
                }
                return Messages._resourceManager;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return Messages._resourceCulture;
            }
            set {
                Messages._resourceCulture = value;
            }
        }

        public static string AllAssaysFullyReleased {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.AllAssaysFullyReleased, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string AllAssaysPending {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.AllAssaysPending, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string Approval_AssayIsLocked {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.Approval_AssayIsLocked, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string Approval_AssayLockLost {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.Approval_AssayLockLost, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string Approval_CloseConfirmation_msg {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.Approval_CloseConfirmation_msg, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string Approval_ResetConfirmation_msg {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.Approval_ResetConfirmation_msg, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string AssayFilter_AssayLocked {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.AssayFilter_AssayLocked, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string AssayFilter_NoResultsMessage {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.AssayFilter_NoResultsMessage, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string AssayFilter_SlowUIDisplayLimitReached {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.AssayFilter_SlowUIDisplayLimitReached, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string AssayFilter_ToManyResults {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.AssayFilter_ToManyResults, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string AssayFilterResul_AssayAlreadyReleased_Caption {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.AssayFilterResul_AssayAlreadyReleased_Caption, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string AssayFilterResul_AssayAlreadyReleased_msg {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.AssayFilterResul_AssayAlreadyReleased_msg, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string AssaySelector_UnsavedAssayconfirmation_msg {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.AssaySelector_UnsavedAssayconfirmation_msg, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string AssayView_CloseConfirmation_msg {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.AssayView_CloseConfirmation_msg, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string AssayView_TabCloseAfterAssayFullRelease_msg {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.AssayView_TabCloseAfterAssayFullRelease_msg, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string ErrorDialogCaption {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.ErrorDialogCaption, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string ExperimentExport_Assay_ExperimentInfo {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.ExperimentExport_Assay_ExperimentInfo, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string ExperimentExport_ExperimentAssayName {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.ExperimentExport_ExperimentAssayName, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string ExperimentExport_Failed_Information {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.ExperimentExport_Failed_Information, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string ExperimentExport_Success_Information {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.ExperimentExport_Success_Information, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string ExperimentImportError_Headline {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.ExperimentImportError_Headline, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string ExperimentImportSuccess_Headline_msg {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.ExperimentImportSuccess_Headline_msg, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string ExperimentImportSuccess_Text_msg {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.ExperimentImportSuccess_Text_msg, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string ExperimentImportWarning_Text_msg {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.ExperimentImportWarning_Text_msg, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string RemoveExperiementDialog_AssayExperimentNames_msg {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.RemoveExperiementDialog_AssayExperimentNames_msg, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string RemoveExperiementDialog_AssayList_msg {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.RemoveExperiementDialog_AssayList_msg, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string RexFileExport_InProgress_msg {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.RexFileExport_InProgress_msg, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string RexFileExport_MultiAssaysInformation {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.RexFileExport_MultiAssaysInformation, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string RexFileExport_tooltipOnDisabled_msg {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.RexFileExport_tooltipOnDisabled_msg, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string RGAMExperiment_FileName_Header {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.RGAMExperiment_FileName_Header, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string RGAMExperimentExport_Progress_Msg {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.RGAMExperimentExport_Progress_Msg, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string Settings_Export_Successful_Msg {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.Settings_Export_Successful_Msg, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string SomeAssaysFullyReleased {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.SomeAssaysFullyReleased, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string SomePendingAndFullyReleasedAssays {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.SomePendingAndFullyReleasedAssays, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string SomePendingAssays {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.SomePendingAssays, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string SupportPackage_UnsavedChangesPresent {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.SupportPackage_UnsavedChangesPresent, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string SupportPackageAuditTrailReport_msg {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.SupportPackageAuditTrailReport_msg, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string SupportPackageIapFileNotIncluded {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.SupportPackageIapFileNotIncluded, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string SupportPackageLogFile_msg {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.SupportPackageLogFile_msg, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string SupportpackageLogFilePattern {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.SupportpackageLogFilePattern, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string SupportPackageNoEntriesInLogfiles {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.SupportPackageNoEntriesInLogfiles, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string SupportPackageNoHardwareLog {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.SupportPackageNoHardwareLog, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string SupportPackageReportFail_msg {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.SupportPackageReportFail_msg, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string SupportPackageRexFileNotIncluded {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.SupportPackageRexFileNotIncluded, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string SupportPackageSettingsFileNotIncluded {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.SupportPackageSettingsFileNotIncluded, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string SupportPackageSettingsNote {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.SupportPackageSettingsNote, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string SupportPackageTimeFormat {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.SupportPackageTimeFormat, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        public static string SupportPackageTimeIntervalAuditTrailReport_msg {
            get {
                return global::Ident.ResultExplorer.Resources.Messages.ResourceManager.GetString(ResourceNames.SupportPackageTimeIntervalAuditTrailReport_msg, global::Ident.ResultExplorer.Resources.Messages._resourceCulture);
            }
        }
        
        /// <summary>
        ///   Definiert MessageKeys für die Anwendungsnachrichtenkonfiguration.
        /// </summary>
        public class MessageKeys
        {
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _allAssaysFullyReleased;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _allAssaysPending;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _approvalAssayIsLocked;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _approvalAssayLockLost;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _approvalCloseConfirmationMsg;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _approvalResetConfirmationMsg;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _assayFilterAssayLocked;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _assayFilterNoResultsMessage;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _assayFilterSlowUIDisplayLimitReached;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _assayFilterToManyResults;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _assayFilterResulAssayAlreadyReleasedCaption;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _assayFilterResulAssayAlreadyReleasedMsg;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _assaySelectorUnsavedAssayconfirmationMsg;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _assayViewCloseConfirmationMsg;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _assayViewTabCloseAfterAssayFullReleaseMsg;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _errorDialogCaption;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _experimentExportAssayExperimentInfo;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _experimentExportExperimentAssayName;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _experimentExportFailedInformation;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _experimentExportSuccessInformation;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _experimentImportErrorHeadline;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _experimentImportSuccessHeadlineMsg;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _experimentImportSuccessTextMsg;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _experimentImportWarningTextMsg;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _removeExperiementDialogAssayExperimentNamesMsg;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _removeExperiementDialogAssayListMsg;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _rexFileExportInProgressMsg;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _rexFileExportMultiAssaysInformation;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _rexFileExportTooltipOnDisabledMsg;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _rgamExperimentFileNameHeader;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _rgamExperimentExportProgressMsg;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _settingsExportSuccessfulMsg;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _someAssaysFullyReleased;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _somePendingAndFullyReleasedAssays;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _somePendingAssays;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _supportPackageUnsavedChangesPresent;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _supportPackageAuditTrailReportMsg;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _supportPackageIapFileNotIncluded;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _supportPackageLogFileMsg;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _supportpackageLogFilePattern;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _supportPackageNoEntriesInLogfiles;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _supportPackageNoHardwareLog;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _supportPackageReportFailMsg;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _supportPackageRexFileNotIncluded;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _supportPackageSettingsFileNotIncluded;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _supportPackageSettingsNote;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _supportPackageTimeFormat;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _supportPackageTimeIntervalAuditTrailReportMsg;
            
            /// <summary>
            ///   Initialisiert eine neu erstellte Instanz.
            /// </summary>
            public MessageKeys()
            {
            }
            
            static MessageKeys()
            {
                Messages.MessageKeys._allAssaysFullyReleased = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.AllAssaysFullyReleased, 880000);
                Messages.MessageKeys._allAssaysPending = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.AllAssaysPending, 880001);
                Messages.MessageKeys._approvalAssayIsLocked = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Approval_AssayIsLocked, 880002);
                Messages.MessageKeys._approvalAssayLockLost = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Approval_AssayLockLost, 880003);
                Messages.MessageKeys._approvalCloseConfirmationMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Approval_CloseConfirmation_msg, 880004);
                Messages.MessageKeys._approvalResetConfirmationMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Approval_ResetConfirmation_msg, 880005);
                Messages.MessageKeys._assayFilterAssayLocked = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.AssayFilter_AssayLocked, 880008);
                Messages.MessageKeys._assayFilterNoResultsMessage = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.AssayFilter_NoResultsMessage, 880009);
                Messages.MessageKeys._assayFilterSlowUIDisplayLimitReached = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.AssayFilter_SlowUIDisplayLimitReached, 880010);
                Messages.MessageKeys._assayFilterToManyResults = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.AssayFilter_ToManyResults, 880011);
                Messages.MessageKeys._assayFilterResulAssayAlreadyReleasedCaption = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.AssayFilterResul_AssayAlreadyReleased_Caption, 880006);
                Messages.MessageKeys._assayFilterResulAssayAlreadyReleasedMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.AssayFilterResul_AssayAlreadyReleased_msg, 880007);
                Messages.MessageKeys._assaySelectorUnsavedAssayconfirmationMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.AssaySelector_UnsavedAssayconfirmation_msg, 880012);
                Messages.MessageKeys._assayViewCloseConfirmationMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.AssayView_CloseConfirmation_msg, 880013);
                Messages.MessageKeys._assayViewTabCloseAfterAssayFullReleaseMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.AssayView_TabCloseAfterAssayFullRelease_msg, 880014);
                Messages.MessageKeys._errorDialogCaption = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.ErrorDialogCaption, 880015);
                Messages.MessageKeys._experimentExportAssayExperimentInfo = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.ExperimentExport_Assay_ExperimentInfo, 880035);
                Messages.MessageKeys._experimentExportExperimentAssayName = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.ExperimentExport_ExperimentAssayName, 880043);
                Messages.MessageKeys._experimentExportFailedInformation = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.ExperimentExport_Failed_Information, 880039);
                Messages.MessageKeys._experimentExportSuccessInformation = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.ExperimentExport_Success_Information, 880038);
                Messages.MessageKeys._experimentImportErrorHeadline = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.ExperimentImportError_Headline, 880042);
                Messages.MessageKeys._experimentImportSuccessHeadlineMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.ExperimentImportSuccess_Headline_msg, 880041);
                Messages.MessageKeys._experimentImportSuccessTextMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.ExperimentImportSuccess_Text_msg, 880040);
                Messages.MessageKeys._experimentImportWarningTextMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.ExperimentImportWarning_Text_msg, 880045);
                Messages.MessageKeys._removeExperiementDialogAssayExperimentNamesMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.RemoveExperiementDialog_AssayExperimentNames_msg, 880044);
                Messages.MessageKeys._removeExperiementDialogAssayListMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.RemoveExperiementDialog_AssayList_msg, 880034);
                Messages.MessageKeys._rexFileExportInProgressMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.RexFileExport_InProgress_msg, 880016);
                Messages.MessageKeys._rexFileExportMultiAssaysInformation = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.RexFileExport_MultiAssaysInformation, 880017);
                Messages.MessageKeys._rexFileExportTooltipOnDisabledMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.RexFileExport_tooltipOnDisabled_msg, 880018);
                Messages.MessageKeys._rgamExperimentFileNameHeader = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.RGAMExperiment_FileName_Header, 880020);
                Messages.MessageKeys._rgamExperimentExportProgressMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.RGAMExperimentExport_Progress_Msg, 880019);
                Messages.MessageKeys._settingsExportSuccessfulMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.Settings_Export_Successful_Msg, 880046);
                Messages.MessageKeys._someAssaysFullyReleased = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.SomeAssaysFullyReleased, 880021);
                Messages.MessageKeys._somePendingAndFullyReleasedAssays = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.SomePendingAndFullyReleasedAssays, 880022);
                Messages.MessageKeys._somePendingAssays = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.SomePendingAssays, 880023);
                Messages.MessageKeys._supportPackageUnsavedChangesPresent = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.SupportPackage_UnsavedChangesPresent, 880033);
                Messages.MessageKeys._supportPackageAuditTrailReportMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.SupportPackageAuditTrailReport_msg, 880024);
                Messages.MessageKeys._supportPackageIapFileNotIncluded = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.SupportPackageIapFileNotIncluded, 880036);
                Messages.MessageKeys._supportPackageLogFileMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.SupportPackageLogFile_msg, 880026);
                Messages.MessageKeys._supportpackageLogFilePattern = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.SupportpackageLogFilePattern, 880025);
                Messages.MessageKeys._supportPackageNoEntriesInLogfiles = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.SupportPackageNoEntriesInLogfiles, 880027);
                Messages.MessageKeys._supportPackageNoHardwareLog = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.SupportPackageNoHardwareLog, 880028);
                Messages.MessageKeys._supportPackageReportFailMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.SupportPackageReportFail_msg, 880029);
                Messages.MessageKeys._supportPackageRexFileNotIncluded = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.SupportPackageRexFileNotIncluded, 880030);
                Messages.MessageKeys._supportPackageSettingsFileNotIncluded = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.SupportPackageSettingsFileNotIncluded, 880037);
                Messages.MessageKeys._supportPackageSettingsNote = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.SupportPackageSettingsNote, 880047);
                Messages.MessageKeys._supportPackageTimeFormat = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.SupportPackageTimeFormat, 880031);
                Messages.MessageKeys._supportPackageTimeIntervalAuditTrailReportMsg = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Messages.ResourceManager, ResourceNames.SupportPackageTimeIntervalAuditTrailReport_msg, 880032);
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: AllAssaysFullyReleased.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AllAssaysFullyReleased
            {
                get
                {
                    return Messages.MessageKeys._allAssaysFullyReleased;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: AllAssaysPending.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AllAssaysPending
            {
                get
                {
                    return Messages.MessageKeys._allAssaysPending;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: Approval_AssayIsLocked.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Approval_AssayIsLocked
            {
                get
                {
                    return Messages.MessageKeys._approvalAssayIsLocked;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: Approval_AssayLockLost.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Approval_AssayLockLost
            {
                get
                {
                    return Messages.MessageKeys._approvalAssayLockLost;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: Approval_CloseConfirmation_msg.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Approval_CloseConfirmation_msg
            {
                get
                {
                    return Messages.MessageKeys._approvalCloseConfirmationMsg;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: Approval_ResetConfirmation_msg.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Approval_ResetConfirmation_msg
            {
                get
                {
                    return Messages.MessageKeys._approvalResetConfirmationMsg;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: AssayFilter_AssayLocked.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_AssayLocked
            {
                get
                {
                    return Messages.MessageKeys._assayFilterAssayLocked;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: AssayFilter_NoResultsMessage.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_NoResultsMessage
            {
                get
                {
                    return Messages.MessageKeys._assayFilterNoResultsMessage;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: AssayFilter_SlowUIDisplayLimitReached.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_SlowUIDisplayLimitReached
            {
                get
                {
                    return Messages.MessageKeys._assayFilterSlowUIDisplayLimitReached;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: AssayFilter_ToManyResults.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_ToManyResults
            {
                get
                {
                    return Messages.MessageKeys._assayFilterToManyResults;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: AssayFilterResul_AssayAlreadyReleased_Caption.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilterResul_AssayAlreadyReleased_Caption
            {
                get
                {
                    return Messages.MessageKeys._assayFilterResulAssayAlreadyReleasedCaption;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: AssayFilterResul_AssayAlreadyReleased_msg.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilterResul_AssayAlreadyReleased_msg
            {
                get
                {
                    return Messages.MessageKeys._assayFilterResulAssayAlreadyReleasedMsg;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: AssaySelector_UnsavedAssayconfirmation_msg.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssaySelector_UnsavedAssayconfirmation_msg
            {
                get
                {
                    return Messages.MessageKeys._assaySelectorUnsavedAssayconfirmationMsg;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: AssayView_CloseConfirmation_msg.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayView_CloseConfirmation_msg
            {
                get
                {
                    return Messages.MessageKeys._assayViewCloseConfirmationMsg;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: AssayView_TabCloseAfterAssayFullRelease_msg.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayView_TabCloseAfterAssayFullRelease_msg
            {
                get
                {
                    return Messages.MessageKeys._assayViewTabCloseAfterAssayFullReleaseMsg;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: ErrorDialogCaption.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ErrorDialogCaption
            {
                get
                {
                    return Messages.MessageKeys._errorDialogCaption;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: ExperimentExport_Assay_ExperimentInfo.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentExport_Assay_ExperimentInfo
            {
                get
                {
                    return Messages.MessageKeys._experimentExportAssayExperimentInfo;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: ExperimentExport_ExperimentAssayName.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentExport_ExperimentAssayName
            {
                get
                {
                    return Messages.MessageKeys._experimentExportExperimentAssayName;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: ExperimentExport_Failed_Information.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentExport_Failed_Information
            {
                get
                {
                    return Messages.MessageKeys._experimentExportFailedInformation;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: ExperimentExport_Success_Information.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentExport_Success_Information
            {
                get
                {
                    return Messages.MessageKeys._experimentExportSuccessInformation;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: ExperimentImportError_Headline.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentImportError_Headline
            {
                get
                {
                    return Messages.MessageKeys._experimentImportErrorHeadline;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: ExperimentImportSuccess_Headline_msg.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentImportSuccess_Headline_msg
            {
                get
                {
                    return Messages.MessageKeys._experimentImportSuccessHeadlineMsg;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: ExperimentImportSuccess_Text_msg.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentImportSuccess_Text_msg
            {
                get
                {
                    return Messages.MessageKeys._experimentImportSuccessTextMsg;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: ExperimentImportWarning_Text_msg.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentImportWarning_Text_msg
            {
                get
                {
                    return Messages.MessageKeys._experimentImportWarningTextMsg;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: RemoveExperiementDialog_AssayExperimentNames_msg.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RemoveExperiementDialog_AssayExperimentNames_msg
            {
                get
                {
                    return Messages.MessageKeys._removeExperiementDialogAssayExperimentNamesMsg;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: RemoveExperiementDialog_AssayList_msg.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RemoveExperiementDialog_AssayList_msg
            {
                get
                {
                    return Messages.MessageKeys._removeExperiementDialogAssayListMsg;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: RexFileExport_InProgress_msg.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RexFileExport_InProgress_msg
            {
                get
                {
                    return Messages.MessageKeys._rexFileExportInProgressMsg;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: RexFileExport_MultiAssaysInformation.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RexFileExport_MultiAssaysInformation
            {
                get
                {
                    return Messages.MessageKeys._rexFileExportMultiAssaysInformation;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: RexFileExport_tooltipOnDisabled_msg.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RexFileExport_tooltipOnDisabled_msg
            {
                get
                {
                    return Messages.MessageKeys._rexFileExportTooltipOnDisabledMsg;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: RGAMExperiment_FileName_Header.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RGAMExperiment_FileName_Header
            {
                get
                {
                    return Messages.MessageKeys._rgamExperimentFileNameHeader;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: RGAMExperimentExport_Progress_Msg.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RGAMExperimentExport_Progress_Msg
            {
                get
                {
                    return Messages.MessageKeys._rgamExperimentExportProgressMsg;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: Settings_Export_Successful_Msg.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Settings_Export_Successful_Msg
            {
                get
                {
                    return Messages.MessageKeys._settingsExportSuccessfulMsg;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: SomeAssaysFullyReleased.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SomeAssaysFullyReleased
            {
                get
                {
                    return Messages.MessageKeys._someAssaysFullyReleased;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: SomePendingAndFullyReleasedAssays.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SomePendingAndFullyReleasedAssays
            {
                get
                {
                    return Messages.MessageKeys._somePendingAndFullyReleasedAssays;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: SomePendingAssays.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SomePendingAssays
            {
                get
                {
                    return Messages.MessageKeys._somePendingAssays;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: SupportPackage_UnsavedChangesPresent.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackage_UnsavedChangesPresent
            {
                get
                {
                    return Messages.MessageKeys._supportPackageUnsavedChangesPresent;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: SupportPackageAuditTrailReport_msg.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackageAuditTrailReport_msg
            {
                get
                {
                    return Messages.MessageKeys._supportPackageAuditTrailReportMsg;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: SupportPackageIapFileNotIncluded.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackageIapFileNotIncluded
            {
                get
                {
                    return Messages.MessageKeys._supportPackageIapFileNotIncluded;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: SupportPackageLogFile_msg.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackageLogFile_msg
            {
                get
                {
                    return Messages.MessageKeys._supportPackageLogFileMsg;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: SupportpackageLogFilePattern.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportpackageLogFilePattern
            {
                get
                {
                    return Messages.MessageKeys._supportpackageLogFilePattern;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: SupportPackageNoEntriesInLogfiles.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackageNoEntriesInLogfiles
            {
                get
                {
                    return Messages.MessageKeys._supportPackageNoEntriesInLogfiles;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: SupportPackageNoHardwareLog.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackageNoHardwareLog
            {
                get
                {
                    return Messages.MessageKeys._supportPackageNoHardwareLog;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: SupportPackageReportFail_msg.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackageReportFail_msg
            {
                get
                {
                    return Messages.MessageKeys._supportPackageReportFailMsg;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: SupportPackageRexFileNotIncluded.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackageRexFileNotIncluded
            {
                get
                {
                    return Messages.MessageKeys._supportPackageRexFileNotIncluded;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: SupportPackageSettingsFileNotIncluded.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackageSettingsFileNotIncluded
            {
                get
                {
                    return Messages.MessageKeys._supportPackageSettingsFileNotIncluded;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: SupportPackageSettingsNote.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackageSettingsNote
            {
                get
                {
                    return Messages.MessageKeys._supportPackageSettingsNote;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: SupportPackageTimeFormat.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackageTimeFormat
            {
                get
                {
                    return Messages.MessageKeys._supportPackageTimeFormat;
                }
            }
            
            /// <summary>
            ///   Ruft den MessageKey ab: SupportPackageTimeIntervalAuditTrailReport_msg.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackageTimeIntervalAuditTrailReport_msg
            {
                get
                {
                    return Messages.MessageKeys._supportPackageTimeIntervalAuditTrailReportMsg;
                }
            }
        }
            
        /// <summary>
        ///   Definiert Ressourcennamen für Schlüssel, die in der Anwendungsnachrichteninformationsdatei enthalten sind.
        /// </summary>
        public class ResourceNames
        {
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "AllAssaysFullyReleased".
            /// </summary>
            public const string AllAssaysFullyReleased = "AllAssaysFullyReleased";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "AllAssaysPending".
            /// </summary>
            public const string AllAssaysPending = "AllAssaysPending";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "Approval_AssayIsLocked".
            /// </summary>
            public const string Approval_AssayIsLocked = "Approval_AssayIsLocked";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "Approval_AssayLockLost".
            /// </summary>
            public const string Approval_AssayLockLost = "Approval_AssayLockLost";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "Approval_CloseConfirmation_msg".
            /// </summary>
            public const string Approval_CloseConfirmation_msg = "Approval_CloseConfirmation_msg";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "Approval_ResetConfirmation_msg".
            /// </summary>
            public const string Approval_ResetConfirmation_msg = "Approval_ResetConfirmation_msg";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "AssayFilter_AssayLocked".
            /// </summary>
            public const string AssayFilter_AssayLocked = "AssayFilter_AssayLocked";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "AssayFilter_NoResultsMessage".
            /// </summary>
            public const string AssayFilter_NoResultsMessage = "AssayFilter_NoResultsMessage";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "AssayFilter_SlowUIDisplayLimitReached".
            /// </summary>
            public const string AssayFilter_SlowUIDisplayLimitReached = "AssayFilter_SlowUIDisplayLimitReached";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "AssayFilter_ToManyResults".
            /// </summary>
            public const string AssayFilter_ToManyResults = "AssayFilter_ToManyResults";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "AssayFilterResul_AssayAlreadyReleased_Caption".
            /// </summary>
            public const string AssayFilterResul_AssayAlreadyReleased_Caption = "AssayFilterResul_AssayAlreadyReleased_Caption";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "AssayFilterResul_AssayAlreadyReleased_msg".
            /// </summary>
            public const string AssayFilterResul_AssayAlreadyReleased_msg = "AssayFilterResul_AssayAlreadyReleased_msg";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "AssaySelector_UnsavedAssayconfirmation_msg".
            /// </summary>
            public const string AssaySelector_UnsavedAssayconfirmation_msg = "AssaySelector_UnsavedAssayconfirmation_msg";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "AssayView_CloseConfirmation_msg".
            /// </summary>
            public const string AssayView_CloseConfirmation_msg = "AssayView_CloseConfirmation_msg";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "AssayView_TabCloseAfterAssayFullRelease_msg".
            /// </summary>
            public const string AssayView_TabCloseAfterAssayFullRelease_msg = "AssayView_TabCloseAfterAssayFullRelease_msg";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "ErrorDialogCaption".
            /// </summary>
            public const string ErrorDialogCaption = "ErrorDialogCaption";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "ExperimentExport_Assay_ExperimentInfo".
            /// </summary>
            public const string ExperimentExport_Assay_ExperimentInfo = "ExperimentExport_Assay_ExperimentInfo";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "ExperimentExport_ExperimentAssayName".
            /// </summary>
            public const string ExperimentExport_ExperimentAssayName = "ExperimentExport_ExperimentAssayName";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "ExperimentExport_Failed_Information".
            /// </summary>
            public const string ExperimentExport_Failed_Information = "ExperimentExport_Failed_Information";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "ExperimentExport_Success_Information".
            /// </summary>
            public const string ExperimentExport_Success_Information = "ExperimentExport_Success_Information";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "ExperimentImportError_Headline".
            /// </summary>
            public const string ExperimentImportError_Headline = "ExperimentImportError_Headline";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "ExperimentImportSuccess_Headline_msg".
            /// </summary>
            public const string ExperimentImportSuccess_Headline_msg = "ExperimentImportSuccess_Headline_msg";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "ExperimentImportSuccess_Text_msg".
            /// </summary>
            public const string ExperimentImportSuccess_Text_msg = "ExperimentImportSuccess_Text_msg";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "ExperimentImportWarning_Text_msg".
            /// </summary>
            public const string ExperimentImportWarning_Text_msg = "ExperimentImportWarning_Text_msg";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "RemoveExperiementDialog_AssayExperimentNames_msg".
            /// </summary>
            public const string RemoveExperiementDialog_AssayExperimentNames_msg = "RemoveExperiementDialog_AssayExperimentNames_msg";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "RemoveExperiementDialog_AssayList_msg".
            /// </summary>
            public const string RemoveExperiementDialog_AssayList_msg = "RemoveExperiementDialog_AssayList_msg";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "RexFileExport_InProgress_msg".
            /// </summary>
            public const string RexFileExport_InProgress_msg = "RexFileExport_InProgress_msg";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "RexFileExport_MultiAssaysInformation".
            /// </summary>
            public const string RexFileExport_MultiAssaysInformation = "RexFileExport_MultiAssaysInformation";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "RexFileExport_tooltipOnDisabled_msg".
            /// </summary>
            public const string RexFileExport_tooltipOnDisabled_msg = "RexFileExport_tooltipOnDisabled_msg";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "RGAMExperiment_FileName_Header".
            /// </summary>
            public const string RGAMExperiment_FileName_Header = "RGAMExperiment_FileName_Header";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "RGAMExperimentExport_Progress_Msg".
            /// </summary>
            public const string RGAMExperimentExport_Progress_Msg = "RGAMExperimentExport_Progress_Msg";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "Settings_Export_Successful_Msg".
            /// </summary>
            public const string Settings_Export_Successful_Msg = "Settings_Export_Successful_Msg";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "SomeAssaysFullyReleased".
            /// </summary>
            public const string SomeAssaysFullyReleased = "SomeAssaysFullyReleased";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "SomePendingAndFullyReleasedAssays".
            /// </summary>
            public const string SomePendingAndFullyReleasedAssays = "SomePendingAndFullyReleasedAssays";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "SomePendingAssays".
            /// </summary>
            public const string SomePendingAssays = "SomePendingAssays";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "SupportPackage_UnsavedChangesPresent".
            /// </summary>
            public const string SupportPackage_UnsavedChangesPresent = "SupportPackage_UnsavedChangesPresent";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "SupportPackageAuditTrailReport_msg".
            /// </summary>
            public const string SupportPackageAuditTrailReport_msg = "SupportPackageAuditTrailReport_msg";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "SupportPackageIapFileNotIncluded".
            /// </summary>
            public const string SupportPackageIapFileNotIncluded = "SupportPackageIapFileNotIncluded";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "SupportPackageLogFile_msg".
            /// </summary>
            public const string SupportPackageLogFile_msg = "SupportPackageLogFile_msg";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "SupportpackageLogFilePattern".
            /// </summary>
            public const string SupportpackageLogFilePattern = "SupportpackageLogFilePattern";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "SupportPackageNoEntriesInLogfiles".
            /// </summary>
            public const string SupportPackageNoEntriesInLogfiles = "SupportPackageNoEntriesInLogfiles";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "SupportPackageNoHardwareLog".
            /// </summary>
            public const string SupportPackageNoHardwareLog = "SupportPackageNoHardwareLog";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "SupportPackageReportFail_msg".
            /// </summary>
            public const string SupportPackageReportFail_msg = "SupportPackageReportFail_msg";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "SupportPackageRexFileNotIncluded".
            /// </summary>
            public const string SupportPackageRexFileNotIncluded = "SupportPackageRexFileNotIncluded";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "SupportPackageSettingsFileNotIncluded".
            /// </summary>
            public const string SupportPackageSettingsFileNotIncluded = "SupportPackageSettingsFileNotIncluded";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "SupportPackageSettingsNote".
            /// </summary>
            public const string SupportPackageSettingsNote = "SupportPackageSettingsNote";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "SupportPackageTimeFormat".
            /// </summary>
            public const string SupportPackageTimeFormat = "SupportPackageTimeFormat";
            
            /// <summary>
            ///   Ressourcenname, der dem Schlüssel zugeordnet ist: "SupportPackageTimeIntervalAuditTrailReport_msg".
            /// </summary>
            public const string SupportPackageTimeIntervalAuditTrailReport_msg = "SupportPackageTimeIntervalAuditTrailReport_msg";
            
            /// <summary>
            ///   Initialisiert eine neu erstellte Instanz.
            /// </summary>
            public ResourceNames()
            {
            }
        }
    }
}
