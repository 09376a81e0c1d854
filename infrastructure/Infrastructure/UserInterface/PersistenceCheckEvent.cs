namespace Ident.Infrastructure.UserInterface
{
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Asks the open views whether they hold unsaved changes (before the application closes or
    /// the user signs out); each answers by adding the caption of a dialog to show. The asking
    /// part belongs to the host, which is not part of this program.
    /// </summary>
    public class PersistenceCheckEvent : EventAggregatorEventBase<PersistenceCheckEventArgs>
    {
    }

    public class PersistenceCheckEventArgs
    {
        public void AddDialog(string caption)
        {
        }
    }
}
