// Stand-in for the theme's context help attached properties (outside code that cannot be had). WPF.
namespace Ralsatra.Theme.AttachedProperties
{
    using System.Windows;

    /// <summary>
    /// Attaches the help context and topic that the help system opens for an element; inherited by the element's children.
    /// </summary>
    public static class ContextHelp
    {
        public static readonly DependencyProperty GlobalContextProperty = DependencyProperty.RegisterAttached(
            "GlobalContext", typeof(string), typeof(ContextHelp), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        public static readonly DependencyProperty TopicProperty = DependencyProperty.RegisterAttached(
            "Topic", typeof(string), typeof(ContextHelp), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        public static void SetGlobalContext(DependencyObject element, string value)
        {
            element.SetValue(GlobalContextProperty, value);
        }

        public static void SetTopic(DependencyObject element, string value)
        {
            element.SetValue(TopicProperty, value);
        }
    }
}
