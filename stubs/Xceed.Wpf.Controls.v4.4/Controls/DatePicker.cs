// Stand-in for the third-party WPF date picker control (outside code that cannot be had).
namespace Xceed.Wpf.Controls
{
    /// <summary>
    /// A date picker; the platform's date picker does the work.
    /// </summary>
    public class DatePicker : System.Windows.Controls.DatePicker
    {
    }
}
