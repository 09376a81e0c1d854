// Stand-in for the application framework's MVVM view model base (outside code that cannot be had). No WPF type: runs under Mono.
namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using Microsoft.Practices.Composite.Regions;
    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Presentation.Utility;
    using Unity;

    /// <summary>
    /// Base of the view models. Life cycle: <see cref="Prepare(IRegionManager, string, bool)"/> creates the associated
    /// view (see UnityContainerExtensions.InjectAssociatedViewType) and places it into its region; <see cref="Activate"/>
    /// and <see cref="Deactivate"/> show and hide it; <see cref="Release"/> takes it out of the region. Subclasses hook in
    /// through OnPrepare, OnActivate, OnDeactivate and OnRelease.
    /// </summary>
    public abstract class ViewModelBase : IViewModel, INotifyPropertyChanged, IDisposable
    {
        private string displayName;
        private ViewModelState state = ViewModelState.Hidden;
        private IRegion region;
        private bool isPrepared;
        private bool isReleased;
        private bool isDisposed;

        protected ViewModelBase(IUnityContainer container)
        {
            this.Container = container;
            this.UserCanActivate = true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised when <see cref="State"/> changes.
        /// </summary>
        public event EventHandler ViewModelStateChanged;

        public string DisplayName
        {
            get
            {
                return this.displayName;
            }

            set
            {
                if (this.displayName != value)
                {
                    this.displayName = value;
                    this.OnPropertyChanged("DisplayName");
                }
            }
        }

        public bool IsActive { get; private set; }

        /// <summary>
        /// Gets whether the view model is shown: Normal while active, Hidden otherwise.
        /// </summary>
        public ViewModelState State
        {
            get
            {
                return this.state;
            }

            private set
            {
                if (this.state != value)
                {
                    this.state = value;
                    this.ViewModelStateChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets whether <see cref="Prepare(IRegionManager, string, bool)"/> has run.
        /// </summary>
        internal bool IsPrepared => this.isPrepared;

        public bool CanActivate => this.isPrepared && !this.isReleased && !this.IsActive && this.UserCanActivate;

        public bool CanDeactivate => this.IsActive;

        public bool CanRelease => this.isPrepared && !this.isReleased;

        /// <summary>
        /// Gets the view created by <see cref="Prepare(IRegionManager, string, bool)"/>, or null when no view type is associated.
        /// </summary>
        internal IView View { get; private set; }

        protected IUnityContainer Container { get; }

        /// <summary>
        /// Gets the region manager for the regions of this view model's view (its own scope when prepared with createScope).
        /// </summary>
        protected IRegionManager ScopedRegionManager { get; private set; }

        /// <summary>
        /// Gets or sets whether the current user may activate this view model; <see cref="CanActivate"/> is false otherwise.
        /// </summary>
        protected bool UserCanActivate { get; set; }

        public void Prepare(IRegionManager regionManager, string regionName)
        {
            this.Prepare(regionManager, regionName, false);
        }

        public void Prepare(IRegionManager regionManager, string regionName, bool createScope)
        {
            var viewName = AssociatedTypes.ViewRegistrationName(this.GetType());
            if (this.Container.IsRegistered(typeof(IView), viewName))
            {
                this.View = this.Container.Resolve<IView>(viewName);
            }

            this.region = regionManager == null || regionName == null ? null : regionManager.Regions[regionName];
            if (this.View != null && this.region != null)
            {
                this.ScopedRegionManager = this.region.Add(this.View, null, createScope);
            }
            else
            {
                this.ScopedRegionManager = createScope ? new RegionManager() : regionManager;
            }

            this.isPrepared = true;
            this.OnPrepare();

            // Connected only now, so that the view's bindings find what OnPrepare creates (the assay selector's commands).
            if (this.View != null)
            {
                this.View.ViewModel = this;
            }
        }

        /// <summary>
        /// Activates the view model when <see cref="CanActivate"/> allows it, else does nothing.
        /// </summary>
        public void Activate()
        {
            if (!this.CanActivate)
            {
                return;
            }

            this.IsActive = true;
            this.WithView(r => r.Activate(this.View));
            this.OnActivate();
            this.State = ViewModelState.Normal;
        }

        /// <summary>
        /// Deactivates the view model when it is active, else does nothing.
        /// </summary>
        public void Deactivate()
        {
            if (!this.CanDeactivate)
            {
                return;
            }

            this.OnDeactivate();
            this.WithView(r => r.Deactivate(this.View));
            this.IsActive = false;
            this.State = ViewModelState.Hidden;
        }

        /// <summary>
        /// Deactivates the view model if needed and takes its view out of the region; once only.
        /// </summary>
        public void Release()
        {
            if (!this.CanRelease)
            {
                return;
            }

            this.Deactivate();
            this.OnRelease();
            this.WithView(r => r.Remove(this.View));
            this.isReleased = true;
        }

        /// <summary>
        /// Runs <see cref="OnDispose"/> once and disconnects the view.
        /// </summary>
        public void Dispose()
        {
            if (this.isDisposed)
            {
                return;
            }

            this.isDisposed = true;
            this.OnDispose();
            if (this.View != null)
            {
                this.View.ViewModel = null;
            }
        }

        protected virtual void OnPrepare()
        {
        }

        protected virtual void OnActivate()
        {
        }

        protected virtual void OnDeactivate()
        {
        }

        protected virtual void OnRelease()
        {
        }

        protected virtual void OnDispose()
        {
        }

        /// <summary>
        /// Called when the view has been loaded.
        /// </summary>
        protected virtual void OnViewLoaded()
        {
        }

        /// <summary>
        /// Lets subclasses raise the CanExecuteChanged events of their commands.
        /// </summary>
        protected virtual void ReevaluateCommandsCanExecute()
        {
        }

        protected void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged<T>(Expression<Func<T>> property)
        {
            this.OnPropertyChanged(PropertyHelper.GetMemberName(property));
        }

        protected IRalsatraLoggerFacade GetLogger()
        {
            return this.Container.Resolve<IRalsatraLoggerFacade>();
        }

        internal void RaiseViewLoaded()
        {
            this.OnViewLoaded();
        }

        private void WithView(Action<IRegion> action)
        {
            if (this.View != null && this.region != null)
            {
                action(this.region);
            }
        }
    }
}
