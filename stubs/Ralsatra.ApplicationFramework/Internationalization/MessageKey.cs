// Stand-in for the application framework's message key (outside code that cannot be had): a resource manager and the name of a text in it.
namespace Ralsatra.ApplicationFramework.Internationalization
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Names one text of a resource manager; the generated MessageKeys classes create these.
    /// </summary>
    public class MessageKey
    {
        public MessageKey(ResourceManager resourceManager, string key, int id)
        {
            this.ResourceManager = resourceManager;
            this.Key = key;
        }

        public ResourceManager ResourceManager { get; }

        public string Key { get; }

        /// <summary>
        /// Gets the text in the current UI culture; the key itself when the resources lack it.
        /// </summary>
        public string GetText()
        {
            return this.ResourceManager.GetString(this.Key, CultureInfo.CurrentUICulture) ?? this.Key;
        }

        public override string ToString()
        {
            return this.Key;
        }
    }
}
