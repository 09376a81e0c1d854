// Stand-in for the composite application library's RegionName attached property (outside code that cannot be had). WPF: a class of its own, so that Mono still loads RegionManager.
namespace Microsoft.Practices.Composite.Regions
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// The RegionName attached property: a ContentControl that declares it shows the active view of that region. The region
    /// is looked up, once the control is loaded, in the region manager of the nearest view around it that was added to a region.
    /// </summary>
    public static class RegionHost
    {
        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionHost), new PropertyMetadata(null, OnRegionNameChanged));

        public static string GetRegionName(DependencyObject element)
        {
            return (string)element.GetValue(RegionNameProperty);
        }

        public static void SetRegionName(DependencyObject element, string value)
        {
            element.SetValue(RegionNameProperty, value);
        }

        private static void OnRegionNameChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            ((ContentControl)element).Loaded += OnHostLoaded;
        }

        private static void OnHostLoaded(object sender, RoutedEventArgs e)
        {
            var host = (ContentControl)sender;
            IRegionManager regionManager = null;
            for (DependencyObject element = host; element != null && regionManager == null; element = VisualTreeHelper.GetParent(element))
            {
                regionManager = RegionManager.ScopeOf(element);
            }

            if (regionManager == null)
            {
                return;
            }

            host.Loaded -= OnHostLoaded;
            var region = regionManager.Regions[GetRegionName(host)];
            EventHandler show = (s, args) => host.Content = region.ActiveViews.LastOrDefault();
            region.ActiveViewsChanged += show;
            show(region, EventArgs.Empty);
        }
    }
}
