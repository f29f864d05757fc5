// Stand-in for the phone platform: walking the element tree (a control's template root is its
// child).
using System.Linq;

namespace Windows.UI.Xaml.Media
{
    public static class VisualTreeHelper
    {
        public static int GetChildrenCount(DependencyObject reference)
        {
            return (reference as UIElement)?.LogicalChildren.Count() ?? 0;
        }

        public static DependencyObject GetChild(DependencyObject reference, int childIndex)
        {
            return ((UIElement)reference).LogicalChildren.ElementAt(childIndex);
        }
    }
}
