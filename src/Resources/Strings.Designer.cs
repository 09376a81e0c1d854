namespace Ident.ResultExplorer.Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class for the module's display names.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Strings {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref _resourceManager, new global::System.Resources.ResourceManager("Ident.ResultExplorer.Resources.Strings", typeof(Strings).Assembly), null);
                }
                return _resourceManager;
            }
        }
        
        public static string AssayFilterDisplayName {
            get {
                return ResourceManager.GetString("AssayFilterDisplayName");
            }
        }
    }
}
