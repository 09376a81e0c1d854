/*
 * Names an assay profile by name, version and application mode, compared by value; the values are
 * fixed at construction.
 */
namespace Ident.ObjectModel.Profiles.Assay
{
    using System;
    using Ident.ObjectModel.DataTypes;
    using Ralsatra.ApplicationFramework.Foundation.Security;

    /// <summary>
    /// Names an assay profile by name, version and application mode; equal when all three are.
    /// </summary>
    [Serializable]
    public class AssayProfileKey
    {
        public AssayProfileKey(string assayProfileName, RalsatraVersion assayProfileVersion, ApplicationMode applicationMode)
        {
            this.AssayProfileName = assayProfileName;
            this.AssayProfileVersion = assayProfileVersion;
            this.ApplicationMode = applicationMode;
        }

        public string AssayProfileName { get; }

        public RalsatraVersion AssayProfileVersion { get; }

        public ApplicationMode ApplicationMode { get; }

        public static bool operator ==(AssayProfileKey left, AssayProfileKey right) => Equals(left, right);

        public static bool operator !=(AssayProfileKey left, AssayProfileKey right) => !Equals(left, right);

        /// <summary>
        /// Names are compared ordinally and case-sensitively, and versions by their parts through
        /// RalsatraVersion's == operator.
        /// </summary>
        public override bool Equals(object obj) => obj is AssayProfileKey other && other.AssayProfileName == this.AssayProfileName && other.AssayProfileVersion == this.AssayProfileVersion && other.ApplicationMode == this.ApplicationMode;

        /// <summary>
        /// The mode is left out of the hash, so the same name and version in two modes collide but
        /// still compare unequal.
        /// </summary>
        public override int GetHashCode() => (this.AssayProfileName?.GetHashCode() ?? 0) ^ (this.AssayProfileVersion?.GetHashCode() ?? 0);

        /// <summary>
        /// The mode is not printed, so keys that differ only in mode print alike; a null version
        /// prints as nothing after the space, for example "Name ".
        /// </summary>
        public override string ToString() => this.AssayProfileName + " " + this.AssayProfileVersion;
    }
}
