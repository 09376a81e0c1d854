// Stand-in for the application framework's wait cursor helper (outside code that cannot be had). WPF: shows the wait cursor until disposed.
namespace Ralsatra.ApplicationFramework.Presentation.Utility
{
    using System;
    using System.Windows.Input;

    /// <summary>
    /// Shows the wait cursor over the application from construction until <see cref="Dispose"/>, then restores the previous one.
    /// </summary>
    public sealed class WaitCursorBlock : IDisposable
    {
        private readonly Cursor previousCursor;

        public WaitCursorBlock()
        {
            this.previousCursor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;
        }

        public void Dispose()
        {
            Mouse.OverrideCursor = this.previousCursor;
        }
    }
}
