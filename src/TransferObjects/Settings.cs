/*
 * Bundles local settings, system settings and a free-text note into one transfer object. Each
 * setter stores the new value and raises OnPropertyChanged only when it differs from the stored
 * one, so repeated assignments of the same value stay silent.
 */
using Ident.ObjectModel.ApplicationSettings;
using Ralsatra.ApplicationFramework.Foundation.Model;

namespace Ident.ResultExplorer.TransferObjects
{
    public class Settings: TransferObjectBase
    {
        #region Local Private Variable

        private LocalSettings localSettings;

        private SystemSettings systemSettings;

        private string note;

        #endregion

        #region Properties

        public LocalSettings LocalSettings
        {
            get => this.localSettings;
            set
            {
                // Uses != on the settings class, which is reference equality unless that class
                // overloads the operator. An equal but separate object then still replaces the
                // field and notifies.
                if (this.localSettings != value)
                {
                    this.localSettings = value;
                    this.OnPropertyChanged(nameof(this.LocalSettings));
                }
            }
        }

        public SystemSettings SystemSettings
        {
            get => this.systemSettings;
            set
            {
                if (this.systemSettings != value)
                {
                    this.systemSettings = value;
                    this.OnPropertyChanged(nameof(this.SystemSettings));
                }
            }
        }

        public string Note
        {
            get => this.note;
            set
            {
                // Note is compared by string value, so assigning the same text again raises
                // nothing.
                if (this.note != value)
                {
                    this.note = value;
                    this.OnPropertyChanged(nameof(this.Note));
                }
            }
        }

        #endregion
    }
}
