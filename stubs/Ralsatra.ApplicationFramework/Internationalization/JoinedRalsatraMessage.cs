// Stand-in for the application framework's joined message (outside code that cannot be had).
namespace Ralsatra.ApplicationFramework.Internationalization
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Several messages whose texts follow each other without a separator; callers append
    /// separators as messages of their own.
    /// </summary>
    public class JoinedRalsatraMessage : RalsatraMessageBase
    {
        private readonly List<RalsatraMessageBase> messages = new List<RalsatraMessageBase>();

        public void AppendMessage(RalsatraMessageBase message)
        {
            this.messages.Add(message);
        }

        public override string ToStringUI()
        {
            return string.Concat(this.messages.Select(m => m.ToStringUI()));
        }
    }
}
