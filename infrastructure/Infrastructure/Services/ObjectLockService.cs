namespace Ident.Infrastructure.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ident.Infrastructure.Interfaces;
    using Ident.PersistenceAccess.Repositories;
    using Ralsatra.ApplicationFramework.Foundation.Security;

    /// <summary>
    /// Locks objects (by id) in the store for the user signed in at <see cref="Initialize"/>. A lock
    /// is taken over, and lost by its holder, when it was not renewed within
    /// <see cref="LockTimeout"/> or when the same user asks for it from the same kind of screen
    /// again; otherwise it lasts until removed or until its holder is disposed.
    /// </summary>
    public class ObjectLockService : IObjectLockService
    {
        private readonly InMemoryStore store;
        private readonly ISessionController sessionController;
        private readonly HashSet<int> taken = new HashSet<int>();
        private string serviceIdentifier;
        private string userName;

        public ObjectLockService(InMemoryStore store, ISessionController sessionController)
        {
            this.store = store;
            this.sessionController = sessionController;
        }

        public event EventHandler<LostObjectLockEventArgs> LostObjectLock;

        /// <summary>
        /// Gets or sets the time after which a lock not renewed may be taken over (the host sets it
        /// from its settings); null: locks do not expire.
        /// </summary>
        public static TimeSpan? LockTimeout { get; set; }

        /// <summary>
        /// Takes the locks from now on for the signed-in user and the named user of locks.
        /// </summary>
        public void Initialize(string serviceIdentifier)
        {
            this.serviceIdentifier = serviceIdentifier;
            this.userName = this.sessionController.CurrentSession.CurrentUser.UserName;
        }

        public ObjectLockResult TryToAcquireLockForObject(int objectId)
        {
            ObjectLock previous;
            lock (this.store)
            {
                this.store.ObjectLocks.TryGetValue(objectId, out previous);
                if (previous != null && previous.Holder != this && !(previous.UserName == this.userName && previous.ServiceIdentifier == this.serviceIdentifier)
                    && !previous.IsTimedOut)
                {
                    return new ObjectLockResult(false, previous.UserName);
                }

                this.store.ObjectLocks[objectId] = new ObjectLock(this, this.serviceIdentifier, this.userName);
                this.taken.Add(objectId);
            }

            if (previous != null && previous.Holder != this)
            {
                previous.Holder.LostObjectLock?.Invoke(previous.Holder, new LostObjectLockEventArgs(objectId));
            }

            return new ObjectLockResult(true, this.userName);
        }

        public ObjectLockResult TryToUpdateLockForObject(int objectId)
        {
            lock (this.store)
            {
                this.store.ObjectLocks.TryGetValue(objectId, out var objectLock);
                if (objectLock?.Holder != this)
                {
                    return new ObjectLockResult(false, objectLock?.UserName);
                }

                objectLock.RenewedUtc = DateTime.UtcNow;
                return new ObjectLockResult(true, this.userName);
            }
        }

        public void RemoveObjectLock(int objectId)
        {
            lock (this.store)
            {
                if (this.store.ObjectLocks.TryGetValue(objectId, out var objectLock) && objectLock.Holder == this)
                {
                    this.store.ObjectLocks.Remove(objectId);
                }

                this.taken.Remove(objectId);
            }
        }

        /// <summary>
        /// Removes the locks this service holds.
        /// </summary>
        public void Dispose()
        {
            foreach (var objectId in this.taken.ToList())
            {
                this.RemoveObjectLock(objectId);
            }
        }
    }

    /// <summary>
    /// A lock on an object: the service holding it, for which user of locks and user, and when it
    /// was last taken or renewed (UTC).
    /// </summary>
    public class ObjectLock
    {
        public ObjectLock(ObjectLockService holder, string serviceIdentifier, string userName)
        {
            this.Holder = holder;
            this.ServiceIdentifier = serviceIdentifier;
            this.UserName = userName;
            this.RenewedUtc = DateTime.UtcNow;
        }

        public ObjectLockService Holder { get; }

        public string ServiceIdentifier { get; }

        public string UserName { get; }

        public DateTime RenewedUtc { get; set; }

        /// <summary>
        /// Gets whether the lock was not renewed within <see cref="ObjectLockService.LockTimeout"/>.
        /// </summary>
        public bool IsTimedOut => DateTime.UtcNow - this.RenewedUtc > ObjectLockService.LockTimeout;
    }
}
