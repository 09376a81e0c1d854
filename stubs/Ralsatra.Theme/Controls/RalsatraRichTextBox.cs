// Stand-in for the theme's rich text box control (outside code that cannot be had). WPF.
namespace Ralsatra.Theme.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;

    /// <summary>
    /// The themed rich text box, with a bindable plain <see cref="Text"/>.
    /// </summary>
    public class RalsatraRichTextBox : RichTextBox
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            "Text", typeof(string), typeof(RalsatraRichTextBox), new PropertyMetadata(null, OnTextChanged));

        /// <summary>
        /// Gets or sets the text; setting it replaces the document with one paragraph per line.
        /// </summary>
        public string Text
        {
            get { return (string)this.GetValue(TextProperty); }
            set { this.SetValue(TextProperty, value); }
        }

        private static void OnTextChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            var document = new FlowDocument();
            foreach (var line in ((string)e.NewValue ?? string.Empty).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None))
            {
                document.Blocks.Add(new Paragraph(new Run(line)));
            }

            ((RalsatraRichTextBox)element).Document = document;
        }
    }
}
