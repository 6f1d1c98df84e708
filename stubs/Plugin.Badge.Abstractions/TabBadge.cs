// Stand-in for the Plugin.Badge plug-in (Plugin.Badge.Abstractions), which NuGet does not serve here:
// the tab badge attached properties the app sets on the pages of a TabbedPage. The platform shows them.
using Xamarin.Forms;

namespace Plugin.Badge.Abstractions
{
    public enum BadgePosition
    {
        PositionTopRight
    }

    public static class TabBadge
    {
        public static BindableProperty BadgeTextProperty = BindableProperty.CreateAttached("BadgeText", typeof(string), typeof(TabBadge), default(string));

        public static BindableProperty BadgePositionProperty = BindableProperty.CreateAttached("BadgePosition", typeof(BadgePosition), typeof(TabBadge), BadgePosition.PositionTopRight);

        public static string GetBadgeText(BindableObject view) => (string)view.GetValue(BadgeTextProperty);

        public static void SetBadgeText(BindableObject view, string value) => view.SetValue(BadgeTextProperty, value);

        public static BadgePosition GetBadgePosition(BindableObject view) => (BadgePosition)view.GetValue(BadgePositionProperty);

        public static void SetBadgePosition(BindableObject view, BadgePosition value) => view.SetValue(BadgePositionProperty, value);

        // The page of the tab at tabIndex, the one that carries the badge.
        public static Page GetChildPageWithBadge(this TabbedPage parentTabbedPage, int tabIndex) => parentTabbedPage.Children[tabIndex];
    }
}
