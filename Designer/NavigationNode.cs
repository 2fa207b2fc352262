/*
 * Wraps a component as a bindable tree node. The caption is fixed at construction, the creator
 * fills the child list, and the icon is computed on every read from the component's current
 * validation level. Change notifications let the tree view follow both the selection and icon
 * changes.
 */
namespace Melrotra.Designer
{
    using System.Collections.ObjectModel;
    using Melrotra.Common;
    using Melrotra.Components;
    using Melrotra.PatternBase;

    /// <summary>
    ///   A component in the navigation tree.
    /// </summary>
    public class NavigationNode : NotifyPropertyChangedImplementation
    {
        private bool isSelected;

        public NavigationNode(IComponent component, string caption)
        {
            this.Component = component;
            this.Caption = caption;
            this.Children = new ObservableCollection<NavigationNode>();
        }

        public IComponent Component { get; private set; }

        public string Caption { get; private set; }

        public string Icon
        {
            // The icon is computed anew on each get. The view picks up a change only when
            // RefreshIcon raises the notification.
            get { return this.Component.IconImageSource(this.Component.ValidationDescriptor.Level, ImageSize.Small); }
        }

        public ObservableCollection<NavigationNode> Children { get; private set; }

        /// <summary>
        /// Selecting a node selects its component, which the shell then shows.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }

            set
            {
                this.isSelected = value;
                // The notification is raised before Select. Deselecting a node never calls the
                // component.
                this.OnPropertyChanged(() => this.IsSelected);
                if (value)
                {
                    this.Component.Select();
                }
            }
        }

        public void RefreshIcon()
        {
            this.OnPropertyChanged(() => this.Icon);
        }
    }
}
