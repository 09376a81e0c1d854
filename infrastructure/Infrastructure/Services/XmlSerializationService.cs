/*
 * Reflection-based XML writer and reader for the application's object graphs. Writing walks an
 * object depth first. Simple properties become attributes, and other properties become child
 * elements holding the value's element or one element per list item; null values are left out.
 * Reading loads the document without an XML resolver and finds each element's concrete type by its
 * name among the loaded assemblies. It then builds the object through its parameterless
 * constructor and setters, or through its public constructor with the most parameters. The public
 * methods wrap every failure in XmlSerializationServiceException, with the path in the message.
 */
namespace Ident.Infrastructure.Services
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Xml;
    using Ident.Infrastructure.Exceptions;
    using Ident.Infrastructure.Resources;
    using Ident.ObjectModel.DataTypes;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// The XML format described at <see cref="IXmlSerializationService"/>. Written are the public
    /// properties with a public setter; of a type without parameterless constructor, the readable
    /// properties, read back through the constructor whose parameters they name.
    /// </summary>
    public class XmlSerializationService : IXmlSerializationService
    {
        public void Serialize(object data, string path, bool overwrite)
        {
            try
            {
                // FileMode.Create truncates an existing file. CreateNew throws IOException when
                // the file exists, and that error is wrapped below like any other.
                using (var stream = new FileStream(path, overwrite ? FileMode.Create : FileMode.CreateNew))
                {
                    Write(data, stream);
                }
            }
            catch (Exception ex)
            {
                // Any exception from opening or writing is wrapped here, keeping the original as
                // the inner exception.
                throw Failure(path, ex);
            }
        }

        public T Deserialize<T>(string path, bool strict, bool ignoreCase)
        {
            try
            {
                using (var stream = File.OpenRead(path))
                {
                    // The using block closes the file before any exception reaches the wrap below.
                    return (T)Read(typeof(T), stream, strict, ignoreCase);
                }
            }
            catch (Exception ex)
            {
                throw Failure(path, ex);
            }
        }

        /// <summary>
        /// Writes the object as an XML document into the stream.
        /// </summary>
        internal static void Write(object data, Stream stream)
        {
            // Indented output. Disposing the writer flushes it into the stream; with the default
            // settings the stream itself stays open.
            using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Indent = true }))
            {
                WriteObject(writer, data);
            }
        }

        /// <summary>
        /// Reads an object of the type from an XML document in the stream.
        /// </summary>
        internal static object Read(Type type, Stream stream, bool strict, bool ignoreCase)
        {
            // A null XmlResolver stops the document from fetching external DTDs or entities while
            // loading.
            var document = new XmlDocument { XmlResolver = null };
            document.Load(stream);
            return ReadObject(document.DocumentElement, type, strict, ignoreCase);
        }

        private static XmlSerializationServiceException Failure(string path, Exception ex)
        {
            // Formatted in the current culture with the path and the inner message.
            var text = string.Format(CultureInfo.CurrentCulture, InfrastructureTexts.XmlFileNotReadOrWritten, path, ex.Message);
            return new XmlSerializationServiceException(new FixedValueRalsatraMessage(text), ex);
        }

        private static void WriteObject(XmlWriter writer, object value)
        {
            // The element is named by the runtime type, not the declared one, so a derived object
            // is read back as its own type.
            var type = value.GetType();
            writer.WriteStartElement(type.FullName);
            // A simple value at element level, such as an item of a List<int>, becomes the
            // element's text.
            if (IsSimple(type))
            {
                writer.WriteString(ToText(value));
                writer.WriteEndElement();
                return;
            }

            // XML needs all attributes before any child element, hence the two passes over the
            // properties.
            var properties = Properties(type);
            foreach (var property in properties.Where(p => IsSimple(p.PropertyType)))
            {
                var propertyValue = property.GetValue(value);
                if (propertyValue != null)
                {
                    writer.WriteAttributeString(property.Name, ToText(propertyValue));
                }
            }

            foreach (var property in properties.Where(p => !IsSimple(p.PropertyType)))
            {
                var propertyValue = property.GetValue(value);
                if (propertyValue == null)
                {
                    continue;
                }

                writer.WriteStartElement(property.Name);
                // A generic enumerable property gets one type-named element for each non-null
                // item. For example, [a, null, b] gives two child elements. Any other value gets
                // one element.
                var items = ItemType(property.PropertyType) != null ? ((IEnumerable)propertyValue).Cast<object>().Where(i => i != null) : new[] { propertyValue };
                foreach (var item in items)
                {
                    WriteObject(writer, item);
                }

                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        private static object ReadObject(XmlElement element, Type declaredType, bool strict, bool ignoreCase)
        {
            // A simple value is read from the element's text.
            if (IsSimple(declaredType))
            {
                return FromText(element.InnerText, declaredType, ignoreCase);
            }

            var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            // When the element name equals the declared type's full name, the declared type is
            // used. Otherwise the first type of that full name that can be assigned to the
            // declared type is taken from the loaded assemblies. A name that matches none throws.
            var type = string.Equals(element.Name, declaredType.FullName, comparison)
                ? declaredType
                : AppDomain.CurrentDomain.GetAssemblies().SelectMany(LoadableTypes).FirstOrDefault(t => string.Equals(t.FullName, element.Name, comparison) && declaredType.IsAssignableFrom(t))
                  ?? throw new XmlException("Element " + element.Name + " names no type of " + declaredType.FullName + ".");
            var properties = Properties(type);
            var values = new Dictionary<PropertyInfo, object>();
            // Attributes and child elements are matched to properties by local name, using the
            // same case rule.
            foreach (var node in element.Attributes.Cast<XmlNode>().Concat(element.ChildNodes.OfType<XmlElement>()))
            {
                var property = properties.FirstOrDefault(p => string.Equals(p.Name, node.LocalName, comparison));
                if (property == null)
                {
                    // Namespace-prefixed nodes and a default xmlns declaration are skipped even in
                    // strict mode.
                    if (strict && node.Prefix.Length == 0 && node.LocalName != "xmlns")
                    {
                        throw new XmlException(type.FullName + " has no property " + node.LocalName + ".");
                    }

                    continue;
                }

                var itemType = ItemType(property.PropertyType);
                // For an attribute this list is always empty, since an attribute has no child
                // elements.
                var children = node.ChildNodes.OfType<XmlElement>().ToList();
                if (IsSimple(property.PropertyType))
                {
                    // InnerText is an attribute's value, or all the text inside an element.
                    values[property] = FromText(node.InnerText, property.PropertyType, ignoreCase);
                }
                else if (itemType != null)
                {
                    // Lists are rebuilt as List<T> of the first generic argument, one item per
                    // child element.
                    var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
                    children.ForEach(child => list.Add(ReadObject(child, itemType, strict, ignoreCase)));
                    values[property] = list;
                }
                else
                {
                    // Only the first child element is read; an element with no children gives
                    // null.
                    values[property] = children.Count == 0 ? null : ReadObject(children[0], property.PropertyType, strict, ignoreCase);
                }
            }

            return Create(type, values);
        }

        private static object Create(Type type, Dictionary<PropertyInfo, object> values)
        {
            // The object is default-constructed, then each property read from the XML is set.
            // Properties absent from the XML keep their default.
            if (type.GetConstructor(Type.EmptyTypes) != null)
            {
                var instance = Activator.CreateInstance(type);
                foreach (var value in values)
                {
                    value.Key.SetValue(instance, value.Value);
                }

                return instance;
            }

            // Each parameter takes the read value of the property whose name matches it, ignoring
            // case, or null when none was read. For a constructor (string name, int count) and XML
            // with only Name, count is passed null, which Invoke turns into 0.
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            var arguments = constructor.GetParameters()
                .Select(parameter => values.FirstOrDefault(v => string.Equals(v.Key.Name, parameter.Name, StringComparison.OrdinalIgnoreCase)).Value)
                .ToArray();
            return constructor.Invoke(arguments);
        }

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                // Types whose base cannot be loaded here (for example WPF controls under Mono) are left out.
                return ex.Types.Where(t => t != null);
            }
        }

        private static PropertyInfo[] Properties(Type type)
        {
            var hasDefaultConstructor = type.GetConstructor(Type.EmptyTypes) != null;
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && (p.GetSetMethod() != null || !hasDefaultConstructor))
                .ToArray();
        }

        private static Type ItemType(Type type)
        {
            // Any other generic type that implements IEnumerable is treated as a list of its first
            // generic argument; for example, List<Step> gives Step.
            return type != typeof(string) && type.IsGenericType && typeof(IEnumerable).IsAssignableFrom(type) ? type.GetGenericArguments()[0] : null;
        }

        private static bool IsSimple(Type type)
        {
            // Nullable<T> is simple when T is, so an int? becomes an attribute and is left out
            // when null.
            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            return underlying.IsPrimitive || underlying.IsEnum || underlying == typeof(string) || underlying == typeof(decimal)
                || underlying == typeof(DateTime) || underlying == typeof(Guid) || underlying == typeof(TimeSpan);
        }

        private static string ToText(object value)
        {
            switch (value)
            {
                case DateTime date:
                    // RoundtripKind keeps whether the date is UTC, local or unspecified, and
                    // FromText reads it back the same way.
                    return XmlConvert.ToString(date, XmlDateTimeSerializationMode.RoundtripKind);
                case TimeSpan span:
                    return XmlConvert.ToString(span);
                case bool flag:
                    return XmlConvert.ToString(flag);
                case Enum named:
                    // Written as the enum's first declared name and read back with Enum.Parse.
                    return named.FirstDeclaredName();
                default:
                    // Invariant culture keeps decimal separators independent of the machine's
                    // settings.
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        private static object FromText(string text, Type type, bool ignoreCase)
        {
            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            // Strings keep their text exactly; every other kind is trimmed before parsing.
            if (underlying == typeof(string))
            {
                return text;
            }

            text = text.Trim();
            if (underlying.IsEnum)
            {
                return Enum.Parse(underlying, text, ignoreCase);
            }

            if (underlying == typeof(DateTime))
            {
                return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.RoundtripKind);
            }

            if (underlying == typeof(TimeSpan))
            {
                return XmlConvert.ToTimeSpan(text);
            }

            if (underlying == typeof(Guid))
            {
                return Guid.Parse(text);
            }

            // bool.Parse accepts the lowercase true and false that XmlConvert writes. Everything
            // else is converted with the invariant culture.
            return underlying == typeof(bool) ? bool.Parse(text) : Convert.ChangeType(text, underlying, CultureInfo.InvariantCulture);
        }
    }
}
