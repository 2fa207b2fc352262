/*
 * A WPF window that places a child view inside a shared frame, binds to an injected view model,
 * and records OK or Cancel as that view model's DialogResult before closing. Window settings are
 * loaded when the window loads and saved when it closes, both keyed by the dialog id, so
 * SetDialogId should run before ShowAsDialog.
 */
using System.Windows;

namespace Melrotra.CustomDialog
{
  /// <summary>
  /// Interaction logic for BrandedDialogView.xaml
  /// </summary>
  public partial class BrandedDialogView : Window, IBrandedDialogView
  {
    private IWindowSettingsHandler windowSettingsHandler;
    private IBrandedDialogViewModel brandedDialogViewModel;
    private string dialogId;

    public BrandedDialogView()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Ninject calls this after construction, so the DataContext and handler are set before the
    /// window is shown.
    /// </summary>
    [Ninject.Inject]
    public void Initialize(IBrandedDialogViewModel brandedDialogViewModel, IWindowSettingsHandler windowSettingsHandler)
    {
      DataContext = brandedDialogViewModel;
      this.brandedDialogViewModel = brandedDialogViewModel;
      this.windowSettingsHandler = windowSettingsHandler;
    }

    public void InitializeChildView(IDialogChildView dialogChildView)
    {
      childControlHost.Content = dialogChildView;
    }

    public void SetDialogId(string dialogId)
    {
      this.dialogId = dialogId;
    }

    /// <summary>
    /// ShowDialog blocks until the window closes; callers read the outcome from the view model
    /// rather than from the Window's own DialogResult.
    /// </summary>
    public void ShowAsDialog()
    {
      ShowDialog();
    }

    private void HandleOkClick(object sender, RoutedEventArgs e)
    {
      brandedDialogViewModel.DialogResult = true;
      Close();
    }

    private void HandleCancelClick(object sender, RoutedEventArgs e)
    {
      brandedDialogViewModel.DialogResult = false;
      Close();
    }

    private void HandleWindowLoaded(object sender, RoutedEventArgs e)
    {
      // dialogId is still null here unless SetDialogId was called first.
      windowSettingsHandler.LoadWindowSettings(this, dialogId);
    }

    private void HandleWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      windowSettingsHandler.SaveWindowSettings(this, dialogId);
    }
  }
}
