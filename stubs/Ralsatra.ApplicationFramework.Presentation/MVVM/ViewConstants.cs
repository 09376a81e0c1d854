// Stand-in for the application framework's view constants (outside code that cannot be had).
namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    using System;

    /// <summary>
    /// Constants for texts shown in views.
    /// </summary>
    public static class ViewConstants
    {
        /// <summary>
        /// Separates the lines of a multi-line text.
        /// </summary>
        public static readonly string NewLineSeperator = Environment.NewLine;
    }
}
