namespace Ident.ObjectModel.Containers
{
    /// <summary>
    /// The application's sample containers. SupportPackageService imports this namespace but
    /// uses none of its types; this type only makes the namespace exist.
    /// </summary>
    public static class NamespaceDoc
    {
    }
}
