namespace Ident.ResultExplorer.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class for the context help topics of the module's views.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref _resourceManager, new global::System.Resources.ResourceManager("Ident.ResultExplorer.Properties.Resources", typeof(Resources).Assembly), null);
                }
                return _resourceManager;
            }
        }
        
        public static string TrayIdentificationHelp {
            get {
                return ResourceManager.GetString("TrayIdentificationHelp");
            }
        }
        
        public static string RecallOptionsHelpDetail {
            get {
                return ResourceManager.GetString("RecallOptionsHelpDetail");
            }
        }
        
        public static string SelectRecallOptionsHelp {
            get {
                return ResourceManager.GetString("SelectRecallOptionsHelp");
            }
        }
    }
}
