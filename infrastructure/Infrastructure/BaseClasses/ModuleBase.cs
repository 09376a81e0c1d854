namespace Ident.Infrastructure.BaseClasses
{
    using Unity;
    using Unity.Lifetime;

    /// <summary>
    /// Base of the application's modules: registers their services in the container.
    /// </summary>
    public abstract class ModuleBase
    {
        private readonly IUnityContainer container;

        protected ModuleBase(IUnityContainer container)
        {
            this.container = container;
        }

        /// <summary>
        /// Maps <typeparamref name="TFrom"/> to <typeparamref name="TTo"/>, with the lifetime manager
        /// when one is given (otherwise a new instance per resolve).
        /// </summary>
        protected void RegisterLoggableClass<TFrom, TTo>(LifetimeManager lifetimeManager = null) where TTo : TFrom
        {
            if (lifetimeManager == null)
            {
                this.container.RegisterType<TFrom, TTo>();
            }
            else
            {
                this.container.RegisterType<TFrom, TTo>((ITypeLifetimeManager)lifetimeManager);
            }
        }
    }
}
