// Stand-in for the dependency injection container's interception tag attribute (outside code that cannot be had).
namespace Microsoft.Practices.Unity.InterceptionExtension
{
    using System;

    /// <summary>
    /// Marks a member with a tag that interception policies can match.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = true)]
    public sealed class TagAttribute : Attribute
    {
        public TagAttribute(string tag)
        {
        }
    }
}
