/*
 * Hosts the navigation tree, the workspace, the ribbon and a progress bar, and handles
 * event-broker topics on the UI thread. Selecting a component puts its view into the workspace,
 * records it as shown and rebuilds the ribbon from its ribbon provider. The validation and
 * show-component events find the component's node by searching the tree. Saving first asks every
 * component shown so far to save itself, then runs the save action passed in. All ribbon texts are
 * resolved through the multisegment string resolver.
 */
namespace Melrotra.Designer
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls.Ribbon;
    using System.Windows.Data;
    using Appccelerate.EventBroker;
    using Appccelerate.EventBroker.Handlers;
    using Appccelerate.Events;
    using Melrotra.Common;
    using Melrotra.Components;
    using Melrotra.Localization;

    /// <summary>
    ///   The designer's main window: the components in a navigation tree, the selected one's view
    ///   in the workspace and its tabs in the ribbon.
    /// </summary>
    public partial class ShellWindow
    {
        private readonly IMultisegmentStringResolver multisegmentStringResolver;
        private readonly Action save;
        /// <summary>
        /// Holds each component selected at least once, listed once, in the order of first
        /// selection. Only these are asked to save in OnSave.
        /// </summary>
        private readonly List<IComponent> shownComponents = new List<IComponent>();

        public ShellWindow(IEnumerable<NavigationNode> nodes, IMultisegmentStringResolver multisegmentStringResolver, Action save)
        {
            this.multisegmentStringResolver = multisegmentStringResolver;
            this.save = save;
            // The collection copies the given sequence, enumerating it once here; later changes to
            // the source do not reach the tree.
            this.Nodes = new ObservableCollection<NavigationNode>(nodes);
            this.InitializeComponent();
            // The window is its own data context, so the XAML binds to Nodes directly.
            this.DataContext = this;
        }

        public ObservableCollection<NavigationNode> Nodes { get; private set; }

        [EventSubscription("topic://Navigation.ComponentSelected", typeof(OnUserInterface))]
        public void OnComponentSelected(object sender, EventArgs<IComponent> e)
        {
            var component = e.Value;
            // The new view replaces whatever the workspace showed; nothing here is called on the
            // component shown before.
            this.workspace.Content = component.WorkspaceContentView.AsUserControl;
            component.Show();
            // Contains keeps the list free of duplicates when a component is selected again.
            if (!this.shownComponents.Contains(component))
            {
                this.shownComponents.Add(component);
            }

            this.ShowRibbon(component);
        }

        [EventSubscription(ComponentsEventBrokerTopics.ComponentValidationLevelChanged, typeof(OnUserInterface))]
        public void OnComponentValidationLevelChanged(object sender, EventArgs<IComponent> e)
        {
            // Find returns null for a component that has no node, for example one whose module was
            // left out; the event is then ignored.
            var node = this.Find(e.Value);
            if (node != null)
            {
                node.RefreshIcon();
            }
        }

        [EventSubscription(ComponentsEventBrokerTopics.ShowComponent, typeof(OnUserInterface))]
        public void OnShowComponent(object sender, EventArgs<IComponent> e)
        {
            var node = this.Find(e.Value);
            if (node != null)
            {
                // This goes through the node, so the tree shows the selection and the node's
                // setter calls the component's Select.
                node.IsSelected = true;
            }
        }

        [EventSubscription("topic://AsynchronousProgress/StartAsynchronousProgressBarView", typeof(OnUserInterface))]
        public void OnStartProgress(object sender, EventArgs e)
        {
            this.progress.Visibility = Visibility.Visible;
        }

        [EventSubscription("topic://AsynchronousProgress/AsynchronousProgressBarViewChanged", typeof(OnUserInterface))]
        public void OnProgressChanged(object sender, EventArgs<IExtendedProgressBarViewModel> e)
        {
            this.progressText.Text = this.multisegmentStringResolver.Resolve(e.Value.Text);
            this.progressBar.Value = e.Value.ProgressStatus;
        }

        [EventSubscription("topic://AsynchronousProgress/RemoveAsynchronousProgressBarView", typeof(OnUserInterface))]
        public void OnRemoveProgress(object sender, EventArgs e)
        {
            this.progress.Visibility = Visibility.Collapsed;
        }

        private void OnSave(object sender, RoutedEventArgs e)
        {
            // Components that were never selected are not asked to save, and all saving happens
            // before the save action runs.
            foreach (var component in this.shownComponents)
            {
                component.Save();
            }

            this.save();
        }

        private NavigationNode Find(IComponent component)
        {
            // Depth-first search with an explicit stack. Roots are pushed in order, so the last
            // root is searched first. The first node whose component is the same reference is
            // returned, or null after the whole tree is searched.
            var nodes = new Stack<NavigationNode>(this.Nodes);
            while (nodes.Count > 0)
            {
                var node = nodes.Pop();
                if (node.Component == component)
                {
                    return node;
                }

                foreach (var child in node.Children)
                {
                    nodes.Push(child);
                }
            }

            return null;
        }

        /// <summary>
        /// The ribbon holds the selected component's tabs only, so contextual tabs show while
        /// their component is selected.
        /// </summary>
        private void ShowRibbon(IComponent component)
        {
            // Both collections are cleared first, so a component without a ribbon provider leaves
            // the ribbon empty rather than showing the previous component's tabs.
            this.ribbon.Items.Clear();
            this.ribbon.ContextualTabGroups.Clear();
            if (component.RibbonProvider == null)
            {
                return;
            }

            // The groups are added before the tabs. A tab joins a group when its resolved
            // ContextualTabGroupHeader equals the group's resolved header.
            foreach (var contextualTabGroup in component.RibbonProvider.ContextualTabGroups)
            {
                this.ribbon.ContextualTabGroups.Add(new RibbonContextualTabGroup
                {
                    Header = this.Resolve(contextualTabGroup.Label),
                    Visibility = contextualTabGroup.IsVisible ? Visibility.Visible : Visibility.Collapsed
                });
            }

            foreach (var tab in component.RibbonProvider.GetRibbonTabs(component))
            {
                var ribbonTab = new RibbonTab
                {
                    Header = this.Resolve(tab.Label),
                    ContextualTabGroupHeader = tab.ContextualTabGroupHeader == null ? null : this.Resolve(tab.ContextualTabGroupHeader),
                    Visibility = tab.IsVisible ? Visibility.Visible : Visibility.Collapsed,
                    IsSelected = tab.IsSelected
                };
                foreach (var group in tab.Groups)
                {
                    var ribbonGroup = new RibbonGroup { Header = this.Resolve(group.Label) };
                    foreach (var item in group.Items)
                    {
                        ribbonGroup.Items.Add(this.CreateRibbonItem(component, item));
                    }

                    ribbonTab.Items.Add(ribbonGroup);
                }

                this.ribbon.Items.Add(ribbonTab);
            }
        }

        /// <summary>
        /// A dynamic menu's entries are asked for when it opens: its component's ribbon provider
        /// fills it anew each time it gives its tabs.
        /// </summary>
        private FrameworkElement CreateRibbonItem(IComponent component, IRibbonGroupItemViewModel item)
        {
            // Menu items become menu buttons. Any other item must be a button view model, or the
            // cast below throws InvalidCastException.
            var menu = item as IRibbonMenuViewModel;
            if (menu != null)
            {
                var menuButton = new RibbonMenuButton { Label = this.Resolve(item.Label), ToolTipDescription = item.ToolTipDescription };
                BindImages(menuButton, RibbonMenuButton.LargeImageSourceProperty, RibbonMenuButton.SmallImageSourceProperty, item);
                this.AddMenuItems(menuButton, menu);
                if (menu is IRibbonDynamicMenuViewModel)
                {
                    // The handler captures the component and the menu. Each time the drop-down
                    // opens it clears the button and rebuilds its entries from menu.Items.
                    menuButton.DropDownOpened += delegate
                    {
                        component.RibbonProvider.GetRibbonTabs(component);
                        menuButton.Items.Clear();
                        this.AddMenuItems(menuButton, menu);
                    };
                }

                return menuButton;
            }

            var button = new RibbonButton { Label = this.Resolve(item.Label), ToolTipDescription = item.ToolTipDescription, Command = ((IRibbonButtonViewModel)item).Command };
            BindImages(button, RibbonButton.LargeImageSourceProperty, RibbonButton.SmallImageSourceProperty, item);
            return button;
        }

        private void AddMenuItems(RibbonMenuButton menuButton, IRibbonMenuViewModel menu)
        {
            foreach (var menuItem in menu.Items)
            {
                var ribbonMenuItem = new RibbonMenuItem { Header = this.Resolve(menuItem.Label), Command = menuItem.Command, CommandParameter = menuItem.CommandParameter };
                // For menu items, the large image goes to ImageSource and the small one to the
                // Quick Access Toolbar image.
                BindImages(ribbonMenuItem, RibbonMenuItem.ImageSourceProperty, RibbonMenuItem.QuickAccessToolBarImageSourceProperty, menuItem);
                menuButton.Items.Add(ribbonMenuItem);
            }
        }

        /// <summary>
        /// Images are bound, not loaded here, so a missing image leaves the control without one.
        /// </summary>
        private static void BindImages(FrameworkElement element, DependencyProperty largeImage, DependencyProperty smallImage, IRibbonGroupItemViewModel item)
        {
            // With the item as DataContext, the two bindings read its LargeImage and SmallImage
            // properties by name.
            element.DataContext = item;
            element.SetBinding(largeImage, new Binding("LargeImage"));
            element.SetBinding(smallImage, new Binding("SmallImage"));
        }

        private string Resolve(string text)
        {
            return this.multisegmentStringResolver.Resolve(text);
        }
    }
}
