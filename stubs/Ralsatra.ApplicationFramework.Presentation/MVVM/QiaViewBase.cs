// Stand-in for the application framework's MVVM view base (outside code that cannot be had). WPF: a UserControl.
namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    using System.Windows.Controls;

    /// <summary>
    /// Base of the views: a UserControl whose data context is its view model.
    /// </summary>
    public class QiaViewBase : UserControl, IView
    {
        private IViewModel viewModel;

        public QiaViewBase()
        {
            this.Loaded += (sender, e) => (this.viewModel as ViewModelBase)?.RaiseViewLoaded();
        }

        /// <summary>
        /// Gets or sets the view model; setting it makes it the data context and calls <see cref="OnAddAllViewModelHandlers"/>.
        /// </summary>
        public IViewModel ViewModel
        {
            get
            {
                return this.viewModel;
            }

            set
            {
                this.viewModel = value;
                this.DataContext = value;
                if (value != null)
                {
                    this.OnAddAllViewModelHandlers(value);
                }
            }
        }

        /// <summary>
        /// Called when a view model is connected to the view, to attach handlers to it.
        /// </summary>
        protected virtual void OnAddAllViewModelHandlers(IViewModel newViewModel)
        {
        }
    }
}
