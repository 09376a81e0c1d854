namespace Ident.ResultExplorer.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class TechnicalMessages {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;

        private static global::System.Globalization.CultureInfo _resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public TechnicalMessages() {
        }
        
        /// <summary>
        ///   Erm√∂glicht internen Zugriff auf ein statisches Objekt, das beim Synchronisieren des Zugriff auf alle statischen Objekte dienen kann.
        /// </summary>
        public static object InternalSyncObject {
            get {
                if ((_internalSyncObject == null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ident.ResultExplorer.Resources.TechnicalMessages", typeof(TechnicalMessages).Assembly);
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, temp);
                        }
                    }
                    finally {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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

        public static string AssayFilterBackgroundError {
            get {
                return ResourceManager.GetString("AssayFilterBackgroundError", _resourceCulture);
            }
        }
        
        public static string AssayRetrievalService_RetrievalFailed_ExceptionOccured {
            get {
                return ResourceManager.GetString("AssayRetrievalService_RetrievalFailed_ExceptionOccured", _resourceCulture);
            }
        }
        
        public static string AssayRetrievalService_RetrievalFailed_UserNotFound {
            get {
                return ResourceManager.GetString("AssayRetrievalService_RetrievalFailed_UserNotFound", _resourceCulture);
            }
        }
        
        public static string AssaySelector_Warning_LostLock {
            get {
                return ResourceManager.GetString("AssaySelector_Warning_LostLock", _resourceCulture);
            }
        }
        
        public static string ExperimentMgmtService_ExperimentAlreadyExists {
            get {
                return ResourceManager.GetString("ExperimentMgmtService_ExperimentAlreadyExists", _resourceCulture);
            }
        }
        
        public static string ExperimentMgmtService_ExperimentNotFound {
            get {
                return ResourceManager.GetString("ExperimentMgmtService_ExperimentNotFound", _resourceCulture);
            }
        }
        
        public static string Persistence_Error {
            get {
                return ResourceManager.GetString("Persistence_Error", _resourceCulture);
            }
        }
        
        public static string RunCheckExperimentNameIsNotValid_lbl {
            get {
                return ResourceManager.GetString("RunCheckExperimentNameIsNotValid_lbl", _resourceCulture);
            }
        }
        
        public static string RunCheckExperimentNameIsValid_lbl {
            get {
                return ResourceManager.GetString("RunCheckExperimentNameIsValid_lbl", _resourceCulture);
            }
        }
        
        public static string RunCheckExperimentNameListNotInitialized_lbl {
            get {
                return ResourceManager.GetString("RunCheckExperimentNameListNotInitialized_lbl", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   Provides storage keys for the resource strings.
        /// </summary>
        public class ResourceNames {
            public const string AssayFilterBackgroundError = "AssayFilterBackgroundError";
            public const string AssayRetrievalService_RetrievalFailed_ExceptionOccured = "AssayRetrievalService_RetrievalFailed_ExceptionOccured";
            public const string AssayRetrievalService_RetrievalFailed_UserNotFound = "AssayRetrievalService_RetrievalFailed_UserNotFound";
            public const string AssaySelector_Warning_LostLock = "AssaySelector_Warning_LostLock";
            public const string ExperimentMgmtService_ExperimentAlreadyExists = "ExperimentMgmtService_ExperimentAlreadyExists";
            public const string ExperimentMgmtService_ExperimentNotFound = "ExperimentMgmtService_ExperimentNotFound";
            public const string Persistence_Error = "Persistence_Error";
            public const string RunCheckExperimentNameIsNotValid_lbl = "RunCheckExperimentNameIsNotValid_lbl";
            public const string RunCheckExperimentNameIsValid_lbl = "RunCheckExperimentNameIsValid_lbl";
            public const string RunCheckExperimentNameListNotInitialized_lbl = "RunCheckExperimentNameListNotInitialized_lbl";
        }

        /// <summary>
        ///   Provides resource message keys.
        /// </summary>
        public class MessageKeys {
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayFilterBackgroundError {
                get { return new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Ident.ResultExplorer.Resources.TechnicalMessages.ResourceManager, "AssayFilterBackgroundError", 400008); }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayRetrievalService_RetrievalFailed_ExceptionOccured {
                get { return new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Ident.ResultExplorer.Resources.TechnicalMessages.ResourceManager, "AssayRetrievalService_RetrievalFailed_ExceptionOccured", 400005); }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssayRetrievalService_RetrievalFailed_UserNotFound {
                get { return new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Ident.ResultExplorer.Resources.TechnicalMessages.ResourceManager, "AssayRetrievalService_RetrievalFailed_UserNotFound", 400006); }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey AssaySelector_Warning_LostLock {
                get { return new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Ident.ResultExplorer.Resources.TechnicalMessages.ResourceManager, "AssaySelector_Warning_LostLock", 400007); }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentMgmtService_ExperimentAlreadyExists {
                get { return new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Ident.ResultExplorer.Resources.TechnicalMessages.ResourceManager, "ExperimentMgmtService_ExperimentAlreadyExists", 400000); }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey ExperimentMgmtService_ExperimentNotFound {
                get { return new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Ident.ResultExplorer.Resources.TechnicalMessages.ResourceManager, "ExperimentMgmtService_ExperimentNotFound", 400001); }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey Persistence_Error {
                get { return new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Ident.ResultExplorer.Resources.TechnicalMessages.ResourceManager, "Persistence_Error", 400009); }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RunCheckExperimentNameIsNotValid_lbl {
                get { return new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Ident.ResultExplorer.Resources.TechnicalMessages.ResourceManager, "RunCheckExperimentNameIsNotValid_lbl", 400002); }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RunCheckExperimentNameIsValid_lbl {
                get { return new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Ident.ResultExplorer.Resources.TechnicalMessages.ResourceManager, "RunCheckExperimentNameIsValid_lbl", 400003); }
            }
            public static Ralsatra.ApplicationFramework.Internationalization.MessageKey RunCheckExperimentNameListNotInitialized_lbl {
                get { return new Ralsatra.ApplicationFramework.Internationalization.MessageKey(global::Ident.ResultExplorer.Resources.TechnicalMessages.ResourceManager, "RunCheckExperimentNameListNotInitialized_lbl", 400004); }
            }
        }
    }
}
namespace Ident.ResultExplorer.InternalEvents {
    using System;

    public class RequestDisposeAssayWindowEvent : global::Ralsatra.ApplicationFramework.Foundation.Events.EventAggregatorEventBase<global::Ralsatra.ApplicationFramework.Foundation.Events.EmptyEventArgument> {
    }
}
namespace Ident.ResultExplorer.InternalEvents {
    using System;

    public class RequestResetAssayFilterEvent : global::Ralsatra.ApplicationFramework.Foundation.Events.EventAggregatorEventBase<Ident.ResultExplorer.InternalEvents.RequestResetAssayFilterEventArguments> {
    }
}
namespace Ident.ResultExplorer.InternalEvents {
    using System;
    using Ident.Infrastructure.Environments;

    public class RequestResetAssayFilterEventArguments {
        public RequestResetAssayFilterEventArguments(global::Ident.Infrastructure.Environments.Environmental environment) {
            this.Environment = environment;
        }

        public global::Ident.Infrastructure.Environments.Environmental Environment {
            get;
            private set;
        }
    }
}
namespace Ident.ResultExplorer.InternalEvents {
    using System;

    public class RequestShowAssayWindowEvent : global::Ralsatra.ApplicationFramework.Foundation.Events.EventAggregatorEventBase<global::Ralsatra.ApplicationFramework.Foundation.Events.EmptyEventArgument> {
    }
}
namespace Ident.ResultExplorer.Events {
    using System;
    using System.Collections.Generic;
    using Ident.Infrastructure.TransferObjects;
    using Ralsatra.ApplicationFramework.Foundation.Exceptions;
    using Ralsatra.ApplicationFramework.Foundation.AsyncServices;
    using Ident.Infrastructure.Environments;

    public class AssayFilterResultEventArguments : global::Ralsatra.ApplicationFramework.Foundation.AsyncServices.AsyncServiceCompletedArgs {
        private readonly bool success;
        private readonly bool wasRestricted;
        private readonly IList<AssayTO> assayList;
    
        public AssayFilterResultEventArguments(global::Ralsatra.ApplicationFramework.Foundation.Exceptions.RalsatraException error, bool canceled, global::Ralsatra.ApplicationFramework.Foundation.AsyncServices.ServiceHandle handle, bool success, bool wasRestricted, IList<AssayTO> assayList, global::Ident.Infrastructure.Environments.Environmental environment)
            : this(error, canceled, handle, success, wasRestricted, assayList, environment, true) {
        }
    
        public AssayFilterResultEventArguments(global::Ralsatra.ApplicationFramework.Foundation.Exceptions.RalsatraException error, bool canceled, global::Ralsatra.ApplicationFramework.Foundation.AsyncServices.ServiceHandle handle, bool success, bool wasRestricted, IList<AssayTO> assayList, global::Ident.Infrastructure.Environments.Environmental environment, bool informIfNoMatchesFound)
            : base(error, canceled, handle) {
            this.wasRestricted = wasRestricted;
            this.success = success;
            this.assayList = assayList;
            this.Environment = environment;
            this.InformIfNoMatchesFound = informIfNoMatchesFound;
        }
    
        public global::Ident.Infrastructure.Environments.Environmental Environment {
            get;
            private set;
        }
        
        public bool Success {
            get { return success; }
        }
    
        public IList<AssayTO> AssayList {
            get { return assayList; }
        }
    
        /// <summary>
        /// Flag, indicating that the number of assays had to be limited or not.
        /// </summary>
        public bool WasRestricted {
            get { return wasRestricted; }
        }
    
        public bool InformIfNoMatchesFound {
            get;
            private set;
        }
    }
}
namespace Ident.ResultExplorer.Events {
    using System;
    using Ident.Infrastructure.Environments;

    public class AssayFilterSelectionEvent : global::Ralsatra.ApplicationFramework.Foundation.Events.EventAggregatorEventBase<Ident.ResultExplorer.Events.AssayFilterSelectionEventArguments> {
    }
}
namespace Ident.ResultExplorer.Events {
    using System;
    using Ident.Infrastructure.Environments;
    
    public class AssayFilterSelectionEventArguments {
        public AssayFilterSelectionEventArguments(int assayCount, global::Ident.Infrastructure.Environments.Environmental environment) {
            this.AssayCount = assayCount;
            this.Environment = environment;
        }
    
        public int AssayCount {
            get;
            private set;
        }
    
        public global::Ident.Infrastructure.Environments.Environmental Environment {
            get;
            private set;
        }
    }
}
namespace Ident.ResultExplorer.Events {
    using System;

    public class AssayFilterUpdatedEvent : global::Ralsatra.ApplicationFramework.Foundation.Events.EventAggregatorEventBase<Ident.ResultExplorer.Events.AssayFilterUpdatedEventArguments> {
    }
}
namespace Ident.ResultExplorer.Events {
    using System;

    public class AssayFilterResultEvent : global::Ralsatra.ApplicationFramework.Foundation.AsyncServices.AsyncServiceCompletedEvent<Ident.ResultExplorer.Events.AssayFilterResultEventArguments> {
    }
}
