namespace ResultExplorerHost
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// The host's settings file: one "key=value" per line, '#' starts a comment line; a key may
    /// repeat (user=...). Relative paths in it are taken from the file's folder.
    /// </summary>
    public class HostSettings
    {
        private readonly ILookup<string, string> values;
        private readonly string folder;

        public HostSettings(string path)
        {
            this.folder = Path.GetDirectoryName(Path.GetFullPath(path));
            this.values = File.ReadAllLines(path)
                .Select(line => line.Trim())
                .Where(line => line.Length > 0 && !line.StartsWith("#", StringComparison.Ordinal))
                .Select(line => line.Split(new[] { '=' }, 2))
                .ToLookup(pair => pair[0].Trim(), pair => pair[1].Trim());
        }

        /// <summary>
        /// Gets the value of the key; a missing key is an error.
        /// </summary>
        public string this[string key] => this.values[key].FirstOrDefault() ?? throw new InvalidDataException("The settings file has no " + key + "=.");

        /// <summary>
        /// Gets all values of a repeated key.
        /// </summary>
        public IEnumerable<string> All(string key) => this.values[key];

        public string PathOf(string key) => Path.Combine(this.folder, this[key]);
    }
}
