/*
 * Exposes the strings of one .resx resource set in three forms: string properties on Labels that
 * return the localized text, key-name constants in ResourceNames, and MessageKey objects in
 * MessageKeys. All three share one ResourceManager that is created on first use and bound to the
 * embedded resources named Ident.ResultExplorer.Resources.Labels in this assembly. Each string
 * property passes the static Culture override to GetString, so the text is looked up again on
 * every read. MessageKeys builds all of its keys at once in its static constructor, which reads
 * Labels.ResourceManager and so creates the shared manager if no string property has done so yet.
 * The CODE_ANALYSIS define keeps the SuppressMessage attributes in the compiled assembly, because
 * that attribute is conditional on this symbol.
 */
#define CODE_ANALYSIS

namespace Ident.ResultExplorer.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilderEx-Klasse automatisch generiert.
    // Für das Hinzufügen oder Entfernen eines Mitglieds bearbeiten Sie die .ResX-Datei; führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder starten Sie das Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class Labels {
        
        /// <summary>
        /// Holds the single ResourceManager used by every string property of Labels and passed to
        /// every MessageKey built in MessageKeys. It stays null until the ResourceManager getter
        /// first runs, and it is written only inside that getter's lock.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;
        
        /// <summary>
        /// Culture override passed as the second argument to every GetString call below. It stays
        /// null until Culture is set, and while it is null ResourceManager resolves strings for the
        /// calling thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        /// <summary>
        /// Lock object for the first creation of _resourceManager. It is created on the first read
        /// of InternalSyncObject, not by a field initializer.
        /// </summary>
        private static object _internalSyncObject;
        
        /// <summary>
        /// The constructor is public and empty, and every member of Labels is static, so an
        /// instance carries no state and all lookups go through the static members.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Labels() {
        }
        
        /// <summary>
        /// Returns one lock object shared by all callers. The ResourceManager getter locks on it,
        /// so outside code that also locks on it competes with the first creation of the manager.
        /// </summary>
        public static object InternalSyncObject {
            get {
                // This null test takes no lock, so two threads can both see null here and both
                // allocate an object; that is why the store below is conditional.
                if ((_internalSyncObject == null)) {
                    // CompareExchange writes the new object only if the field is still null. When
                    // two threads race, the first write wins and the second thread's object is
                    // dropped before anyone can use it.
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                // Reads the field again instead of returning the local allocation, so both racing
                // threads return the winning object and lock on the same monitor.
                return _internalSyncObject;
            }
        }
        
        /// <summary>
        ///   Gibt das zwischengespeicherte ResourceManager-Objekt zurück, das von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            // Creation is double-checked. The outer test keeps later lookups from taking the lock
            // once the manager exists, and the inner test stops a thread that waited on the lock
            // from building a second manager.
            get {
                // Fast path for every call after the first. A non-null value here means the
                // Exchange below has already published a complete manager.
                if (object.ReferenceEquals(_resourceManager, null)) {
                    // Only threads that saw null above reach this lock, so it serializes the first
                    // creation only.
                    lock (InternalSyncObject) {
                        // Checks again under the lock, because another thread may have created and
                        // stored the manager after the outer test. Without this check a second
                        // ResourceManager would replace the first one, and code holding the first
                        // would then use a different instance.
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            // Binds to the base name Ident.ResultExplorer.Resources.Labels in the
                            // assembly that defines Labels. The constructor loads nothing yet, so
                            // a base name that matches no embedded resource shows up only at the
                            // first GetString, as a MissingManifestResourceException.
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ident.ResultExplorer.Resources.Labels", typeof(Labels).Assembly);
                            // Interlocked.Exchange publishes the fully built manager with a full
                            // memory barrier, so a thread on the unlocked fast path never sees a
                            // reference to a partly initialized object.
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, temp);
                        }
                    }
                }
                // Every later caller gets this same instance, including each MessageKey
                // construction in the MessageKeys static constructor.
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            // Culture is static and is read and written without a lock, so a value set on one
            // thread applies to later lookups on every thread.
            get {
                // Returns null until a value is assigned, which means lookups currently follow
                // each thread's CurrentUICulture.
                return _resourceCulture;
            }
            // Setting this changes only the culture that the Labels string properties pass to
            // GetString. The MessageKey objects in MessageKeys receive the ResourceManager and a
            // key name, but not this field.
            set {
                // Assigning null restores per-thread CurrentUICulture resolution. For example,
                // with de-DE set here, GetString tries de-DE, then de, then the neutral resources,
                // and returns the first entry it finds.
                _resourceCulture = value;
            }
        }
        
        /// <summary>
        /// The key literal is identical to the property name and to
        /// ResourceNames.Approval_AssayLockNotAcquiredCaption. The text is fetched again on each
        /// read, so a later Culture change takes effect at the next read without any reset.
        /// </summary>
        public static string Approval_AssayLockNotAcquiredCaption {
            get {
                // GetString returns null when neither the chosen culture nor its fallbacks hold
                // this key. It throws InvalidOperationException if the entry exists but is not a
                // string, so callers that format the result should expect null.
                return ResourceManager.GetString("Approval_AssayLockNotAcquiredCaption", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Renaming this property does not change the key literal inside it, so the .resx entry,
        /// this literal and the ResourceNames constant have to change together.
        /// </summary>
        public static string Approval_CloseAll_Tooltip {
            get {
                return ResourceManager.GetString("Approval_CloseAll_Tooltip", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a different key from Approval_CloseAll_Tooltip above, so the two texts are
        /// stored, translated and looked up independently.
        /// </summary>
        public static string Approval_CloseAllButtonPressed_lbl {
            get {
                return ResourceManager.GetString("Approval_CloseAllButtonPressed_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Its MessageKeys counterpart is built with 370040. The string read here and that key both
        /// go through the same shared ResourceManager.
        /// </summary>
        public static string Approval_CloseButton_lbl {
            get {
                return ResourceManager.GetString("Approval_CloseButton_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The pressed-state text has its own key, separate from Approval_CloseButton_lbl, so
        /// changing one entry in the .resx leaves the other untouched.
        /// </summary>
        public static string Approval_CloseButtonPressed_lbl {
            get {
                return ResourceManager.GetString("Approval_CloseButtonPressed_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up Approval_LockLostCaption with the Culture override. Its MessageKeys counterpart
        /// carries 370054.
        /// </summary>
        public static string Approval_LockLostCaption {
            get {
                return ResourceManager.GetString("Approval_LockLostCaption", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Approval_LockNotAcquiredCaption and Approval_AssayLockNotAcquiredCaption above are two
        /// separate keys; each one returns only its own entry.
        /// </summary>
        public static string Approval_LockNotAcquiredCaption {
            get {
                return ResourceManager.GetString("Approval_LockNotAcquiredCaption", _resourceCulture);
            }
        }
        
        /// <summary>
        /// If the active culture's resources lack this key, the lookup falls back to the parent and
        /// neutral cultures before returning null.
        /// </summary>
        public static string Approval_MissingAssayProfile_lbl {
            get {
                return ResourceManager.GetString("Approval_MissingAssayProfile_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Fetches Approval_ReleaseReportDataButton_lbl on every read; nothing is cached in Labels
        /// itself beyond the ResourceManager.
        /// </summary>
        public static string Approval_ReleaseReportDataButton_lbl {
            get {
                return ResourceManager.GetString("Approval_ReleaseReportDataButton_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The reset button text and the pressed-reset text below are separate keys, with 370042
        /// and 370046 in MessageKeys.
        /// </summary>
        public static string Approval_ResetButton_lbl {
            get {
                return ResourceManager.GetString("Approval_ResetButton_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The culture is read from _resourceCulture at call time, so text already shown in the UI
        /// is not updated by a later Culture change.
        /// </summary>
        public static string Approval_ResetButtonPressed_lbl {
            get {
                return ResourceManager.GetString("Approval_ResetButtonPressed_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal must match the .resx entry name exactly, including case as the manager
        /// compares it, or this property returns null.
        /// </summary>
        public static string Approval_SaveAndCloseButton_lbl {
            get {
                return ResourceManager.GetString("Approval_SaveAndCloseButton_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Paired in MessageKeys with 370043, which lies between the values of the reset and
        /// pressed-close entries.
        /// </summary>
        public static string Approval_SaveButton_lbl {
            get {
                return ResourceManager.GetString("Approval_SaveButton_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up Approval_UnsavedChangesTitle; its MessageKeys counterpart uses 370070, well
        /// after the other Approval entries' 370039 to 370055.
        /// </summary>
        public static string Approval_UnsavedChangesTitle {
            get {
                return ResourceManager.GetString("Approval_UnsavedChangesTitle", _resourceCulture);
            }
        }
        
        /// <summary>
        /// First AssayFilter key. This group's MessageKeys values run from 370015 to 370038, with
        /// one exception at 370072 for AssayFilter_Confirmation.
        /// </summary>
        public static string AssayFilter_btnApplyFilter {
            get {
                return ResourceManager.GetString("AssayFilter_btnApplyFilter", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Separate key from the apply button; MessageKeys gives it 370035, one above
        /// AssayFilter_btnApplyFilter's 370034.
        /// </summary>
        public static string AssayFilter_btnResetFilter {
            get {
                return ResourceManager.GetString("AssayFilter_btnResetFilter", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the text stored under AssayFilter_cbFailedAssays, or null if no culture in the
        /// fallback chain defines it.
        /// </summary>
        public static string AssayFilter_cbFailedAssays {
            get {
                return ResourceManager.GetString("AssayFilter_cbFailedAssays", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read calls GetString with the same two arguments, so repeated reads with no Culture
        /// change return equal strings.
        /// </summary>
        public static string AssayFilter_cbFilterCyclerSerialNumber {
            get {
                return ResourceManager.GetString("AssayFilter_cbFilterCyclerSerialNumber", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up AssayFilter_cbFilterExperimentNames; its MessageKeys value 370016 follows the
        /// cycler entry's 370015.
        /// </summary>
        public static string AssayFilter_cbFilterExperimentNames {
            get {
                return ResourceManager.GetString("AssayFilter_cbFilterExperimentNames", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Uses the key AssayFilter_cbFilterOperator, which is distinct from
        /// AssayFilterResultTable_Operator and AssaySelectionView_OperatorName further down.
        /// </summary>
        public static string AssayFilter_cbFilterOperator {
            get {
                return ResourceManager.GetString("AssayFilter_cbFilterOperator", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up AssayFilter_cbFilterSampleIDs. The IDs suffix is part of the key literal and
        /// must match the .resx entry exactly.
        /// </summary>
        public static string AssayFilter_cbFilterSampleIDs {
            get {
                return ResourceManager.GetString("AssayFilter_cbFilterSampleIDs", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Paired in MessageKeys with 370028; the pending-assays entry right below is given 370027.
        /// </summary>
        public static string AssayFilter_cbImportedAssays {
            get {
                return ResourceManager.GetString("AssayFilter_cbImportedAssays", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayFilter_cbPendingAssays through the shared manager with the current Culture
        /// override.
        /// </summary>
        public static string AssayFilter_cbPendingAssays {
            get {
                return ResourceManager.GetString("AssayFilter_cbPendingAssays", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up AssayFilter_cbSuccessfulAssays; its MessageKeys value is 370031.
        /// </summary>
        public static string AssayFilter_cbSuccessfulAssays {
            get {
                return ResourceManager.GetString("AssayFilter_cbSuccessfulAssays", _resourceCulture);
            }
        }
        
        /// <summary>
        /// AssayFilter_cbUseAdvancedFilterOptions and AssayFilter_chkUseAdvancedFilterOptions below
        /// are two distinct keys, each with its own entry, constant and MessageKey.
        /// </summary>
        public static string AssayFilter_cbUseAdvancedFilterOptions {
            get {
                return ResourceManager.GetString("AssayFilter_cbUseAdvancedFilterOptions", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Differs from the previous key only in its cb/chk prefix; a .resx entry under one name is
        /// never returned for the other.
        /// </summary>
        public static string AssayFilter_chkUseAdvancedFilterOptions {
            get {
                return ResourceManager.GetString("AssayFilter_chkUseAdvancedFilterOptions", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up AssayFilter_Confirmation. Its MessageKeys value 370072 sits outside the 370015
        /// to 370038 span of the other AssayFilter keys.
        /// </summary>
        public static string AssayFilter_Confirmation {
            get {
                return ResourceManager.GetString("AssayFilter_Confirmation", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayFilter_grpReleaseState; its MessageKeys counterpart uses 370036.
        /// </summary>
        public static string AssayFilter_grpReleaseState {
            get {
                return ResourceManager.GetString("AssayFilter_grpReleaseState", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayFilter_grpSuccessState; its MessageKeys counterpart uses 370037.
        /// </summary>
        public static string AssayFilter_grpSuccessState {
            get {
                return ResourceManager.GetString("AssayFilter_grpSuccessState", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up AssayFilter_Information, a separate key from AssayView_Information further
        /// down.
        /// </summary>
        public static string AssayFilter_Information {
            get {
                return ResourceManager.GetString("AssayFilter_Information", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The end-date text uses 370021 in MessageKeys and the start-date text uses 370024, so
        /// their values do not follow screen order.
        /// </summary>
        public static string AssayFilter_lblEndDate {
            get {
                return ResourceManager.GetString("AssayFilter_lblEndDate", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayFilter_lblFilterAssays with the shared manager and the Culture override.
        /// </summary>
        public static string AssayFilter_lblFilterAssays {
            get {
                return ResourceManager.GetString("AssayFilter_lblFilterAssays", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayFilter_lblFilterOptions; its MessageKeys value is 370023.
        /// </summary>
        public static string AssayFilter_lblFilterOptions {
            get {
                return ResourceManager.GetString("AssayFilter_lblFilterOptions", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayFilter_lblStartDate. Returns null rather than throwing when the key is absent
        /// from every culture's resources.
        /// </summary>
        public static string AssayFilter_lblStartDate {
            get {
                return ResourceManager.GetString("AssayFilter_lblStartDate", _resourceCulture);
            }
        }
        
        /// <summary>
        /// One of five radio-button keys in this group, each with its own entry; its MessageKeys
        /// value is 370025.
        /// </summary>
        public static string AssayFilter_rbAllReleaseStateAssays {
            get {
                return ResourceManager.GetString("AssayFilter_rbAllReleaseStateAssays", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up AssayFilter_rbPartiallyReleasedAssays; its MessageKeys value is 370029.
        /// </summary>
        public static string AssayFilter_rbPartiallyReleasedAssays {
            get {
                return ResourceManager.GetString("AssayFilter_rbPartiallyReleasedAssays", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up AssayFilter_rbReleasedAssays; its MessageKeys value is 370032.
        /// </summary>
        public static string AssayFilter_rbReleasedAssays {
            get {
                return ResourceManager.GetString("AssayFilter_rbReleasedAssays", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up AssayFilter_rbSuccessfulAndFailedAssays; its MessageKeys value is 370030.
        /// </summary>
        public static string AssayFilter_rbSuccessfulAndFailedAssays {
            get {
                return ResourceManager.GetString("AssayFilter_rbSuccessfulAndFailedAssays", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up AssayFilter_rbUnreleasedAssays; its MessageKeys value is 370033.
        /// </summary>
        public static string AssayFilter_rbUnreleasedAssays {
            get {
                return ResourceManager.GetString("AssayFilter_rbUnreleasedAssays", _resourceCulture);
            }
        }
        
        /// <summary>
        /// First AssayFilterResult key; its MessageKeys value 370049 lies far from the 370013 and
        /// 370014 of the next two keys.
        /// </summary>
        public static string AssayFilterResult_btnShowAssays {
            get {
                return ResourceManager.GetString("AssayFilterResult_btnShowAssays", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayFilterResult_btnStartApproval; its MessageKeys counterpart uses 370013.
        /// </summary>
        public static string AssayFilterResult_btnStartApproval {
            get {
                return ResourceManager.GetString("AssayFilterResult_btnStartApproval", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayFilterResult_Header; its MessageKeys counterpart uses 370014.
        /// </summary>
        public static string AssayFilterResult_Header {
            get {
                return ResourceManager.GetString("AssayFilterResult_Header", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayFilterResult_ImportExperiment; its MessageKeys counterpart uses 370073.
        /// </summary>
        public static string AssayFilterResult_ImportExperiment {
            get {
                return ResourceManager.GetString("AssayFilterResult_ImportExperiment", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayFilterResult_RemoveExperiment_btn_lbl, which is separate from the
        /// RemoveExperimentDialog keys further down.
        /// </summary>
        public static string AssayFilterResult_RemoveExperiment_btn_lbl {
            get {
                return ResourceManager.GetString("AssayFilterResult_RemoveExperiment_btn_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Column text for the result table. Its MessageKeys counterpart uses 370000, the lowest
        /// value in that constructor.
        /// </summary>
        public static string AssayFilterResultTable_Assay {
            get {
                return ResourceManager.GetString("AssayFilterResultTable_Assay", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The four context-menu keys use 370002 to 370005 in MessageKeys; this cancel entry has
        /// 370005.
        /// </summary>
        public static string AssayFilterResultTable_ContextMenu_Cancel_lbl {
            get {
                return ResourceManager.GetString("AssayFilterResultTable_ContextMenu_Cancel_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayFilterResultTable_ContextMenu_Deselect_lbl; its MessageKeys value is 370003.
        /// </summary>
        public static string AssayFilterResultTable_ContextMenu_Deselect_lbl {
            get {
                return ResourceManager.GetString("AssayFilterResultTable_ContextMenu_Deselect_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayFilterResultTable_ContextMenu_InvertSelection_lbl; its MessageKeys value is
        /// 370004.
        /// </summary>
        public static string AssayFilterResultTable_ContextMenu_InvertSelection_lbl {
            get {
                return ResourceManager.GetString("AssayFilterResultTable_ContextMenu_InvertSelection_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayFilterResultTable_ContextMenu_Select_lbl; its MessageKeys value is 370002.
        /// </summary>
        public static string AssayFilterResultTable_ContextMenu_Select_lbl {
            get {
                return ResourceManager.GetString("AssayFilterResultTable_ContextMenu_Select_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayFilterResultTable_Cycler; its MessageKeys value is 370001.
        /// </summary>
        public static string AssayFilterResultTable_Cycler {
            get {
                return ResourceManager.GetString("AssayFilterResultTable_Cycler", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayFilterResultTable_Experiment, a different key from the standalone
        /// ExperimentName further down.
        /// </summary>
        public static string AssayFilterResultTable_Experiment {
            get {
                return ResourceManager.GetString("AssayFilterResultTable_Experiment", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayFilterResultTable_Icon; its MessageKeys value is 370007.
        /// </summary>
        public static string AssayFilterResultTable_Icon {
            get {
                return ResourceManager.GetString("AssayFilterResultTable_Icon", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayFilterResultTable_NoOfSamples; its MessageKeys value is 370008.
        /// </summary>
        public static string AssayFilterResultTable_NoOfSamples {
            get {
                return ResourceManager.GetString("AssayFilterResultTable_NoOfSamples", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayFilterResultTable_Operator; its MessageKeys value is 370009.
        /// </summary>
        public static string AssayFilterResultTable_Operator {
            get {
                return ResourceManager.GetString("AssayFilterResultTable_Operator", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayFilterResultTable_RunDate; its MessageKeys value is 370010.
        /// </summary>
        public static string AssayFilterResultTable_RunDate {
            get {
                return ResourceManager.GetString("AssayFilterResultTable_RunDate", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayFilterResultTable_SelectedForApproval; its MessageKeys value is 370011.
        /// </summary>
        public static string AssayFilterResultTable_SelectedForApproval {
            get {
                return ResourceManager.GetString("AssayFilterResultTable_SelectedForApproval", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayFilterResultTable_Status, the last table column key, with 370012 in
        /// MessageKeys.
        /// </summary>
        public static string AssayFilterResultTable_Status {
            get {
                return ResourceManager.GetString("AssayFilterResultTable_Status", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Fetched through the same culture-aware lookup as the display texts, so a
        /// culture-specific .resx can override it like any label.
        /// </summary>
        public static string AssayProfileFileExtension {
            get {
                return ResourceManager.GetString("AssayProfileFileExtension", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssaySelectionView_CreateSupportPackage_btn_lbl; its MessageKeys counterpart uses
        /// 370099, the highest value there.
        /// </summary>
        public static string AssaySelectionView_CreateSupportPackage_btn_lbl {
            get {
                return ResourceManager.GetString("AssaySelectionView_CreateSupportPackage_btn_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssaySelectionView_OperatorName; its MessageKeys counterpart uses 370085.
        /// </summary>
        public static string AssaySelectionView_OperatorName {
            get {
                return ResourceManager.GetString("AssaySelectionView_OperatorName", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayView_AssayIsFullyReleased_DialogCaption; its MessageKeys counterpart uses
        /// 370052.
        /// </summary>
        public static string AssayView_AssayIsFullyReleased_DialogCaption {
            get {
                return ResourceManager.GetString("AssayView_AssayIsFullyReleased_DialogCaption", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayView_DestinationPath; its MessageKeys counterpart uses 370056.
        /// </summary>
        public static string AssayView_DestinationPath {
            get {
                return ResourceManager.GetString("AssayView_DestinationPath", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayView_ExportDataButton_lbl; its MessageKeys counterpart uses 370051.
        /// </summary>
        public static string AssayView_ExportDataButton_lbl {
            get {
                return ResourceManager.GetString("AssayView_ExportDataButton_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// AssayView_FilterPath is distinct from the two AssayViewFilterPath_ keys below; the
        /// missing underscore is part of how the names differ.
        /// </summary>
        public static string AssayView_FilterPath {
            get {
                return ResourceManager.GetString("AssayView_FilterPath", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayView_Information; its MessageKeys counterpart uses 370058.
        /// </summary>
        public static string AssayView_Information {
            get {
                return ResourceManager.GetString("AssayView_Information", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayView_ReportDataButton_lbl; its MessageKeys counterpart uses 370050.
        /// </summary>
        public static string AssayView_ReportDataButton_lbl {
            get {
                return ResourceManager.GetString("AssayView_ReportDataButton_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayViewFilterPath_Archive; its MessageKeys counterpart uses 370083.
        /// </summary>
        public static string AssayViewFilterPath_Archive {
            get {
                return ResourceManager.GetString("AssayViewFilterPath_Archive", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads AssayViewFilterPath_RGAM; its MessageKeys counterpart uses 370084.
        /// </summary>
        public static string AssayViewFilterPath_RGAM {
            get {
                return ResourceManager.GetString("AssayViewFilterPath_RGAM", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads ConcentrationSource; its MessageKeys counterpart uses 370089.
        /// </summary>
        public static string ConcentrationSource {
            get {
                return ResourceManager.GetString("ConcentrationSource", _resourceCulture);
            }
        }
        
        /// <summary>
        /// First of six Enum_ExperimentExportType tooltip keys, which use 370093 to 370098 in
        /// MessageKeys; this one has 370093.
        /// </summary>
        public static string Enum_ExperimentExportType_AllRexfileTooltip_lbl {
            get {
                return ResourceManager.GetString("Enum_ExperimentExportType_AllRexfileTooltip_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads Enum_ExperimentExportType_AllRGAMfileTooltip_lbl; its MessageKeys value is 370094.
        /// </summary>
        public static string Enum_ExperimentExportType_AllRGAMfileTooltip_lbl {
            get {
                return ResourceManager.GetString("Enum_ExperimentExportType_AllRGAMfileTooltip_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads Enum_ExperimentExportType_AllZipArchiveTooltip_lbl; its MessageKeys value is
        /// 370095.
        /// </summary>
        public static string Enum_ExperimentExportType_AllZipArchiveTooltip_lbl {
            get {
                return ResourceManager.GetString("Enum_ExperimentExportType_AllZipArchiveTooltip_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads Enum_ExperimentExportType_RexTooltip_lbl; its MessageKeys value is 370096.
        /// </summary>
        public static string Enum_ExperimentExportType_RexTooltip_lbl {
            get {
                return ResourceManager.GetString("Enum_ExperimentExportType_RexTooltip_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads Enum_ExperimentExportType_RGAMTooltip_lbl; its MessageKeys value is 370097.
        /// </summary>
        public static string Enum_ExperimentExportType_RGAMTooltip_lbl {
            get {
                return ResourceManager.GetString("Enum_ExperimentExportType_RGAMTooltip_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads Enum_ExperimentExportType_ZipArchiveTooltip_lbl; its MessageKeys value is 370098.
        /// </summary>
        public static string Enum_ExperimentExportType_ZipArchiveTooltip_lbl {
            get {
                return ResourceManager.GetString("Enum_ExperimentExportType_ZipArchiveTooltip_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads ErrorCaption. It is separate from SupportPackageerrorCaption, whose key differs in
        /// its prefix and in case.
        /// </summary>
        public static string ErrorCaption {
            get {
                return ResourceManager.GetString("ErrorCaption", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads ExperimentImport_ImportProgressDialog_Header_lbl; its MessageKeys counterpart uses
        /// 370082.
        /// </summary>
        public static string ExperimentImport_ImportProgressDialog_Header_lbl {
            get {
                return ResourceManager.GetString("ExperimentImport_ImportProgressDialog_Header_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads ExperimentImport_Warning; its MessageKeys counterpart uses 370086.
        /// </summary>
        public static string ExperimentImport_Warning {
            get {
                return ResourceManager.GetString("ExperimentImport_Warning", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads ExperimentImportExport_IGAM_Filter; its MessageKeys counterpart uses 370081.
        /// </summary>
        public static string ExperimentImportExport_IGAM_Filter {
            get {
                return ResourceManager.GetString("ExperimentImportExport_IGAM_Filter", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads ExperimentImportOpenDialog_Headline_lbl; its MessageKeys counterpart uses 370080.
        /// </summary>
        public static string ExperimentImportOpenDialog_Headline_lbl {
            get {
                return ResourceManager.GetString("ExperimentImportOpenDialog_Headline_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads ExperimentName; its MessageKeys counterpart uses 370087.
        /// </summary>
        public static string ExperimentName {
            get {
                return ResourceManager.GetString("ExperimentName", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal is spelled FilterRsultViewModel exactly as in the property name, and the
        /// .resx entry must carry the same spelling for the lookup to succeed.
        /// </summary>
        public static string FilterRsultViewModel_FailedToDeleteAssays_Caption {
            get {
                return ResourceManager.GetString("FilterRsultViewModel_FailedToDeleteAssays_Caption", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads ProfileName; its MessageKeys counterpart uses 370090.
        /// </summary>
        public static string ProfileName {
            get {
                return ResourceManager.GetString("ProfileName", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The four RemoveExperimentDialog keys use 370074 to 370077 in MessageKeys; this cancel
        /// text has 370074.
        /// </summary>
        public static string RemoveExperimentDialog_Cancel_btn_lbl {
            get {
                return ResourceManager.GetString("RemoveExperimentDialog_Cancel_btn_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads RemoveExperimentDialog_Confirmation_lbl; its MessageKeys value is 370075.
        /// </summary>
        public static string RemoveExperimentDialog_Confirmation_lbl {
            get {
                return ResourceManager.GetString("RemoveExperimentDialog_Confirmation_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads RemoveExperimentDialog_Header_lbl; its MessageKeys value is 370076.
        /// </summary>
        public static string RemoveExperimentDialog_Header_lbl {
            get {
                return ResourceManager.GetString("RemoveExperimentDialog_Header_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads RemoveExperimentDialog_OK_btn_lbl; its MessageKeys value is 370077.
        /// </summary>
        public static string RemoveExperimentDialog_OK_btn_lbl {
            get {
                return ResourceManager.GetString("RemoveExperimentDialog_OK_btn_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads RexFileExtension; its MessageKeys counterpart uses 370091.
        /// </summary>
        public static string RexFileExtension {
            get {
                return ResourceManager.GetString("RexFileExtension", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads SettingsFileName through the culture-aware lookup, so the value can differ when
        /// the active culture's resources define their own entry.
        /// </summary>
        public static string SettingsFileName {
            get {
                return ResourceManager.GetString("SettingsFileName", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads SupportPackage_AuditTrailReport_Prefix; its MessageKeys counterpart uses 370068.
        /// </summary>
        public static string SupportPackage_AuditTrailReport_Prefix {
            get {
                return ResourceManager.GetString("SupportPackage_AuditTrailReport_Prefix", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads SupportPackage_ConfirmationCaption; its MessageKeys counterpart uses 370066.
        /// </summary>
        public static string SupportPackage_ConfirmationCaption {
            get {
                return ResourceManager.GetString("SupportPackage_ConfirmationCaption", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads SupportPackage_TimeIntervalAuditTrailReport_Prefix; its MessageKeys counterpart
        /// uses 370069.
        /// </summary>
        public static string SupportPackage_TimeIntervalAuditTrailReport_Prefix {
            get {
                return ResourceManager.GetString("SupportPackage_TimeIntervalAuditTrailReport_Prefix", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads SupportPackage_zip_Filter; its MessageKeys counterpart uses 370067.
        /// </summary>
        public static string SupportPackage_zip_Filter {
            get {
                return ResourceManager.GetString("SupportPackage_zip_Filter", _resourceCulture);
            }
        }
        
        /// <summary>
        /// First of seven SupportPackage keys without an underscore after SupportPackage; in
        /// MessageKeys they use 370059 to 370065, and this one has 370059.
        /// </summary>
        public static string SupportPackageCreationProgress {
            get {
                return ResourceManager.GetString("SupportPackageCreationProgress", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the lowercase e in SupportPackageerrorCaption. Writing it as
        /// SupportPackageErrorCaption would not match the literal here.
        /// </summary>
        public static string SupportPackageerrorCaption {
            get {
                return ResourceManager.GetString("SupportPackageerrorCaption", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads SupportPackageFileSeparator; its MessageKeys value is 370061.
        /// </summary>
        public static string SupportPackageFileSeparator {
            get {
                return ResourceManager.GetString("SupportPackageFileSeparator", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads SupportPackagePdfExtn; its MessageKeys value is 370062.
        /// </summary>
        public static string SupportPackagePdfExtn {
            get {
                return ResourceManager.GetString("SupportPackagePdfExtn", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads SupportPackageSaveZip; its MessageKeys value is 370063.
        /// </summary>
        public static string SupportPackageSaveZip {
            get {
                return ResourceManager.GetString("SupportPackageSaveZip", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads SupportPackageUnderScore; its MessageKeys value is 370064.
        /// </summary>
        public static string SupportPackageUnderScore {
            get {
                return ResourceManager.GetString("SupportPackageUnderScore", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads SupportPackageZipExtn; its MessageKeys value is 370065.
        /// </summary>
        public static string SupportPackageZipExtn {
            get {
                return ResourceManager.GetString("SupportPackageZipExtn", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Dialog_Caption has no constant in ResourceNames and no entry in MessageKeys, so this
        /// property is its only accessor here.
        /// </summary>
        public static string Dialog_Caption {
            get {
                return ResourceManager.GetString("Dialog_Caption", _resourceCulture);
            }
        }
        
        /// <summary>
        /// RemoveExperimentsDialog_Title, with Experiments in the plural, likewise has no
        /// ResourceNames constant or MessageKey, and it is a different key from the
        /// RemoveExperimentDialog_ keys above.
        /// </summary>
        public static string RemoveExperimentsDialog_Title {
            get {
                return ResourceManager.GetString("RemoveExperimentsDialog_Title", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Helper class containing names of the used resources.
        /// </summary>
        public class ResourceNames {
            
            /// <summary>
            /// Each constant's value equals its own name and the key literal of the matching Labels
            /// property. Because these are const, their values are compiled into every assembly
            /// that references them, so changing one requires rebuilding those callers.
            /// </summary>
            public const string Approval_AssayLockNotAcquiredCaption = "Approval_AssayLockNotAcquiredCaption";
            
            /// <summary>
            /// Read by the MessageKeys static constructor to build _Approval_CloseAll_Tooltip.
            /// </summary>
            public const string Approval_CloseAll_Tooltip = "Approval_CloseAll_Tooltip";
            
            public const string Approval_CloseAllButtonPressed_lbl = "Approval_CloseAllButtonPressed_lbl";
            
            public const string Approval_CloseButton_lbl = "Approval_CloseButton_lbl";
            
            public const string Approval_CloseButtonPressed_lbl = "Approval_CloseButtonPressed_lbl";
            
            public const string Approval_LockLostCaption = "Approval_LockLostCaption";
            
            /// <summary>
            /// Passed when MessageKeys builds _Approval_LockNotAcquiredCaption; it does not share a
            /// value with Approval_AssayLockNotAcquiredCaption.
            /// </summary>
            public const string Approval_LockNotAcquiredCaption = "Approval_LockNotAcquiredCaption";
            
            public const string Approval_MissingAssayProfile_lbl = "Approval_MissingAssayProfile_lbl";
            
            public const string Approval_ReleaseReportDataButton_lbl = "Approval_ReleaseReportDataButton_lbl";
            
            public const string Approval_ResetButton_lbl = "Approval_ResetButton_lbl";
            
            public const string Approval_ResetButtonPressed_lbl = "Approval_ResetButtonPressed_lbl";
            
            public const string Approval_SaveAndCloseButton_lbl = "Approval_SaveAndCloseButton_lbl";
            
            public const string Approval_SaveButton_lbl = "Approval_SaveButton_lbl";
            
            /// <summary>
            /// Used for _Approval_UnsavedChangesTitle, the last Approval constant in declaration
            /// order.
            /// </summary>
            public const string Approval_UnsavedChangesTitle = "Approval_UnsavedChangesTitle";
            
            /// <summary>
            /// Start of the AssayFilter constants; each one feeds exactly one MessageKey in the
            /// static constructor below.
            /// </summary>
            public const string AssayFilter_btnApplyFilter = "AssayFilter_btnApplyFilter";
            
            public const string AssayFilter_btnResetFilter = "AssayFilter_btnResetFilter";
            
            public const string AssayFilter_cbFailedAssays = "AssayFilter_cbFailedAssays";
            
            public const string AssayFilter_cbFilterCyclerSerialNumber = "AssayFilter_cbFilterCyclerSerialNumber";
            
            public const string AssayFilter_cbFilterExperimentNames = "AssayFilter_cbFilterExperimentNames";
            
            public const string AssayFilter_cbFilterOperator = "AssayFilter_cbFilterOperator";
            
            public const string AssayFilter_cbFilterSampleIDs = "AssayFilter_cbFilterSampleIDs";
            
            public const string AssayFilter_cbImportedAssays = "AssayFilter_cbImportedAssays";
            
            public const string AssayFilter_cbPendingAssays = "AssayFilter_cbPendingAssays";
            
            public const string AssayFilter_cbSuccessfulAssays = "AssayFilter_cbSuccessfulAssays";
            
            /// <summary>
            /// AssayFilter_cbUseAdvancedFilterOptions and AssayFilter_chkUseAdvancedFilterOptions
            /// below hold different strings and name two separate .resx entries.
            /// </summary>
            public const string AssayFilter_cbUseAdvancedFilterOptions = "AssayFilter_cbUseAdvancedFilterOptions";
            
            public const string AssayFilter_chkUseAdvancedFilterOptions = "AssayFilter_chkUseAdvancedFilterOptions";
            
            /// <summary>
            /// Feeds _AssayFilter_Confirmation, whose integer 370072 sits apart from the rest of
            /// this group.
            /// </summary>
            public const string AssayFilter_Confirmation = "AssayFilter_Confirmation";
            
            public const string AssayFilter_grpReleaseState = "AssayFilter_grpReleaseState";
            
            public const string AssayFilter_grpSuccessState = "AssayFilter_grpSuccessState";
            
            public const string AssayFilter_Information = "AssayFilter_Information";
            
            public const string AssayFilter_lblEndDate = "AssayFilter_lblEndDate";
            
            public const string AssayFilter_lblFilterAssays = "AssayFilter_lblFilterAssays";
            
            public const string AssayFilter_lblFilterOptions = "AssayFilter_lblFilterOptions";
            
            public const string AssayFilter_lblStartDate = "AssayFilter_lblStartDate";
            
            public const string AssayFilter_rbAllReleaseStateAssays = "AssayFilter_rbAllReleaseStateAssays";
            
            public const string AssayFilter_rbPartiallyReleasedAssays = "AssayFilter_rbPartiallyReleasedAssays";
            
            public const string AssayFilter_rbReleasedAssays = "AssayFilter_rbReleasedAssays";
            
            public const string AssayFilter_rbSuccessfulAndFailedAssays = "AssayFilter_rbSuccessfulAndFailedAssays";
            
            public const string AssayFilter_rbUnreleasedAssays = "AssayFilter_rbUnreleasedAssays";
            
            /// <summary>
            /// Start of the AssayFilterResult constants, which feed the keys given 370049, 370013,
            /// 370014, 370073 and 370078.
            /// </summary>
            public const string AssayFilterResult_btnShowAssays = "AssayFilterResult_btnShowAssays";
            
            public const string AssayFilterResult_btnStartApproval = "AssayFilterResult_btnStartApproval";
            
            public const string AssayFilterResult_Header = "AssayFilterResult_Header";
            
            public const string AssayFilterResult_ImportExperiment = "AssayFilterResult_ImportExperiment";
            
            public const string AssayFilterResult_RemoveExperiment_btn_lbl = "AssayFilterResult_RemoveExperiment_btn_lbl";
            
            /// <summary>
            /// Start of the AssayFilterResultTable constants, whose MessageKeys integers run from
            /// 370000 to 370012.
            /// </summary>
            public const string AssayFilterResultTable_Assay = "AssayFilterResultTable_Assay";
            
            public const string AssayFilterResultTable_ContextMenu_Cancel_lbl = "AssayFilterResultTable_ContextMenu_Cancel_lbl";
            
            public const string AssayFilterResultTable_ContextMenu_Deselect_lbl = "AssayFilterResultTable_ContextMenu_Deselect_lbl";
            
            public const string AssayFilterResultTable_ContextMenu_InvertSelection_lbl = "AssayFilterResultTable_ContextMenu_InvertSelection_lbl";
            
            public const string AssayFilterResultTable_ContextMenu_Select_lbl = "AssayFilterResultTable_ContextMenu_Select_lbl";
            
            public const string AssayFilterResultTable_Cycler = "AssayFilterResultTable_Cycler";
            
            public const string AssayFilterResultTable_Experiment = "AssayFilterResultTable_Experiment";
            
            public const string AssayFilterResultTable_Icon = "AssayFilterResultTable_Icon";
            
            public const string AssayFilterResultTable_NoOfSamples = "AssayFilterResultTable_NoOfSamples";
            
            public const string AssayFilterResultTable_Operator = "AssayFilterResultTable_Operator";
            
            public const string AssayFilterResultTable_RunDate = "AssayFilterResultTable_RunDate";
            
            public const string AssayFilterResultTable_SelectedForApproval = "AssayFilterResultTable_SelectedForApproval";
            
            public const string AssayFilterResultTable_Status = "AssayFilterResultTable_Status";
            
            /// <summary>
            /// Feeds _AssayProfileFileExtension, which is built with 370088.
            /// </summary>
            public const string AssayProfileFileExtension = "AssayProfileFileExtension";
            
            /// <summary>
            /// Feeds _AssaySelectionView_CreateSupportPackage_btn_lbl, which is built with 370099.
            /// </summary>
            public const string AssaySelectionView_CreateSupportPackage_btn_lbl = "AssaySelectionView_CreateSupportPackage_btn_lbl";
            
            public const string AssaySelectionView_OperatorName = "AssaySelectionView_OperatorName";
            
            public const string AssayView_AssayIsFullyReleased_DialogCaption = "AssayView_AssayIsFullyReleased_DialogCaption";
            
            public const string AssayView_DestinationPath = "AssayView_DestinationPath";
            
            public const string AssayView_ExportDataButton_lbl = "AssayView_ExportDataButton_lbl";
            
            /// <summary>
            /// Holds AssayView_FilterPath; the two AssayViewFilterPath_ constants below hold
            /// different strings.
            /// </summary>
            public const string AssayView_FilterPath = "AssayView_FilterPath";
            
            public const string AssayView_Information = "AssayView_Information";
            
            public const string AssayView_ReportDataButton_lbl = "AssayView_ReportDataButton_lbl";
            
            public const string AssayViewFilterPath_Archive = "AssayViewFilterPath_Archive";
            
            public const string AssayViewFilterPath_RGAM = "AssayViewFilterPath_RGAM";
            
            /// <summary>
            /// Feeds _ConcentrationSource, which is built with 370089.
            /// </summary>
            public const string ConcentrationSource = "ConcentrationSource";
            
            /// <summary>
            /// Start of the six Enum_ExperimentExportType constants, whose MessageKeys integers run
            /// from 370093 to 370098.
            /// </summary>
            public const string Enum_ExperimentExportType_AllRexfileTooltip_lbl = "Enum_ExperimentExportType_AllRexfileTooltip_lbl";
            
            public const string Enum_ExperimentExportType_AllRGAMfileTooltip_lbl = "Enum_ExperimentExportType_AllRGAMfileTooltip_lbl";
            
            public const string Enum_ExperimentExportType_AllZipArchiveTooltip_lbl = "Enum_ExperimentExportType_AllZipArchiveTooltip_lbl";
            
            public const string Enum_ExperimentExportType_RexTooltip_lbl = "Enum_ExperimentExportType_RexTooltip_lbl";
            
            public const string Enum_ExperimentExportType_RGAMTooltip_lbl = "Enum_ExperimentExportType_RGAMTooltip_lbl";
            
            public const string Enum_ExperimentExportType_ZipArchiveTooltip_lbl = "Enum_ExperimentExportType_ZipArchiveTooltip_lbl";
            
            /// <summary>
            /// Feeds _ErrorCaption, which is built with 370071.
            /// </summary>
            public const string ErrorCaption = "ErrorCaption";
            
            public const string ExperimentImport_ImportProgressDialog_Header_lbl = "ExperimentImport_ImportProgressDialog_Header_lbl";
            
            public const string ExperimentImport_Warning = "ExperimentImport_Warning";
            
            /// <summary>
            /// Feeds _ExperimentImportExport_IGAM_Filter; the IGAM part is kept exactly as in the
            /// .resx name.
            /// </summary>
            public const string ExperimentImportExport_IGAM_Filter = "ExperimentImportExport_IGAM_Filter";
            
            public const string ExperimentImportOpenDialog_Headline_lbl = "ExperimentImportOpenDialog_Headline_lbl";
            
            public const string ExperimentName = "ExperimentName";
            
            /// <summary>
            /// Holds the string FilterRsultViewModel_FailedToDeleteAssays_Caption with that exact
            /// spelling, matching the Labels property and the MessageKeys field.
            /// </summary>
            public const string FilterRsultViewModel_FailedToDeleteAssays_Caption = "FilterRsultViewModel_FailedToDeleteAssays_Caption";
            
            public const string ProfileName = "ProfileName";
            
            /// <summary>
            /// Start of the four RemoveExperimentDialog constants, whose MessageKeys integers run
            /// from 370074 to 370077.
            /// </summary>
            public const string RemoveExperimentDialog_Cancel_btn_lbl = "RemoveExperimentDialog_Cancel_btn_lbl";
            
            public const string RemoveExperimentDialog_Confirmation_lbl = "RemoveExperimentDialog_Confirmation_lbl";
            
            public const string RemoveExperimentDialog_Header_lbl = "RemoveExperimentDialog_Header_lbl";
            
            public const string RemoveExperimentDialog_OK_btn_lbl = "RemoveExperimentDialog_OK_btn_lbl";
            
            /// <summary>
            /// Feeds _RexFileExtension, which is built with 370091.
            /// </summary>
            public const string RexFileExtension = "RexFileExtension";
            
            /// <summary>
            /// Feeds _SettingsFileName, which is built with 370092.
            /// </summary>
            public const string SettingsFileName = "SettingsFileName";
            
            /// <summary>
            /// Start of the SupportPackage constants, whose MessageKeys integers run from 370059 to
            /// 370069.
            /// </summary>
            public const string SupportPackage_AuditTrailReport_Prefix = "SupportPackage_AuditTrailReport_Prefix";
            
            public const string SupportPackage_ConfirmationCaption = "SupportPackage_ConfirmationCaption";
            
            public const string SupportPackage_TimeIntervalAuditTrailReport_Prefix = "SupportPackage_TimeIntervalAuditTrailReport_Prefix";
            
            public const string SupportPackage_zip_Filter = "SupportPackage_zip_Filter";
            
            public const string SupportPackageCreationProgress = "SupportPackageCreationProgress";
            
            /// <summary>
            /// The lowercase e in SupportPackageerrorCaption is part of the key string and must
            /// match the .resx entry.
            /// </summary>
            public const string SupportPackageerrorCaption = "SupportPackageerrorCaption";
            
            public const string SupportPackageFileSeparator = "SupportPackageFileSeparator";
            
            public const string SupportPackagePdfExtn = "SupportPackagePdfExtn";
            
            public const string SupportPackageSaveZip = "SupportPackageSaveZip";
            
            public const string SupportPackageUnderScore = "SupportPackageUnderScore";
            
            /// <summary>
            /// Last constant; ResourceNames holds no constant for Dialog_Caption or
            /// RemoveExperimentsDialog_Title.
            /// </summary>
            public const string SupportPackageZipExtn = "SupportPackageZipExtn";
        }
        
        /// <summary>
        ///   Helper class containing identifiers for the MessageKey instances of the used resources.
        /// </summary>
        public class MessageKeys {
            
            /// <summary>
            /// Each private field is assigned once, in the static constructor, and only read
            /// afterwards by its property.
            /// </summary>
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Approval_AssayLockNotAcquiredCaption;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Approval_CloseAll_Tooltip;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Approval_CloseAllButtonPressed_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Approval_CloseButton_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Approval_CloseButtonPressed_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Approval_LockLostCaption;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Approval_LockNotAcquiredCaption;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Approval_MissingAssayProfile_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Approval_ReleaseReportDataButton_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Approval_ResetButton_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Approval_ResetButtonPressed_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Approval_SaveAndCloseButton_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Approval_SaveButton_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Approval_UnsavedChangesTitle;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_btnApplyFilter;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_btnResetFilter;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_cbFailedAssays;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_cbFilterCyclerSerialNumber;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_cbFilterExperimentNames;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_cbFilterOperator;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_cbFilterSampleIDs;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_cbImportedAssays;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_cbPendingAssays;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_cbSuccessfulAssays;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_cbUseAdvancedFilterOptions;
            
            /// <summary>
            /// Backing field for the chk variant; it is built from its own ResourceNames constant,
            /// separate from _AssayFilter_cbUseAdvancedFilterOptions.
            /// </summary>
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_chkUseAdvancedFilterOptions;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_Confirmation;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_grpReleaseState;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_grpSuccessState;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_Information;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_lblEndDate;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_lblFilterAssays;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_lblFilterOptions;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_lblStartDate;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_rbAllReleaseStateAssays;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_rbPartiallyReleasedAssays;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_rbReleasedAssays;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_rbSuccessfulAndFailedAssays;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilter_rbUnreleasedAssays;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilterResult_btnShowAssays;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilterResult_btnStartApproval;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilterResult_Header;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilterResult_ImportExperiment;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilterResult_RemoveExperiment_btn_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilterResultTable_Assay;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilterResultTable_ContextMenu_Cancel_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilterResultTable_ContextMenu_Deselect_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilterResultTable_ContextMenu_InvertSelection_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilterResultTable_ContextMenu_Select_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilterResultTable_Cycler;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilterResultTable_Experiment;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilterResultTable_Icon;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilterResultTable_NoOfSamples;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilterResultTable_Operator;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilterResultTable_RunDate;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilterResultTable_SelectedForApproval;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayFilterResultTable_Status;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayProfileFileExtension;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssaySelectionView_CreateSupportPackage_btn_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssaySelectionView_OperatorName;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayView_AssayIsFullyReleased_DialogCaption;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayView_DestinationPath;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayView_ExportDataButton_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayView_FilterPath;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayView_Information;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayView_ReportDataButton_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayViewFilterPath_Archive;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _AssayViewFilterPath_RGAM;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _ConcentrationSource;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Enum_ExperimentExportType_AllRexfileTooltip_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Enum_ExperimentExportType_AllRGAMfileTooltip_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Enum_ExperimentExportType_AllZipArchiveTooltip_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Enum_ExperimentExportType_RexTooltip_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Enum_ExperimentExportType_RGAMTooltip_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _Enum_ExperimentExportType_ZipArchiveTooltip_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _ErrorCaption;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _ExperimentImport_ImportProgressDialog_Header_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _ExperimentImport_Warning;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _ExperimentImportExport_IGAM_Filter;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _ExperimentImportOpenDialog_Headline_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _ExperimentName;
            
            /// <summary>
            /// Backing field spelled FilterRsultViewModel to match its constant and Labels
            /// property.
            /// </summary>
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _FilterRsultViewModel_FailedToDeleteAssays_Caption;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _ProfileName;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _RemoveExperimentDialog_Cancel_btn_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _RemoveExperimentDialog_Confirmation_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _RemoveExperimentDialog_Header_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _RemoveExperimentDialog_OK_btn_lbl;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _RexFileExtension;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _SettingsFileName;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _SupportPackage_AuditTrailReport_Prefix;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _SupportPackage_ConfirmationCaption;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _SupportPackage_TimeIntervalAuditTrailReport_Prefix;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _SupportPackage_zip_Filter;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _SupportPackageCreationProgress;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _SupportPackageerrorCaption;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _SupportPackageFileSeparator;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _SupportPackagePdfExtn;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _SupportPackageSaveZip;
            
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _SupportPackageUnderScore;
            
            /// <summary>
            /// Last field; MessageKeys has no fields for Dialog_Caption or
            /// RemoveExperimentsDialog_Title.
            /// </summary>
            private static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey _SupportPackageZipExtn;
            
            /// <summary>
            /// Runs once, before the first access to any MessageKeys member, and builds all 100
            /// keys in one pass. Each construction reads Labels.ResourceManager, so touching
            /// MessageKeys first also creates the shared manager. If any construction throws, the
            /// type initializer fails and every later access to MessageKeys throws
            /// TypeInitializationException.
            /// </summary>
            static MessageKeys() {
                // Each line passes the shared manager, a key name from ResourceNames and an
                // integer, here 370055. The 100 integers in this constructor are distinct and
                // cover 370000 through 370099 with no gaps.
                _Approval_AssayLockNotAcquiredCaption = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Approval_AssayLockNotAcquiredCaption, 370055);
                _Approval_CloseAll_Tooltip = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Approval_CloseAll_Tooltip, 370048);
                _Approval_CloseAllButtonPressed_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Approval_CloseAllButtonPressed_lbl, 370047);
                // Gets 370040, lower than the 370055, 370048 and 370047 assigned above it, so the
                // integers do not follow declaration order and no entry's value can be inferred
                // from its position.
                _Approval_CloseButton_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Approval_CloseButton_lbl, 370040);
                _Approval_CloseButtonPressed_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Approval_CloseButtonPressed_lbl, 370044);
                _Approval_LockLostCaption = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Approval_LockLostCaption, 370054);
                _Approval_LockNotAcquiredCaption = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Approval_LockNotAcquiredCaption, 370053);
                // Gets 370039, the lowest value among the Approval entries.
                _Approval_MissingAssayProfile_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Approval_MissingAssayProfile_lbl, 370039);
                _Approval_ReleaseReportDataButton_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Approval_ReleaseReportDataButton_lbl, 370041);
                _Approval_ResetButton_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Approval_ResetButton_lbl, 370042);
                _Approval_ResetButtonPressed_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Approval_ResetButtonPressed_lbl, 370046);
                _Approval_SaveAndCloseButton_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Approval_SaveAndCloseButton_lbl, 370045);
                _Approval_SaveButton_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Approval_SaveButton_lbl, 370043);
                // Gets 370070, which is out of sequence with the other Approval entries' 370039 to
                // 370055.
                _Approval_UnsavedChangesTitle = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Approval_UnsavedChangesTitle, 370070);
                // First AssayFilter entry, with 370034. Most of this group lies between 370015 and
                // 370038.
                _AssayFilter_btnApplyFilter = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_btnApplyFilter, 370034);
                _AssayFilter_btnResetFilter = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_btnResetFilter, 370035);
                _AssayFilter_cbFailedAssays = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_cbFailedAssays, 370026);
                // Gets 370015, the lowest value in the AssayFilter group.
                _AssayFilter_cbFilterCyclerSerialNumber = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_cbFilterCyclerSerialNumber, 370015);
                _AssayFilter_cbFilterExperimentNames = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_cbFilterExperimentNames, 370016);
                _AssayFilter_cbFilterOperator = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_cbFilterOperator, 370017);
                _AssayFilter_cbFilterSampleIDs = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_cbFilterSampleIDs, 370018);
                _AssayFilter_cbImportedAssays = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_cbImportedAssays, 370028);
                _AssayFilter_cbPendingAssays = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_cbPendingAssays, 370027);
                _AssayFilter_cbSuccessfulAssays = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_cbSuccessfulAssays, 370031);
                // The cb entry gets 370019 and the chk entry on the next line gets 370020; they
                // are separate keys with separate integers.
                _AssayFilter_cbUseAdvancedFilterOptions = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_cbUseAdvancedFilterOptions, 370019);
                _AssayFilter_chkUseAdvancedFilterOptions = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_chkUseAdvancedFilterOptions, 370020);
                // Gets 370072, which lies outside the 370015 to 370038 span of its group.
                _AssayFilter_Confirmation = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_Confirmation, 370072);
                _AssayFilter_grpReleaseState = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_grpReleaseState, 370036);
                _AssayFilter_grpSuccessState = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_grpSuccessState, 370037);
                // Gets 370038, the highest value among the other AssayFilter entries.
                _AssayFilter_Information = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_Information, 370038);
                _AssayFilter_lblEndDate = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_lblEndDate, 370021);
                _AssayFilter_lblFilterAssays = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_lblFilterAssays, 370022);
                _AssayFilter_lblFilterOptions = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_lblFilterOptions, 370023);
                _AssayFilter_lblStartDate = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_lblStartDate, 370024);
                _AssayFilter_rbAllReleaseStateAssays = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_rbAllReleaseStateAssays, 370025);
                _AssayFilter_rbPartiallyReleasedAssays = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_rbPartiallyReleasedAssays, 370029);
                _AssayFilter_rbReleasedAssays = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_rbReleasedAssays, 370032);
                _AssayFilter_rbSuccessfulAndFailedAssays = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_rbSuccessfulAndFailedAssays, 370030);
                _AssayFilter_rbUnreleasedAssays = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilter_rbUnreleasedAssays, 370033);
                // Gets 370049, while the next two AssayFilterResult entries get 370013 and 370014.
                _AssayFilterResult_btnShowAssays = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilterResult_btnShowAssays, 370049);
                _AssayFilterResult_btnStartApproval = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilterResult_btnStartApproval, 370013);
                _AssayFilterResult_Header = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilterResult_Header, 370014);
                _AssayFilterResult_ImportExperiment = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilterResult_ImportExperiment, 370073);
                // Gets 370078 for the remove-experiment button.
                _AssayFilterResult_RemoveExperiment_btn_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilterResult_RemoveExperiment_btn_lbl, 370078);
                // Gets 370000, the lowest integer in this constructor.
                _AssayFilterResultTable_Assay = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilterResultTable_Assay, 370000);
                // The four context-menu entries get 370005, 370003, 370004 and 370002 in
                // declaration order, so their integers do not match their alphabetical order.
                _AssayFilterResultTable_ContextMenu_Cancel_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilterResultTable_ContextMenu_Cancel_lbl, 370005);
                _AssayFilterResultTable_ContextMenu_Deselect_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilterResultTable_ContextMenu_Deselect_lbl, 370003);
                _AssayFilterResultTable_ContextMenu_InvertSelection_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilterResultTable_ContextMenu_InvertSelection_lbl, 370004);
                _AssayFilterResultTable_ContextMenu_Select_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilterResultTable_ContextMenu_Select_lbl, 370002);
                // Gets 370001, which fills the gap between the table's assay column at 370000 and
                // the context-menu entries.
                _AssayFilterResultTable_Cycler = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilterResultTable_Cycler, 370001);
                _AssayFilterResultTable_Experiment = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilterResultTable_Experiment, 370006);
                _AssayFilterResultTable_Icon = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilterResultTable_Icon, 370007);
                _AssayFilterResultTable_NoOfSamples = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilterResultTable_NoOfSamples, 370008);
                _AssayFilterResultTable_Operator = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilterResultTable_Operator, 370009);
                _AssayFilterResultTable_RunDate = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilterResultTable_RunDate, 370010);
                _AssayFilterResultTable_SelectedForApproval = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilterResultTable_SelectedForApproval, 370011);
                // Gets 370012, closing the 370000 to 370012 run of the result-table entries.
                _AssayFilterResultTable_Status = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayFilterResultTable_Status, 370012);
                // Gets 370088; the two entries after it get 370099 and 370085.
                _AssayProfileFileExtension = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayProfileFileExtension, 370088);
                // Gets 370099, the highest integer in this constructor.
                _AssaySelectionView_CreateSupportPackage_btn_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssaySelectionView_CreateSupportPackage_btn_lbl, 370099);
                _AssaySelectionView_OperatorName = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssaySelectionView_OperatorName, 370085);
                // The AssayView entries get 370052, 370056, 370051, 370057, 370058 and 370050, in
                // no sorted order.
                _AssayView_AssayIsFullyReleased_DialogCaption = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayView_AssayIsFullyReleased_DialogCaption, 370052);
                _AssayView_DestinationPath = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayView_DestinationPath, 370056);
                _AssayView_ExportDataButton_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayView_ExportDataButton_lbl, 370051);
                _AssayView_FilterPath = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayView_FilterPath, 370057);
                _AssayView_Information = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayView_Information, 370058);
                _AssayView_ReportDataButton_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayView_ReportDataButton_lbl, 370050);
                // The two AssayViewFilterPath entries get the adjacent values 370083 and 370084.
                _AssayViewFilterPath_Archive = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayViewFilterPath_Archive, 370083);
                _AssayViewFilterPath_RGAM = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.AssayViewFilterPath_RGAM, 370084);
                // Gets 370089 for ConcentrationSource.
                _ConcentrationSource = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.ConcentrationSource, 370089);
                // The six export-type tooltip entries take the consecutive values 370093 through
                // 370098 in declaration order.
                _Enum_ExperimentExportType_AllRexfileTooltip_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Enum_ExperimentExportType_AllRexfileTooltip_lbl, 370093);
                _Enum_ExperimentExportType_AllRGAMfileTooltip_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Enum_ExperimentExportType_AllRGAMfileTooltip_lbl, 370094);
                _Enum_ExperimentExportType_AllZipArchiveTooltip_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Enum_ExperimentExportType_AllZipArchiveTooltip_lbl, 370095);
                _Enum_ExperimentExportType_RexTooltip_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Enum_ExperimentExportType_RexTooltip_lbl, 370096);
                _Enum_ExperimentExportType_RGAMTooltip_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Enum_ExperimentExportType_RGAMTooltip_lbl, 370097);
                _Enum_ExperimentExportType_ZipArchiveTooltip_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.Enum_ExperimentExportType_ZipArchiveTooltip_lbl, 370098);
                // Gets 370071, next to the 370070 of Approval_UnsavedChangesTitle.
                _ErrorCaption = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.ErrorCaption, 370071);
                // The four ExperimentImport entries get 370082, 370086, 370081 and 370080.
                _ExperimentImport_ImportProgressDialog_Header_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.ExperimentImport_ImportProgressDialog_Header_lbl, 370082);
                _ExperimentImport_Warning = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.ExperimentImport_Warning, 370086);
                _ExperimentImportExport_IGAM_Filter = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.ExperimentImportExport_IGAM_Filter, 370081);
                _ExperimentImportOpenDialog_Headline_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.ExperimentImportOpenDialog_Headline_lbl, 370080);
                _ExperimentName = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.ExperimentName, 370087);
                // Gets 370079, between the 370078 of the remove-experiment button and the 370080
                // of the import dialog headline.
                _FilterRsultViewModel_FailedToDeleteAssays_Caption = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.FilterRsultViewModel_FailedToDeleteAssays_Caption, 370079);
                _ProfileName = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.ProfileName, 370090);
                // The four RemoveExperimentDialog entries take 370074 through 370077 in
                // declaration order.
                _RemoveExperimentDialog_Cancel_btn_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.RemoveExperimentDialog_Cancel_btn_lbl, 370074);
                _RemoveExperimentDialog_Confirmation_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.RemoveExperimentDialog_Confirmation_lbl, 370075);
                _RemoveExperimentDialog_Header_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.RemoveExperimentDialog_Header_lbl, 370076);
                _RemoveExperimentDialog_OK_btn_lbl = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.RemoveExperimentDialog_OK_btn_lbl, 370077);
                // Gets 370091; SettingsFileName on the next line gets 370092.
                _RexFileExtension = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.RexFileExtension, 370091);
                _SettingsFileName = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.SettingsFileName, 370092);
                // The four SupportPackage_ entries get 370068, 370066, 370069 and 370067.
                _SupportPackage_AuditTrailReport_Prefix = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.SupportPackage_AuditTrailReport_Prefix, 370068);
                _SupportPackage_ConfirmationCaption = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.SupportPackage_ConfirmationCaption, 370066);
                _SupportPackage_TimeIntervalAuditTrailReport_Prefix = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.SupportPackage_TimeIntervalAuditTrailReport_Prefix, 370069);
                _SupportPackage_zip_Filter = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.SupportPackage_zip_Filter, 370067);
                // The seven SupportPackage entries from here on take 370059 through 370065 in
                // declaration order.
                _SupportPackageCreationProgress = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.SupportPackageCreationProgress, 370059);
                _SupportPackageerrorCaption = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.SupportPackageerrorCaption, 370060);
                _SupportPackageFileSeparator = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.SupportPackageFileSeparator, 370061);
                _SupportPackagePdfExtn = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.SupportPackagePdfExtn, 370062);
                _SupportPackageSaveZip = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.SupportPackageSaveZip, 370063);
                _SupportPackageUnderScore = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.SupportPackageUnderScore, 370064);
                // Last assignment. After this line every field is non-null unless a MessageKey
                // constructor returned abnormally, in which case the type initializer has already
                // failed.
                _SupportPackageZipExtn = new global::Ralsatra.ApplicationFramework.Internationalization.MessageKey(Labels.ResourceManager, ResourceNames.SupportPackageZipExtn, 370065);
            }
            
            /// <summary>
            /// Each MessageKeys property returns the instance built in the static constructor. Two
            /// reads return the same object, so reference comparison holds between them.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Approval_AssayLockNotAcquiredCaption {
                get {
                    // The first read of any MessageKeys property triggers the static constructor.
                    // Later reads only return the stored field.
                    return _Approval_AssayLockNotAcquiredCaption;
                }
            }
            
            /// <summary>
            /// Returns the key built from ResourceNames.Approval_CloseAll_Tooltip with 370048.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Approval_CloseAll_Tooltip {
                get {
                    return _Approval_CloseAll_Tooltip;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Approval_CloseAllButtonPressed_lbl {
                get {
                    return _Approval_CloseAllButtonPressed_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Approval_CloseButton_lbl {
                get {
                    return _Approval_CloseButton_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Approval_CloseButtonPressed_lbl {
                get {
                    return _Approval_CloseButtonPressed_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Approval_LockLostCaption {
                get {
                    return _Approval_LockLostCaption;
                }
            }
            
            /// <summary>
            /// Returns the key built with 370053, which differs from the 370055 behind
            /// Approval_AssayLockNotAcquiredCaption.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Approval_LockNotAcquiredCaption {
                get {
                    return _Approval_LockNotAcquiredCaption;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Approval_MissingAssayProfile_lbl {
                get {
                    return _Approval_MissingAssayProfile_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Approval_ReleaseReportDataButton_lbl {
                get {
                    return _Approval_ReleaseReportDataButton_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Approval_ResetButton_lbl {
                get {
                    return _Approval_ResetButton_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Approval_ResetButtonPressed_lbl {
                get {
                    return _Approval_ResetButtonPressed_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Approval_SaveAndCloseButton_lbl {
                get {
                    return _Approval_SaveAndCloseButton_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Approval_SaveButton_lbl {
                get {
                    return _Approval_SaveButton_lbl;
                }
            }
            
            /// <summary>
            /// Returns the key built with 370070.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Approval_UnsavedChangesTitle {
                get {
                    return _Approval_UnsavedChangesTitle;
                }
            }
            
            /// <summary>
            /// Returns the key built with 370034.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_btnApplyFilter {
                get {
                    return _AssayFilter_btnApplyFilter;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_btnResetFilter {
                get {
                    return _AssayFilter_btnResetFilter;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_cbFailedAssays {
                get {
                    return _AssayFilter_cbFailedAssays;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_cbFilterCyclerSerialNumber {
                get {
                    return _AssayFilter_cbFilterCyclerSerialNumber;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_cbFilterExperimentNames {
                get {
                    return _AssayFilter_cbFilterExperimentNames;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_cbFilterOperator {
                get {
                    return _AssayFilter_cbFilterOperator;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_cbFilterSampleIDs {
                get {
                    return _AssayFilter_cbFilterSampleIDs;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_cbImportedAssays {
                get {
                    return _AssayFilter_cbImportedAssays;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_cbPendingAssays {
                get {
                    return _AssayFilter_cbPendingAssays;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_cbSuccessfulAssays {
                get {
                    return _AssayFilter_cbSuccessfulAssays;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_cbUseAdvancedFilterOptions {
                get {
                    return _AssayFilter_cbUseAdvancedFilterOptions;
                }
            }
            
            /// <summary>
            /// Returns the chk key built with 370020, which is not the same object as the cb key
            /// returned just above.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_chkUseAdvancedFilterOptions {
                get {
                    return _AssayFilter_chkUseAdvancedFilterOptions;
                }
            }
            
            /// <summary>
            /// Returns the key built with 370072.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_Confirmation {
                get {
                    return _AssayFilter_Confirmation;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_grpReleaseState {
                get {
                    return _AssayFilter_grpReleaseState;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_grpSuccessState {
                get {
                    return _AssayFilter_grpSuccessState;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_Information {
                get {
                    return _AssayFilter_Information;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_lblEndDate {
                get {
                    return _AssayFilter_lblEndDate;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_lblFilterAssays {
                get {
                    return _AssayFilter_lblFilterAssays;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_lblFilterOptions {
                get {
                    return _AssayFilter_lblFilterOptions;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_lblStartDate {
                get {
                    return _AssayFilter_lblStartDate;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_rbAllReleaseStateAssays {
                get {
                    return _AssayFilter_rbAllReleaseStateAssays;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_rbPartiallyReleasedAssays {
                get {
                    return _AssayFilter_rbPartiallyReleasedAssays;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_rbReleasedAssays {
                get {
                    return _AssayFilter_rbReleasedAssays;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_rbSuccessfulAndFailedAssays {
                get {
                    return _AssayFilter_rbSuccessfulAndFailedAssays;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilter_rbUnreleasedAssays {
                get {
                    return _AssayFilter_rbUnreleasedAssays;
                }
            }
            
            /// <summary>
            /// Returns the key built with 370049.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilterResult_btnShowAssays {
                get {
                    return _AssayFilterResult_btnShowAssays;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilterResult_btnStartApproval {
                get {
                    return _AssayFilterResult_btnStartApproval;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilterResult_Header {
                get {
                    return _AssayFilterResult_Header;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilterResult_ImportExperiment {
                get {
                    return _AssayFilterResult_ImportExperiment;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilterResult_RemoveExperiment_btn_lbl {
                get {
                    return _AssayFilterResult_RemoveExperiment_btn_lbl;
                }
            }
            
            /// <summary>
            /// Returns the key built with 370000.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilterResultTable_Assay {
                get {
                    return _AssayFilterResultTable_Assay;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilterResultTable_ContextMenu_Cancel_lbl {
                get {
                    return _AssayFilterResultTable_ContextMenu_Cancel_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilterResultTable_ContextMenu_Deselect_lbl {
                get {
                    return _AssayFilterResultTable_ContextMenu_Deselect_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilterResultTable_ContextMenu_InvertSelection_lbl {
                get {
                    return _AssayFilterResultTable_ContextMenu_InvertSelection_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilterResultTable_ContextMenu_Select_lbl {
                get {
                    return _AssayFilterResultTable_ContextMenu_Select_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilterResultTable_Cycler {
                get {
                    return _AssayFilterResultTable_Cycler;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilterResultTable_Experiment {
                get {
                    return _AssayFilterResultTable_Experiment;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilterResultTable_Icon {
                get {
                    return _AssayFilterResultTable_Icon;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilterResultTable_NoOfSamples {
                get {
                    return _AssayFilterResultTable_NoOfSamples;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilterResultTable_Operator {
                get {
                    return _AssayFilterResultTable_Operator;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilterResultTable_RunDate {
                get {
                    return _AssayFilterResultTable_RunDate;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilterResultTable_SelectedForApproval {
                get {
                    return _AssayFilterResultTable_SelectedForApproval;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilterResultTable_Status {
                get {
                    return _AssayFilterResultTable_Status;
                }
            }
            
            /// <summary>
            /// Returns the key built with 370088.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayProfileFileExtension {
                get {
                    return _AssayProfileFileExtension;
                }
            }
            
            /// <summary>
            /// Returns the key built with 370099.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssaySelectionView_CreateSupportPackage_btn_lbl {
                get {
                    return _AssaySelectionView_CreateSupportPackage_btn_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssaySelectionView_OperatorName {
                get {
                    return _AssaySelectionView_OperatorName;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayView_AssayIsFullyReleased_DialogCaption {
                get {
                    return _AssayView_AssayIsFullyReleased_DialogCaption;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayView_DestinationPath {
                get {
                    return _AssayView_DestinationPath;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayView_ExportDataButton_lbl {
                get {
                    return _AssayView_ExportDataButton_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayView_FilterPath {
                get {
                    return _AssayView_FilterPath;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayView_Information {
                get {
                    return _AssayView_Information;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayView_ReportDataButton_lbl {
                get {
                    return _AssayView_ReportDataButton_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayViewFilterPath_Archive {
                get {
                    return _AssayViewFilterPath_Archive;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayViewFilterPath_RGAM {
                get {
                    return _AssayViewFilterPath_RGAM;
                }
            }
            
            /// <summary>
            /// Returns the key built with 370089.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ConcentrationSource {
                get {
                    return _ConcentrationSource;
                }
            }
            
            /// <summary>
            /// Returns the key built with 370093. The other export-type properties return the keys
            /// built with 370094 to 370098.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ExperimentExportType_AllRexfileTooltip_lbl {
                get {
                    return _Enum_ExperimentExportType_AllRexfileTooltip_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ExperimentExportType_AllRGAMfileTooltip_lbl {
                get {
                    return _Enum_ExperimentExportType_AllRGAMfileTooltip_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ExperimentExportType_AllZipArchiveTooltip_lbl {
                get {
                    return _Enum_ExperimentExportType_AllZipArchiveTooltip_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ExperimentExportType_RexTooltip_lbl {
                get {
                    return _Enum_ExperimentExportType_RexTooltip_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ExperimentExportType_RGAMTooltip_lbl {
                get {
                    return _Enum_ExperimentExportType_RGAMTooltip_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey Enum_ExperimentExportType_ZipArchiveTooltip_lbl {
                get {
                    return _Enum_ExperimentExportType_ZipArchiveTooltip_lbl;
                }
            }
            
            /// <summary>
            /// Returns the key built with 370071.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ErrorCaption {
                get {
                    return _ErrorCaption;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentImport_ImportProgressDialog_Header_lbl {
                get {
                    return _ExperimentImport_ImportProgressDialog_Header_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentImport_Warning {
                get {
                    return _ExperimentImport_Warning;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentImportExport_IGAM_Filter {
                get {
                    return _ExperimentImportExport_IGAM_Filter;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentImportOpenDialog_Headline_lbl {
                get {
                    return _ExperimentImportOpenDialog_Headline_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentName {
                get {
                    return _ExperimentName;
                }
            }
            
            /// <summary>
            /// Returns the key built from the FilterRsultViewModel constant with 370079.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey FilterRsultViewModel_FailedToDeleteAssays_Caption {
                get {
                    return _FilterRsultViewModel_FailedToDeleteAssays_Caption;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey ProfileName {
                get {
                    return _ProfileName;
                }
            }
            
            /// <summary>
            /// Returns the key built with 370074. The next three RemoveExperimentDialog properties
            /// return 370075 to 370077.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RemoveExperimentDialog_Cancel_btn_lbl {
                get {
                    return _RemoveExperimentDialog_Cancel_btn_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RemoveExperimentDialog_Confirmation_lbl {
                get {
                    return _RemoveExperimentDialog_Confirmation_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RemoveExperimentDialog_Header_lbl {
                get {
                    return _RemoveExperimentDialog_Header_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RemoveExperimentDialog_OK_btn_lbl {
                get {
                    return _RemoveExperimentDialog_OK_btn_lbl;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey RexFileExtension {
                get {
                    return _RexFileExtension;
                }
            }
            
            /// <summary>
            /// Returns the key built with 370092.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SettingsFileName {
                get {
                    return _SettingsFileName;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackage_AuditTrailReport_Prefix {
                get {
                    return _SupportPackage_AuditTrailReport_Prefix;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackage_ConfirmationCaption {
                get {
                    return _SupportPackage_ConfirmationCaption;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackage_TimeIntervalAuditTrailReport_Prefix {
                get {
                    return _SupportPackage_TimeIntervalAuditTrailReport_Prefix;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackage_zip_Filter {
                get {
                    return _SupportPackage_zip_Filter;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackageCreationProgress {
                get {
                    return _SupportPackageCreationProgress;
                }
            }
            
            /// <summary>
            /// Returns the key built from the lowercase-e SupportPackageerrorCaption name with
            /// 370060.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackageerrorCaption {
                get {
                    return _SupportPackageerrorCaption;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackageFileSeparator {
                get {
                    return _SupportPackageFileSeparator;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackagePdfExtn {
                get {
                    return _SupportPackagePdfExtn;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackageSaveZip {
                get {
                    return _SupportPackageSaveZip;
                }
            }
            
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackageUnderScore {
                get {
                    return _SupportPackageUnderScore;
                }
            }
            
            /// <summary>
            /// Last property; returns the key built with 370065.
            /// </summary>
            public static global::Ralsatra.ApplicationFramework.Internationalization.MessageKey SupportPackageZipExtn {
                get {
                    return _SupportPackageZipExtn;
                }
            }
        }
    }
}
