// Stand-in for the theme's rich text box control (outside code that cannot be had). WPF.
namespace Ralsatra.Theme.Controls
{
    using System.Windows.Controls;

    /// <summary>
    /// The themed rich text box.
    /// </summary>
    public class RalsatraRichTextBox : RichTextBox
    {
    }
}
