/*
 * WPF user control whose view model arrives through Ninject method injection and becomes its
 * DataContext, while AsUserControl hands the control itself out.
 */
using System.Windows.Controls;
using Ninject;
using Melrotra.PatternBase;

namespace Melrotra.Components.WizardSteps
{
  /// <summary>
  /// Interaction logic for WizardStepsView.xaml
  /// </summary>
  public partial class WizardStepsView : UserControl, IComponentView
  {
    public WizardStepsView()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Ninject calls this after the constructor, so the DataContext is set only once the kernel
    /// injects the view model.
    /// </summary>
    [Inject]
    public void Initialize(IWizardStepsViewModel viewModel)
    {
      DataContext = viewModel;
    }

    public UserControl AsUserControl
    {
      get { return this; }
    }
  }
}
