using System;
using System.Windows;
using System.Windows.Controls;

namespace Melrotra.CustomDialog.TreeListViewControl
{
    /// <summary>
    /// A tree whose rows are split into the <see cref="Columns"/>, under one header row. The
    /// first column's cell template holds a <see cref="TreeListViewExpander"/> to open a row.
    /// </summary>
    public class TreeListView : TreeView
    {
        internal static readonly ResourceDictionary Templates = (ResourceDictionary)Application.LoadComponent(
            new Uri("/melrotra.Solution;component/src/CustomDialog/TreeListViewControl/TreeListViewTemplates.xaml", UriKind.Relative));

        private readonly GridViewColumnCollection columns = new GridViewColumnCollection();

        public TreeListView()
        {
            Template = (ControlTemplate)Templates["TreeListViewTemplate"];
        }

        public GridViewColumnCollection Columns
        {
            get { return columns; }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new TreeListViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is TreeListViewItem;
        }
    }
}
