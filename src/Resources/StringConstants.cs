namespace Ident.ResultExplorer.Resources
{
    /// <summary>
    /// Fixed texts of the module that are not translated.
    /// </summary>
    public static class StringConstants
    {
        public const string AssayFilterResultViewModel_ViewTitle = "Assay filter results";
    }
}
