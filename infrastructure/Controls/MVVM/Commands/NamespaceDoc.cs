namespace Ident.Controls.MVVM.Commands
{
    /// <summary>
    /// The application's view-model commands. FilterAndResultViewModel imports this namespace but
    /// uses none of its types; this type only makes the namespace exist.
    /// </summary>
    public static class NamespaceDoc
    {
    }
}
