namespace Ident.Infrastructure.Interfaces
{
    using System;

    /// <summary>
    /// Locks objects (by id) for the current user so that no other user edits them meanwhile.
    /// </summary>
    public interface IObjectLockService : IDisposable
    {
        /// <summary>
        /// Raised when a lock held by this service was lost (for example taken over after expiry).
        /// </summary>
        event EventHandler<LostObjectLockEventArgs> LostObjectLock;

        /// <summary>
        /// Prepares the service for the named user of locks.
        /// </summary>
        void Initialize(string serviceIdentifier);

        ObjectLockResult TryToAcquireLockForObject(int objectId);

        /// <summary>
        /// Renews a lock held by this service.
        /// </summary>
        ObjectLockResult TryToUpdateLockForObject(int objectId);

        void RemoveObjectLock(int objectId);
    }

    /// <summary>
    /// Whether a lock was acquired, and otherwise who holds it.
    /// </summary>
    public class ObjectLockResult
    {
        public ObjectLockResult(bool successful, string lockOwnerUserName)
        {
            this.Successful = successful;
            this.LockOwnerUserName = lockOwnerUserName;
        }

        public bool Successful { get; }

        public string LockOwnerUserName { get; }
    }

    public class LostObjectLockEventArgs : EventArgs
    {
        public LostObjectLockEventArgs(int objectId)
        {
            this.ObjectId = objectId;
        }

        public int ObjectId { get; }
    }
}
