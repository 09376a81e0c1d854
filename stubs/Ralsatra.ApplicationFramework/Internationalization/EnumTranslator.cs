// Stand-in for the application framework's enum translation (outside code that cannot be had): the display texts of an enum's values.
namespace Ralsatra.ApplicationFramework.Internationalization
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Resources;

    /// <summary>
    /// Translates the values of <typeparamref name="T"/> by the <see cref="EnumTranslationAttribute"/>
    /// on each value; a value without one is shown by its (first declared) name.
    /// </summary>
    public class EnumTranslator<T>
    {
        /// <summary>
        /// Gets the translations of all values, in declaration order.
        /// </summary>
        public IList<ValueTranslation<T>> TranslationList => Enum.GetValues(typeof(T)).Cast<T>().Select(this.Translate).ToList();

        public ValueTranslation<T> Translate(T value)
        {
            // A value with several names is shown under its first declared one.
            var field = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(f => f.GetValue(null).Equals(value));
            var attribute = field?.GetCustomAttribute<EnumTranslationAttribute>();
            if (attribute == null)
            {
                return new ValueTranslation<T>(value, new FixedValueRalsatraMessage(field?.Name ?? value.ToString()));
            }

            var resourceManager = (ResourceManager)attribute.ResourceType.GetProperty("ResourceManager", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return new ValueTranslation<T>(value, new RalsatraMessage(new MessageKey(resourceManager, attribute.ResourceName, 0)));
        }
    }

    /// <summary>
    /// Names the text of an enum value: a generated resource class (with its static ResourceManager
    /// property) and the name of the text in it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class EnumTranslationAttribute : Attribute
    {
        public EnumTranslationAttribute(Type resourceType, string resourceName)
        {
            this.ResourceType = resourceType;
            this.ResourceName = resourceName;
        }

        public Type ResourceType { get; }

        public string ResourceName { get; }
    }

    /// <summary>
    /// A value and the message that shows it; its string is the translated text.
    /// </summary>
    public class ValueTranslation<T>
    {
        public ValueTranslation(T value, RalsatraMessageBase translation)
        {
            this.Value = value;
            this.Translation = translation;
        }

        public T Value { get; }

        public RalsatraMessageBase Translation { get; }

        public override string ToString()
        {
            return this.Translation.ToStringUI();
        }
    }
}
