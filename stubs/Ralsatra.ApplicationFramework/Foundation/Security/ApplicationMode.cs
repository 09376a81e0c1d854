// Stand-in for the application framework's application mode (outside code that cannot be had).
namespace Ralsatra.ApplicationFramework.Foundation.Security
{
    using System;

    /// <summary>
    /// A mode the application runs in, e.g. a regulated or a research mode; equal when the names are
    /// equal, so a mode read from a file equals the session's mode of the same name.
    /// </summary>
    [Serializable]
    public class ApplicationMode
    {
        private readonly string name;
        private readonly string displayName;

        public ApplicationMode(string name, string displayName)
        {
            this.name = name;
            this.displayName = displayName;
        }

        public string Name => this.name;

        public string DisplayName => this.displayName;

        public static bool operator ==(ApplicationMode left, ApplicationMode right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(ApplicationMode left, ApplicationMode right)
        {
            return !Equals(left, right);
        }

        public override bool Equals(object obj)
        {
            return obj is ApplicationMode other && other.name == this.name;
        }

        public override int GetHashCode()
        {
            return this.name?.GetHashCode() ?? 0;
        }
    }
}
