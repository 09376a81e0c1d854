namespace Ident.Infrastructure.UserInterface
{
    using System.Collections.Generic;
    using Ralsatra.ApplicationFramework.Foundation.Events;

    /// <summary>
    /// Asks the open views whether they hold unsaved changes (before the application closes or
    /// the user signs out); each answers by adding the caption of a dialog to show.
    /// </summary>
    public class PersistenceCheckEvent : EventAggregatorEventBase<PersistenceCheckEventArgs>
    {
    }

    public class PersistenceCheckEventArgs
    {
        private readonly List<string> dialogs = new List<string>();

        /// <summary>
        /// Gets the captions of the views with unsaved changes.
        /// </summary>
        public IList<string> Dialogs => this.dialogs;

        public void AddDialog(string caption)
        {
            this.dialogs.Add(caption);
        }
    }
}
