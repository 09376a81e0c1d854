// Stand-in for the application framework's multi-line message (outside code that cannot be had).
namespace Ralsatra.ApplicationFramework.Internationalization
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Several messages shown one per line.
    /// </summary>
    public class CompositeRalsatraMessage : RalsatraMessageBase
    {
        private readonly List<RalsatraMessageBase> messages;

        public CompositeRalsatraMessage()
            : this(new RalsatraMessageBase[0])
        {
        }

        public CompositeRalsatraMessage(IEnumerable<RalsatraMessageBase> messages)
        {
            this.messages = new List<RalsatraMessageBase>(messages);
        }

        public void AppendMessage(RalsatraMessageBase message)
        {
            this.messages.Add(message);
        }

        public override string ToStringUI()
        {
            return string.Join(Environment.NewLine, this.messages.Select(m => m.ToStringUI()));
        }
    }
}
