// Stand-in for the theme's message list item (outside code that cannot be had). No WPF type: runs under Mono.
namespace Ralsatra.Theme.Utility
{
    /// <summary>
    /// A message shown in a message list, with the key of the field it is about.
    /// </summary>
    public class MessageItem
    {
        public MessageItem(string text, string key)
        {
            this.Text = text;
            this.Key = key;
        }

        public string Text { get; }

        public string Key { get; }
    }
}
