// Stand-in for the application framework's unit of work (outside code that cannot be had): the database layer is missing, so units of work and transactions only frame the calls to the in-memory repositories.
namespace Ralsatra.ApplicationFramework.Foundation.Data
{
    using System;

    public interface IUnitOfWorkFactory
    {
        IUnitOfWork Create();
    }

    public interface IUnitOfWork : IDisposable
    {
        IGenericTransaction StartTransaction();
    }

    public interface IGenericTransaction : IDisposable
    {
        void Commit();
    }

    /// <summary>
    /// Creates units of work for the in-memory store, which writes at once: nothing to open or close.
    /// </summary>
    public class UnitOfWorkFactory : IUnitOfWorkFactory
    {
        public IUnitOfWork Create()
        {
            return new UnitOfWork();
        }
    }

    public class UnitOfWork : IUnitOfWork
    {
        public IGenericTransaction StartTransaction()
        {
            return new GenericTransaction();
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A transaction whose commit does nothing: the in-memory store has no pending changes.
    /// </summary>
    public class GenericTransaction : IGenericTransaction
    {
        public void Commit()
        {
        }

        public void Dispose()
        {
        }
    }
}
