namespace Ident.ObjectModel.DataTypes
{
    using System;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// The name an enum value is written and shown under: an enum such as <see cref="AssayReleaseStatus"/>
    /// gives several names one value, and the first declared of them is the value's own.
    /// </summary>
    public static class EnumNames
    {
        public static string FirstDeclaredName(this Enum value)
        {
            return value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(f => f.GetValue(null).Equals(value))?.Name ?? value.ToString();
        }
    }
}
