/*
 * Describes a three-part version that compares by value, so two separately built instances with
 * the same parts count as equal and hash alike.
 */
namespace Ident.ObjectModel.DataTypes
{
    using System;

    /// <summary>
    /// A three-part version (major.minor.maintenance); equal when all parts are equal.
    /// </summary>
    [Serializable]
    public class RalsatraVersion
    {
        public int MajorVersion { get; set; }

        public int MinorVersion { get; set; }

        public int MaintenanceVersion { get; set; }

        /// <summary>
        /// The static object.Equals returns true when both sides are null and false when only one
        /// is; otherwise it calls the override below.
        /// </summary>
        public static bool operator ==(RalsatraVersion left, RalsatraVersion right) => Equals(left, right);

        public static bool operator !=(RalsatraVersion left, RalsatraVersion right) => !Equals(left, right);

        public override bool Equals(object obj) => obj is RalsatraVersion other && other.MajorVersion == this.MajorVersion && other.MinorVersion == this.MinorVersion && other.MaintenanceVersion == this.MaintenanceVersion;

        /// <summary>
        /// For 1.2.3 the hash is (397 ^ 2) * 397 ^ 3, which is 399 * 397 ^ 3, or 158400.
        /// </summary>
        public override int GetHashCode() => (this.MajorVersion * 397 ^ this.MinorVersion) * 397 ^ this.MaintenanceVersion;

        /// <summary>
        /// Version 1.2.3 prints as "1.2.3".
        /// </summary>
        public override string ToString() => this.MajorVersion + "." + this.MinorVersion + "." + this.MaintenanceVersion;
    }
}
