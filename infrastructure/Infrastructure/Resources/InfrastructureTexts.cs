namespace Ident.Infrastructure.Resources
{
    /// <summary>
    /// Texts of the messages the application's services report; {n} are format items.
    /// </summary>
    public static class InfrastructureTexts
    {
        /// <summary>
        /// {0}: the file, {1}: the reason.
        /// </summary>
        public const string XmlFileNotReadOrWritten = "The XML file {0} could not be read or written: {1}";
    }
}
