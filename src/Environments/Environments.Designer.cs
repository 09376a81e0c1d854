namespace Ident.ResultExplorer.Environments {
    
    
    /// <summary>
    ///   A strongly-typed resource class for the display names of the module's environments.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Environments {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref _resourceManager, new global::System.Resources.ResourceManager("Ident.ResultExplorer.Environments.Environments", typeof(Environments).Assembly), null);
                }
                return _resourceManager;
            }
        }
        
        public static string ArchiveEnvironment {
            get {
                return ResourceManager.GetString("ArchiveEnvironment");
            }
        }
    }
}
