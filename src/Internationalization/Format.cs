namespace Ident.ResultExplorer.Internationalization
{
    /// <summary>
    /// The separators the module joins names and texts with.
    /// </summary>
    public static class Format
    {
        public const string Colon = ":";

        public const string Underscore = "_";

        public const string AtSymbol = "@";
    }
}
