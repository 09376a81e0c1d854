namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Writes objects to XML files and reads them back. Each object is an element named by the
    /// full name of its type; its simple properties (text, numbers, enums, dates, ids) are
    /// attributes, its other properties child elements named by the property that hold the value's
    /// element, or one element per item of a list. Failures give XmlSerializationServiceException.
    /// </summary>
    public interface IXmlSerializationService
    {
        /// <summary>
        /// Writes <paramref name="data"/> to the file; an existing file is replaced only when
        /// <paramref name="overwrite"/> is set.
        /// </summary>
        void Serialize(object data, string path, bool overwrite);

        /// <summary>
        /// Reads an object of type <typeparamref name="T"/> from the file. When
        /// <paramref name="strict"/> is set, an element or attribute that names no property is an
        /// error (otherwise it is skipped); when <paramref name="ignoreCase"/> is set, names and enum
        /// values match regardless of case.
        /// </summary>
        T Deserialize<T>(string path, bool strict, bool ignoreCase);
    }
}
