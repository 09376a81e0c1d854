// Stand-in for the application framework's transfer object base (outside code that cannot be had): change notification, deep copies and validation of [Serializable] data objects.
namespace Ralsatra.ApplicationFramework.Foundation.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization.Formatters.Binary;
    using Microsoft.Practices.EnterpriseLibrary.Validation;

    /// <summary>
    /// Base of the data objects passed between view models and services. Subclasses must be
    /// [Serializable]: copies and comparisons go through binary serialization of the whole object
    /// graph (event subscribers are not part of it).
    /// </summary>
    [Serializable]
    public abstract class TransferObjectBase : INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// The failures that others (e.g. a view model checking against system limits) found, by
        /// source; not part of copies.
        /// </summary>
        [NonSerialized]
        private Dictionary<object, ValidationResults> externalResults;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets a deep copy.
        /// </summary>
        public object Clone()
        {
            return Deserialize(Serialize(this));
        }

        /// <summary>
        /// Gets a deep copy without persistence information; this base holds none (no id or
        /// version), so it is a deep copy.
        /// </summary>
        public object CloneWithoutPersistenceInformation()
        {
            return this.Clone();
        }

        /// <summary>
        /// Tells whether <paramref name="other"/> holds the same data: equal serialized graphs.
        /// </summary>
        public bool DeepEquals(TransferObjectBase other)
        {
            return other != null && Serialize(this).SequenceEqual(Serialize(other));
        }

        /// <summary>
        /// Tells whether <see cref="ComplexValidation"/> finds no error and no external result holds one.
        /// </summary>
        public bool IsValid()
        {
            var results = new ValidationResults();
            this.ComplexValidation(results);
            return results.IsValid && (this.externalResults == null || this.externalResults.Values.All(r => r.IsValid));
        }

        /// <summary>
        /// Keeps the failures that <paramref name="source"/> found (null forgets them) and raises
        /// PropertyChanged for all properties (empty name).
        /// </summary>
        public void SetExternalValidationResult(object source, ValidationResults results)
        {
            this.externalResults = this.externalResults ?? new Dictionary<object, ValidationResults>();
            if (results == null)
            {
                this.externalResults.Remove(source);
            }
            else
            {
                this.externalResults[source] = results;
            }

            this.OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Adds the errors of checks that span several properties; this base has none.
        /// </summary>
        protected virtual void ComplexValidation(ValidationResults results)
        {
        }

        protected void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private static byte[] Serialize(object graph)
        {
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, graph);
                return stream.ToArray();
            }
        }

        private static object Deserialize(byte[] data)
        {
            using (var stream = new MemoryStream(data))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
