using System.ComponentModel;
using System.Reflection;
using System.Windows;
using Appccelerate.EventBroker;
using Appccelerate.EventBroker.Handlers;
using Ninject;

namespace Melrotra.CustomDialog
{
  /// <summary>
  /// Interaction logic for SimpleDialogView.xaml.
  /// </summary>
  public partial class SimpleDialogView : ISimpleDialogView
  {
    private bool dialogResult;

    /// <summary>
    /// Initializes a new instance of the SimpleDialogView class.
    /// </summary>
    public SimpleDialogView()
    {
      this.InitializeComponent();
      // Closing is always cancelled, so this window is hidden and reused rather than destroyed;
      // ShowDialog can then be called on it again.
      this.Closing += this.HandleWindowClosing;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the ok button has been clicked.
    /// </summary>
    public bool HasOkBeenClicked
    {
      get
      {
        return this.dialogResult;
      }

      set
      {
        this.dialogResult = value;
      }
    }

    /// <summary>
    /// Handles the perform item search event of the child control.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="eventArgs">
    /// The event args.
    /// </param>
    [EventSubscription("topic://CustomDialog/ControlHostPerformDefaultAction", typeof(OnUserInterface))]
    public void HandleItemBrowserPerformSearch(object sender, System.EventArgs eventArgs)
    {
      this.PerformDefaultAction();
    }

    /// <summary>
    /// Initializes the view.
    /// </summary>
    /// <param name="simpleDialogViewModel">
    /// The view model.
    /// </param>
    [Inject]
    public void Initialize(ISimpleDialogViewModel simpleDialogViewModel)
    {
      this.DataContext = simpleDialogViewModel;
    }

    /// <summary>
    /// Show the window as dialog.
    /// </summary>
    public void ShowAsDialog()
    {
      this.ShowDialog();
    }

    /// <summary>
    /// Handles the ok button clicked event.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The event args.
    /// </param>
    private void HandleOkClick(object sender, RoutedEventArgs e)
    {
      this.PerformDefaultAction();
    }

    /// <summary>
    /// Perform the default action, equivalent to ok.
    /// </summary>
    private void PerformDefaultAction()
    {
      // The flag is set before Hide because Hide ends the modal ShowDialog loop and the caller
      // reads it at once.
      this.dialogResult = true;
      this.Hide();
    }

    /// <summary>
    /// Handles the cancel button clicked event.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The event args.
    /// </param>
    private void HandleCancelClick(object sender, RoutedEventArgs e)
    {
      this.dialogResult = false;
      this.Hide();
    }

    /// <summary>
    /// Handle the window closing event.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The event args.
    /// </param>
    private void HandleWindowClosing(object sender, CancelEventArgs e)
    {
      // HACKY: Windows closes the window even if e.Cancel = true.
      // This prevents this to happen by setting _isClosing to false using reflection.
      var isClosingField = typeof(Window).GetField("_isClosing", BindingFlags.NonPublic | BindingFlags.Instance);
      if (isClosingField != null)
      {
        isClosingField.SetValue(this, false);
      }

      // Closing through the title bar or Alt+F4 hides the window and leaves HasOkBeenClicked
      // unchanged.
      e.Cancel = true;
      this.Hide();
    }
  }
}
