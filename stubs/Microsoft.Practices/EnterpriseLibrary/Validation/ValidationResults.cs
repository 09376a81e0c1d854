// Stand-in for the enterprise library's collection of validation results (outside code that cannot be had).
namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// The failures found by a validation; valid while empty.
    /// </summary>
    public class ValidationResults : IEnumerable<ValidationResult>
    {
        private readonly List<ValidationResult> results = new List<ValidationResult>();

        /// <summary>
        /// Gets whether no failure was added.
        /// </summary>
        public bool IsValid => this.results.Count == 0;

        /// <summary>
        /// Gets the number of failures.
        /// </summary>
        public int Count => this.results.Count;

        /// <summary>
        /// Adds a failure.
        /// </summary>
        public void AddResult(ValidationResult validationResult)
        {
            this.results.Add(validationResult);
        }

        public IEnumerator<ValidationResult> GetEnumerator()
        {
            return this.results.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
