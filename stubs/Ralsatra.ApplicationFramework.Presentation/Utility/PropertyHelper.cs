// Stand-in for the application framework's property name helper (outside code that cannot be had).
namespace Ralsatra.ApplicationFramework.Presentation.Utility
{
    using System;
    using System.Linq.Expressions;

    /// <summary>
    /// Reads property names from lambda expressions such as <c>c => c.Name</c>.
    /// </summary>
    public static class PropertyHelper
    {
        /// <summary>
        /// Gets the name of the property that <paramref name="expression"/> reads.
        /// </summary>
        public static string GetPropertyName<T>(Expression<Func<T, object>> expression)
        {
            return GetMemberName(expression);
        }

        internal static string GetMemberName(LambdaExpression expression)
        {
            var body = expression.Body is UnaryExpression unary ? unary.Operand : expression.Body;
            return ((MemberExpression)body).Member.Name;
        }
    }
}
