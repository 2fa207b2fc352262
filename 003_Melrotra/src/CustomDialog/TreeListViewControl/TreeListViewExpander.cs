/*
 * Once loaded, the button finds the tree row it stands in by walking up the visual tree. It then
 * indents itself by the row's level and binds its checked state to the row's expansion and its
 * enabled state to whether the row has children.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace Melrotra.CustomDialog.TreeListViewControl
{
    /// <summary>
    /// Opens and closes the row it stands in, indented by the row's level; rows without children
    /// show an empty place instead.
    /// </summary>
    public class TreeListViewExpander : ToggleButton
    {
        private const double IndentPerLevel = 16;

        public TreeListViewExpander()
        {
            Style = (Style)TreeListView.Templates["TreeListViewExpanderStyle"];
            Loaded += HandleLoaded;
        }

        /// <summary>
        /// This runs on Loaded because before then the button has no visual parents to walk.
        /// </summary>
        private void HandleLoaded(object sender, RoutedEventArgs e)
        {
            DependencyObject current = this;
            while (current != null && !(current is TreeListViewItem))
            {
                current = VisualTreeHelper.GetParent(current);
            }

            var item = current as TreeListViewItem;
            if (item == null)
            {
                // Outside a TreeListViewItem the button keeps no margin and no bindings.
                return;
            }

            // For example, level 2 gives a left margin of 2 × 16 = 32.
            Margin = new Thickness(item.Level * IndentPerLevel, 0, 0, 0);
            // TwoWay, so a click opens or closes the row, and opening the row by other means
            // checks the button.
            SetBinding(IsCheckedProperty, new Binding("IsExpanded") { Source = item, Mode = BindingMode.TwoWay });
            SetBinding(IsEnabledProperty, new Binding("HasItems") { Source = item });
        }
    }
}
