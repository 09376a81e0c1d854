// Stand-in for the enterprise library's validation result (outside code that cannot be had).
namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    /// <summary>
    /// One failed validation: a message, tied by its key to a member of the validated object.
    /// The message is kept as passed (callers pass a translatable message object), not as text.
    /// </summary>
    public class ValidationResult
    {
        public ValidationResult(object message, object target, string key, string tag, object validator)
        {
            this.Message = message;
            this.Target = target;
            this.Key = key;
            this.Tag = tag;
        }

        /// <summary>
        /// Gets the message as passed to the constructor.
        /// </summary>
        public object Message { get; }

        /// <summary>
        /// Gets the object that was validated.
        /// </summary>
        public object Target { get; }

        /// <summary>
        /// Gets the name of the member that failed.
        /// </summary>
        public string Key { get; }

        /// <summary>
        /// Gets the tag of the result.
        /// </summary>
        public string Tag { get; }
    }
}
