// Stand-in for the theme's check box control (outside code that cannot be had). WPF.
namespace Ralsatra.Theme.Controls
{
    using System.Windows.Controls;

    /// <summary>
    /// The themed check box.
    /// </summary>
    public class RalsatraCheckBox : CheckBox
    {
    }
}
