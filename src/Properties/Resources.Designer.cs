namespace Ident.ResultExplorer.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class for the context help topics of the module's views.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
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
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture for all lookups through this class.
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
        
        public static string TrayIdentificationHelp {
            get {
                return ResourceManager.GetString("TrayIdentificationHelp", _resourceCulture);
            }
        }
        
        public static string RecallOptionsHelpDetail {
            get {
                return ResourceManager.GetString("RecallOptionsHelpDetail", _resourceCulture);
            }
        }
        
        public static string SelectRecallOptionsHelp {
            get {
                return ResourceManager.GetString("SelectRecallOptionsHelp", _resourceCulture);
            }
        }
    }
}
