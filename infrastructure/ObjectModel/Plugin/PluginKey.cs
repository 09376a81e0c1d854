/*
 * Names a plug-in by name and version, with value equality.
 */
namespace Ident.ObjectModel.Plugin
{
    using System;
    using Ident.ObjectModel.DataTypes;

    /// <summary>
    /// Names an analysis plug-in; equal when name and version are.
    /// </summary>
    [Serializable]
    public class PluginKey
    {
        public string Name { get; set; }

        public RalsatraVersion Version { get; set; }

        public static bool operator ==(PluginKey left, PluginKey right) => Equals(left, right);

        public static bool operator !=(PluginKey left, PluginKey right) => !Equals(left, right);

        /// <summary>
        /// The version is compared with RalsatraVersion's == operator, so it is compared by its
        /// parts and two null versions count as equal.
        /// </summary>
        public override bool Equals(object obj) => obj is PluginKey other && other.Name == this.Name && other.Version == this.Version;

        /// <summary>
        /// Only the name is hashed, so keys that differ only in version share a hash but stay
        /// unequal.
        /// </summary>
        public override int GetHashCode() => this.Name?.GetHashCode() ?? 0;
    }
}
