/// <summary>
/// Build information of this assembly.
/// </summary>
internal sealed class ThisAssembly
{
    /// <summary>
    /// Being const, each of these values is fixed at compile time and copied into every expression
    /// that uses it, so they can also serve as attribute arguments, which accept only constants.
    /// </summary>
    internal const string Title = "Rotor-Gene AssayManager";
    internal const string AssemblyVersion = "2.1.1.0";
    internal const string AssemblyFileVersion = "2.1.1.1";
    internal const string AssemblyInformationalVersion = "2.1.1.125";
    internal const string Company = "Example Biotech GmbH, Musterstadt, Germany";
    internal const string Product = "Rotor-Gene AssayManager";
    internal const string Copyright = "Copyright © 2019 Example Biotech GmbH, Musterstadt, Germany";
    internal const string Trademark = "";
    internal const string Culture = "";
    internal const string Configuration = "";
    internal const string Description = "";
    internal const string BuildDate = "Tue Apr 09 13:14:31 CEST 2019";
    internal const string BuildNumber = "125";
    internal const string ChangeDate = "2019/01/30 02:53:00";
    internal const string ChangeSet = "60684";

    /// <summary>
    /// The private constructor stops any code outside the class from creating an instance, so the
    /// class only holds its constants.
    /// </summary>
    private ThisAssembly()
    {
    }
}
