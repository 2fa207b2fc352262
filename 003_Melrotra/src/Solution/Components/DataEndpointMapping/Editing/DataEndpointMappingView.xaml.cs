/*
 * Code-behind for a WPF user control that shows and edits data endpoint mappings. Ninject calls
 * Initialize after construction, which makes the injected view model the DataContext and stores it
 * for the event handlers. Double-clicks and the copy, cut and paste routed commands are forwarded
 * to the view model's commands, each passing the current SelectedItem. The handlers assume
 * Initialize has already run.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Ninject;
using Melrotra;
using Melrotra.Components;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
  /// <summary>
  /// Interaction logic for DataEndpointMappingView.xaml
  /// </summary>
  public partial class DataEndpointMappingView : UserControl, IComponentView
  {
    /// <summary>
    /// Set only by Initialize; every handler below reads it.
    /// </summary>
    private IDataEndpointMappingViewModel viewModel;

    public DataEndpointMappingView()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Builds a view model with null dependencies, filled with four fixed mappings, three of which
    /// share "Source 1".
    /// </summary>
    public static DataEndpointMappingViewModel SampleData
    {
      get
      {
        var viewModel = new DataEndpointMappingViewModel(null, null, null);
        var mappings = new List<IMappingViewModel>
                         {
                            new MappingViewModel
                            {
                              Source = "Source 1",
                              TargetName = "Target 1",
                              TargetType = "Bookmark",
                              Condition = "Condition 1"
                            },
                            new MappingViewModel
                            {
                              Source = "Source 1",
                              TargetName = "Target 3",
                              TargetType = "ABC",
                              Condition = "Condition 2"
                            },
                            new MappingViewModel
                            {
                              Source = "Source 1",
                              TargetName = "Target 2",
                              TargetType = "ABC",
                              Condition = "Condition 3"
                            },
                            new MappingViewModel
                            {
                              Source = "Source 2",
                              TargetName = "Target 4",
                              TargetType = "Doc Property",
                              Condition = "Condition 4"
                            }   
                         };
        // Adds each mapping, in list order, to the view model's own Mappings collection.
        mappings.ForEach(m => viewModel.Mappings.Add(m));
        return viewModel;
      }
    }

    #region IComponentView Members

    public UserControl AsUserControl
    {
      get
      {
        return this;
      }
    }

    #endregion

    /// <summary>
    /// The Inject attribute has Ninject call this method after the constructor, so bindings resolve
    /// against the view model only from this point.
    /// </summary>
    [Inject]
    public void Initialize(IDataEndpointMappingViewModel viewModel)
    {
      DataContext = viewModel;
      this.viewModel = viewModel;
    }

    private void HandleDoubleClick(object sender, MouseButtonEventArgs e)
    {
      // Checking CanExecute first makes a double-click do nothing when editing is not allowed.
      if (viewModel.EditCommand.CanExecute())
      {
        viewModel.EditCommand.Execute();
      }
    }

    private void ExecuteCopy(object sender, ExecutedRoutedEventArgs e)
    {
      // Copy, cut and paste all act on the item selected at the time the command fires.
      viewModel.CopyDataEndpointMappingCommand.Execute(viewModel.SelectedItem);
    }

    private void CanExecuteCopy(object sender, CanExecuteRoutedEventArgs e)
    {
      // Setting e.CanExecute tells WPF whether controls bound to this routed command are enabled.
      e.CanExecute = viewModel.CopyDataEndpointMappingCommand.CanExecute(viewModel.SelectedItem);
    }

    private void ExecutePaste(object sender, ExecutedRoutedEventArgs e)
    {
      viewModel.PasteDataEndpointMappingCommand.Execute(viewModel.SelectedItem);
    }

    private void CanExecutePaste(object sender, CanExecuteRoutedEventArgs e)
    {
      e.CanExecute = viewModel.PasteDataEndpointMappingCommand.CanExecute(viewModel.SelectedItem);
    }

    private void ExecuteCut(object sender, ExecutedRoutedEventArgs e)
    {
      viewModel.CutDataEndpointMappingCommand.Execute(viewModel.SelectedItem);
    }

    private void CanExecuteCut(object sender, CanExecuteRoutedEventArgs e)
    {
      e.CanExecute = viewModel.CutDataEndpointMappingCommand.CanExecute(viewModel.SelectedItem);
    }
  }
}
