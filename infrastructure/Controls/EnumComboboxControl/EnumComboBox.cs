namespace Ident.Controls.EnumComboboxControl
{
    using System.Windows.Controls;

    /// <summary>
    /// A combo box of an enum's translated values. AssaySelectorViewModel imports this namespace
    /// but uses none of its types.
    /// </summary>
    public class EnumComboBox : ComboBox
    {
    }
}
