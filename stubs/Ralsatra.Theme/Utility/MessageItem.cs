// Stand-in for the theme's message list item (outside code that cannot be had). No WPF type: runs under Mono.
namespace Ralsatra.Theme.Utility
{
    /// <summary>
    /// A message shown in a message list.
    /// </summary>
    public class MessageItem
    {
        public MessageItem(string text)
        {
            this.Text = text;
        }

        public string Text { get; }
    }
}
