namespace Ident.ResultExplorer.Resources {
    using System;
    using Ralsatra.ApplicationFramework.Internationalization;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class LogMessages {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public LogMessages() {
        }
        
        /// <summary>
        ///   Internal helper for thread synchronization. 
        /// </summary>
        public static object InternalSyncObject {
            get {
                if ((_internalSyncObject == null)) {
                    System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new System.Object(), null);
                }
                return _internalSyncObject;
            }
        }
        
        /// <summary>
        ///   Returns the internally cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    System.Threading.Monitor.Enter(LogMessages.InternalSyncObject);
                    try {
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(
                                "Ident.ResultExplorer.Resources.LogMessages", 
                                typeof(Ident.ResultExplorer.Resources.LogMessages).Assembly);
                            System.Threading.Interlocked.Exchange(ref _resourceManager, temp);
                        }
                    }
                    finally {
                        System.Threading.Monitor.Exit(LogMessages.InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} by {1} has closed {2} with result {3}..
        /// </summary>
        public static string Approval_Close {
            get {
                return ResourceManager.GetString("Approval_Close", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} by {1} has released {2}..
        /// </summary>
        public static string Approval_Release {
            get {
                return ResourceManager.GetString("Approval_Release", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} by {1} has released {2} with report {3}..
        /// </summary>
        public static string Approval_ReleaseWithReport {
            get {
                return ResourceManager.GetString("Approval_ReleaseWithReport", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} by {1} has set back {2} to &quot;Pending&quot;..
        /// </summary>
        public static string Approval_Reset {
            get {
                return ResourceManager.GetString("Approval_Reset", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} by {1} has saved exclusion settings for {2} and {3} experiments..
        /// </summary>
        public static string Approval_Save {
            get {
                return ResourceManager.GetString("Approval_Save", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imported experiment &apos;{0}&apos; from adt file &apos;{1}&apos;..
        /// </summary>
        public static string ExperimentImported_adt {
            get {
                return ResourceManager.GetString("ExperimentImported_adt", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Support package &apos;{0}&apos; including client log file &apos;{1}&apos; created..
        /// </summary>
        public static string SupportPackageCreated {
            get {
                return ResourceManager.GetString("SupportPackageCreated", _resourceCulture);
            }
        }

        /// <summary>
        /// Container for resource keys.
        /// </summary>
        public class ResourceNames {
            public const string Approval_Close = "Approval_Close";
            public const string Approval_Release = "Approval_Release";
            public const string Approval_ReleaseWithReport = "Approval_ReleaseWithReport";
            public const string Approval_Reset = "Approval_Reset";
            public const string Approval_Save = "Approval_Save";
            public const string ExperimentImported_adt = "ExperimentImported_adt";
            public const string SupportPackageCreated = "SupportPackageCreated";
        }

        /// <summary>
        /// Type-safe wrapper for message keys from this class in the default culture.
        /// </summary>
        public class MessageKeys {
            
            /// <summary>
            ///   Message key for Approval_Close message.
            /// </summary>
            private static MessageKey mApproval_Close;
            
            /// <summary>
            /// Gets the message key for the Approval_Close in the default culture.
            /// </summary>
            public static MessageKey Approval_Close {
                get {
                    return mApproval_Close;
                }
            }
            
            /// <summary>
            ///   Message key for Approval_Release message.
            /// </summary>
            private static MessageKey mApproval_Release;
            
            /// <summary>
            /// Gets the message key for the Approval_Release in the default culture.
            /// </summary>
            public static MessageKey Approval_Release {
                get {
                    return mApproval_Release;
                }
            }
            
            /// <summary>
            ///   Message key for Approval_ReleaseWithReport message.
            /// </summary>
            private static MessageKey mApproval_ReleaseWithReport;
            
            /// <summary>
            /// Gets the message key for the Approval_ReleaseWithReport in the default culture.
            /// </summary>
            public static MessageKey Approval_ReleaseWithReport {
                get {
                    return mApproval_ReleaseWithReport;
                }
            }
            
            /// <summary>
            ///   Message key for Approval_Reset message.
            /// </summary>
            private static MessageKey mApproval_Reset;
            
            /// <summary>
            /// Gets the message key for the Approval_Reset in the default culture.
            /// </summary>
            public static MessageKey Approval_Reset {
                get {
                    return mApproval_Reset;
                }
            }
            
            /// <summary>
            ///   Message key for Approval_Save message.
            /// </summary>
            private static MessageKey mApproval_Save;
            
            /// <summary>
            /// Gets the message key for the Approval_Save in the default culture.
            /// </summary>
            public static MessageKey Approval_Save {
                get {
                    return mApproval_Save;
                }
            }
            
            /// <summary>
            ///   Message key for ExperimentImported_adt message.
            /// </summary>
            private static MessageKey mExperimentImported_adt;
            
            /// <summary>
            /// Gets the message key for the ExperimentImported_adt in the default culture.
            /// </summary>
            public static MessageKey ExperimentImported_adt {
                get {
                    return mExperimentImported_adt;
                }
            }
            
            /// <summary>
            ///   Message key for SupportPackageCreated message.
            /// </summary>
            private static MessageKey mSupportPackageCreated;
            
            /// <summary>
            /// Gets the message key for the SupportPackageCreated in the default culture.
            /// </summary>
            public static MessageKey SupportPackageCreated {
                get {
                    return mSupportPackageCreated;
                }
            }
            
            static MessageKeys() {
                mApproval_Close = new MessageKey(ResourceManager, ResourceNames.Approval_Close, 380001);
                mApproval_Release = new MessageKey(ResourceManager, ResourceNames.Approval_Release, 380002);
                mApproval_ReleaseWithReport = new MessageKey(ResourceManager, ResourceNames.Approval_ReleaseWithReport, 380003);
                mApproval_Reset = new MessageKey(ResourceManager, ResourceNames.Approval_Reset, 380004);
                mApproval_Save = new MessageKey(ResourceManager, ResourceNames.Approval_Save, 380005);
                mExperimentImported_adt = new MessageKey(ResourceManager, ResourceNames.ExperimentImported_adt, 380007);
                mSupportPackageCreated = new MessageKey(ResourceManager, ResourceNames.SupportPackageCreated, 380000);
            }
        }
    }
}
