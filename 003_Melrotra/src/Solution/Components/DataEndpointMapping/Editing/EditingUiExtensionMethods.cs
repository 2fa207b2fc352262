/*
 * Searches a WPF visual tree depth-first and returns the first descendant of type T, or null if
 * none.
 */
using System.Windows;
using System.Windows.Media;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
    public static class EditingUiExtensionMethods
    {
        public static T GetFirstChildOfTypeOrDefault<T>(this DependencyObject dependencyObject) where T : DependencyObject
        {
            if (dependencyObject == null)
            {
                return null;
            }

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(dependencyObject); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(dependencyObject, i);

                // A matching child wins before its own children are searched; otherwise the search
                // descends into it. In a panel holding a Border that wraps a TextBox, then a
                // second TextBox, the wrapped one is found first.
                T result = child as T ?? GetFirstChildOfTypeOrDefault<T>(child);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }
    }
}
