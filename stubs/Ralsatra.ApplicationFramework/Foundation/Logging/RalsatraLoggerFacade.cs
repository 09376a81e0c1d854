// Stand-in for the application framework's logger (outside code that cannot be had): writes log files that the support package reads back.
namespace Ralsatra.ApplicationFramework.Foundation.Logging
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using Ralsatra.ApplicationFramework.Internationalization;

    /// <summary>
    /// Writes each entry as one line "yyyy-MM-dd HH:mm:ss.fff LEVEL Category text" into the file
    /// "{prefix}_{destination}_{yyyy-MM-dd}.log" of the folder: every entry into the Main file,
    /// entries of level Error also into the ErrorLog file. Later lines of a multi-line text follow as
    /// continuation lines that start with a space, so they never read as a new entry.
    /// </summary>
    public class RalsatraLoggerFacade : IRalsatraLoggerFacade
    {
        private readonly object sync = new object();
        private readonly string folder;
        private readonly string filePrefix;

        public RalsatraLoggerFacade(string folder, string filePrefix)
        {
            this.folder = folder;
            this.filePrefix = filePrefix;
        }

        public void Log(RalsatraLogLevel level, RalsatraLogCategory category, RalsatraMessageBase message)
        {
            this.Write(level, category, message.ToStringUI());
        }

        public void Log(RalsatraLogCategory category, Exception exception)
        {
            this.Write(RalsatraLogLevel.Error, category, exception.ToString());
        }

        private void Write(RalsatraLogLevel level, RalsatraLogCategory category, string text)
        {
            var now = DateTime.Now;
            var entry = new StringBuilder();
            entry.Append(now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)).Append(' ')
                 .Append(level.ToString().ToUpperInvariant()).Append(' ').Append(category).Append(' ');
            entry.AppendLine(string.Join(Environment.NewLine + " ", (text ?? string.Empty).Replace("\r\n", "\n").Split('\n')));

            lock (this.sync)
            {
                Directory.CreateDirectory(this.folder);
                this.Append(RalsatraLogDestination.Main, now, entry.ToString());
                if (level == RalsatraLogLevel.Error)
                {
                    this.Append(RalsatraLogDestination.ErrorLog, now, entry.ToString());
                }
            }
        }

        private void Append(RalsatraLogDestination destination, DateTime now, string entry)
        {
            var fileName = string.Format(CultureInfo.InvariantCulture, "{0}_{1}_{2:yyyy-MM-dd}.log", this.filePrefix, destination, now);
            using (var stream = new FileStream(Path.Combine(this.folder, fileName), FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
            using (var writer = new StreamWriter(stream))
            {
                writer.Write(entry);
            }
        }
    }
}
