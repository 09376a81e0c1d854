// Stand-in for the application framework's untranslated message (outside code that cannot be had): a message holding a ready text.
namespace Ralsatra.ApplicationFramework.Internationalization
{
    /// <summary>
    /// A message whose text is given as it is, e.g. an exception's message.
    /// </summary>
    public class FixedValueRalsatraMessage : RalsatraMessageBase
    {
        private readonly string value;

        public FixedValueRalsatraMessage(string value)
        {
            this.value = value;
        }

        public override string ToStringUI()
        {
            return this.value;
        }
    }
}
