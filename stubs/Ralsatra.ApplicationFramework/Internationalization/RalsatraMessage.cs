// Stand-in for the application framework's resource message (outside code that cannot be had): a message key and its format arguments.
namespace Ralsatra.ApplicationFramework.Internationalization
{
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// The text of a message key, formatted with the arguments; arguments that are messages are
    /// translated first.
    /// </summary>
    public class RalsatraMessage : RalsatraMessageBase
    {
        private readonly MessageKey key;

        private readonly object[] arguments;

        public RalsatraMessage(MessageKey key, params object[] arguments)
        {
            this.key = key;
            this.arguments = arguments ?? new object[0];
        }

        public override string ToStringUI()
        {
            var values = this.arguments.Select(a => a is RalsatraMessageBase message ? message.ToStringUI() : a).ToArray();
            return string.Format(CultureInfo.CurrentCulture, this.key.GetText(), values);
        }
    }
}
