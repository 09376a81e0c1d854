// Stand-in for the enterprise library's validation result (outside code that cannot be had).
namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    /// <summary>
    /// One failed validation: a message. The message is kept as passed (callers pass a translatable message object), not as text.
    /// </summary>
    public class ValidationResult
    {
        public ValidationResult(object message, object target, string key, string tag, object validator)
        {
            this.Message = message;
        }

        /// <summary>
        /// Gets the message as passed to the constructor.
        /// </summary>
        public object Message { get; }
    }
}
