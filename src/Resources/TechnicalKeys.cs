namespace Ident.ResultExplorer.Resources
{
    /// <summary>
    /// Technical names the module reports in exceptions; they are not shown to the user.
    /// </summary>
    public static class TechnicalKeys
    {
        /// <summary>
        /// The name of a worker's data argument when it is missing.
        /// </summary>
        public const string DataIsNull = "data";
    }
}
