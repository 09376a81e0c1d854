namespace Ident.Infrastructure.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ident.Infrastructure.Interfaces;
    using Ident.PersistenceAccess.Repositories;
    using Ralsatra.ApplicationFramework.Foundation.Security;

    /// <summary>
    /// Locks objects in the store for the signed-in user and the named user of locks (a lock is
    /// theirs again when they ask again). Locks last until removed or until the service that took
    /// them is disposed; they do not expire, so none is lost to another user.
    /// </summary>
    public class ObjectLockService : IObjectLockService
    {
        private readonly InMemoryStore store;
        private readonly ISessionController sessionController;
        private readonly HashSet<int> taken = new HashSet<int>();
        private string serviceIdentifier;

        public ObjectLockService(InMemoryStore store, ISessionController sessionController)
        {
            this.store = store;
            this.sessionController = sessionController;
        }

        public event EventHandler<LostObjectLockEventArgs> LostObjectLock;

        private string UserName => this.sessionController.CurrentSession.CurrentUser.UserName;

        public void Initialize(string serviceIdentifier)
        {
            this.serviceIdentifier = serviceIdentifier;
        }

        public ObjectLockResult TryToAcquireLockForObject(int objectId)
        {
            lock (this.store)
            {
                if (this.store.ObjectLocks.TryGetValue(objectId, out var objectLock) && !this.IsMine(objectLock))
                {
                    return new ObjectLockResult(false, objectLock.UserName);
                }

                this.store.ObjectLocks[objectId] = new ObjectLock(this.serviceIdentifier, this.UserName);
                this.taken.Add(objectId);
                return new ObjectLockResult(true, this.UserName);
            }
        }

        public ObjectLockResult TryToUpdateLockForObject(int objectId)
        {
            lock (this.store)
            {
                this.store.ObjectLocks.TryGetValue(objectId, out var objectLock);
                return new ObjectLockResult(objectLock != null && this.IsMine(objectLock), objectLock?.UserName);
            }
        }

        public void RemoveObjectLock(int objectId)
        {
            lock (this.store)
            {
                if (this.store.ObjectLocks.TryGetValue(objectId, out var objectLock) && this.IsMine(objectLock))
                {
                    this.store.ObjectLocks.Remove(objectId);
                }

                this.taken.Remove(objectId);
            }
        }

        /// <summary>
        /// Removes the locks this service took.
        /// </summary>
        public void Dispose()
        {
            foreach (var objectId in this.taken.ToList())
            {
                this.RemoveObjectLock(objectId);
            }
        }

        private bool IsMine(ObjectLock objectLock) => Equals(objectLock.Holder, this.serviceIdentifier) && objectLock.UserName == this.UserName;
    }
}
