// Stand-in for the application framework's dialog message layout choice (outside code that cannot be had).
namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
    /// <summary>
    /// How a dialog lays out its message.
    /// </summary>
    public enum Formatter
    {
        /// <summary>The message text as it is.</summary>
        None,

        /// <summary>The comma-separated parts of the text on lines of their own.</summary>
        FormatLine
    }
}
