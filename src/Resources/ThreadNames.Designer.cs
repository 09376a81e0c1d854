namespace Ident.ResultExplorer.Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class for the names of the module's worker threads.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ThreadNames {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref _resourceManager, new global::System.Resources.ResourceManager("Ident.ResultExplorer.Resources.ThreadNames", typeof(ThreadNames).Assembly), null);
                }
                return _resourceManager;
            }
        }
        
        public static string ExperimentExportService {
            get {
                return ResourceManager.GetString("ExperimentExportService");
            }
        }
        
        public static string ExperimentImportService_WorkerThread_Name {
            get {
                return ResourceManager.GetString("ExperimentImportService_WorkerThread_Name");
            }
        }
        
        public static string SupportPackageService_WorkerThread_Name {
            get {
                return ResourceManager.GetString("SupportPackageService_WorkerThread_Name");
            }
        }
    }
}
