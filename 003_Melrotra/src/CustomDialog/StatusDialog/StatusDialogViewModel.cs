using System.ComponentModel;
using System.Linq.Expressions;
using Ninject;
using Ninject.Syntax;
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog.StatusDialog
{
  /// <summary>
  /// The view model for the status dialog.
  /// </summary>
  public class StatusDialogViewModel : NotifyPropertyChangedImplementation, IStatusDialogViewModel
  {
    /// <summary>
    /// Property changed event arguments for the Title property.
    /// </summary>
    private static readonly PropertyChangedEventArgs TitleChanged = CreatePropertyChangedEventArgs<StatusDialogViewModel>(pageSetupViewModel => pageSetupViewModel.Title);

    /// <summary>
    /// Property changed event arguments for the ShowInTaskbar property.
    /// </summary>
    private static readonly PropertyChangedEventArgs ShowInTaskbarChanged = CreatePropertyChangedEventArgs<StatusDialogViewModel>(pageSetupViewModel => pageSetupViewModel.ShowInTaskbar);

    /// <summary>
    /// Property changed event arguments for the MajorStepText property.
    /// </summary>
    private static readonly PropertyChangedEventArgs MajorStepTextChanged = CreatePropertyChangedEventArgs<StatusDialogViewModel>(pageSetupViewModel => pageSetupViewModel.MajorStepText);

    /// <summary>
    /// Property changed event arguments for the MinorStepText property.
    /// </summary>
    private static readonly PropertyChangedEventArgs MinorStepTextChanged = CreatePropertyChangedEventArgs<StatusDialogViewModel>(pageSetupViewModel => pageSetupViewModel.MinorStepText);

    /// <summary>
    /// Property changed event arguments for the DialogCanClose property.
    /// </summary>
    private static readonly PropertyChangedEventArgs DialogCanCloseChanged = CreatePropertyChangedEventArgs<StatusDialogViewModel>(pageSetupViewModel => pageSetupViewModel.DialogCanClose);

    /// <summary>
    /// Property changed event arguments for the Progress property.
    /// </summary>
    private static readonly PropertyChangedEventArgs ProgressChanged = CreatePropertyChangedEventArgs<StatusDialogViewModel>(pageSetupViewModel => pageSetupViewModel.Progress);

    /// <summary>
    /// Used to fetch the view each time the dialog is shown or closed.
    /// </summary>
    private readonly IResolutionRoot resolutionRoot;

    private string title;
    private bool showInTaskbar;
    private string majorStepText;
    private string minorStepText;
    private bool dialogCanClose;
    private int progress;

    /// <summary>
    /// The window ShowDialog opened, which CloseDialog closes.
    /// </summary>
    private IStatusDialogView dialog;

    /// <summary>
    /// Initializes a new instance of the StatusDialogViewModel class.
    /// </summary>
    /// <param name="resolutionRoot">
    /// The resolution root.
    /// </param>
    public StatusDialogViewModel(IResolutionRoot resolutionRoot)
    {
      this.resolutionRoot = resolutionRoot;
    }

    /// <summary>
    /// Gets or sets the title.
    /// </summary>
    public string Title
    {
      get
      {
        return this.title;
      }

      set
      {
        this.title = value;
        this.OnPropertyChanged(TitleChanged);
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the StatusDialog is shown in the taskbar.
    /// </summary>
    public bool ShowInTaskbar
    {
      get
      {
        return this.showInTaskbar;
      }

      set
      {
        this.showInTaskbar = value;
        this.OnPropertyChanged(ShowInTaskbarChanged);
      }
    }

    /// <summary>
    /// Gets or sets the major step text.
    /// </summary>
    public string MajorStepText
    {
      get
      {
        return this.majorStepText;
      }

      set
      {
        this.majorStepText = value;
        this.OnPropertyChanged(MajorStepTextChanged);
      }
    }

    /// <summary>
    /// Gets or sets the minor step text.
    /// </summary>
    public string MinorStepText
    {
      get
      {
        return this.minorStepText;
      }

      set
      {
        this.minorStepText = value;
        this.OnPropertyChanged(MinorStepTextChanged);
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the progress view can close.
    /// </summary>
    public bool DialogCanClose
    {
      get
      {
        return this.dialogCanClose;
      }

      set
      {
        // Only raises a notification; closing itself is left to whatever watches this property.
        this.dialogCanClose = value;
        this.OnPropertyChanged(DialogCanCloseChanged);
      }
    }

    /// <summary>
    /// Gets or sets the progress between 0 and 100%.
    /// </summary>
    public int Progress
    {
      get
      {
        return this.progress;
      }

      // The value is stored as given; nothing here holds it between 0 and 100.
      set
      {
        this.progress = value;
        this.OnPropertyChanged(ProgressChanged);
      }
    }

    /// <summary>
    /// Shows the dialog.
    /// </summary>
    public void ShowDialog()
    {
      // A fresh window per call, since a closed window cannot be shown again.
      this.dialog = this.resolutionRoot.Get<IStatusDialogView>();
      // If the view's ShowDialog is a modal WPF call, this blocks the calling thread until the
      // window closes, so progress updates must come from another thread.
      this.dialog.ShowDialog();
    }

    /// <summary>
    /// Closes the dialog.
    /// </summary>
    public void CloseDialog()
    {
      // Closes the window that ShowDialog opened; without one there is nothing to close.
      if (this.dialog != null)
      {
        this.dialog.CloseDialog();
      }
    }
  }
}
