using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Controls;
using Melrotra.PatternBase;

namespace Melrotra.CustomDialog
{
  /// <summary>
  /// Default view model for the <see cref="SimpleDialogView"/>.
  /// </summary>
  public class SimpleDialogViewModel : NotifyPropertyChangedImplementation, ISimpleDialogViewModel
  {
    /// <summary>
    /// Property changed event arguments for the ChildControl property.
    /// </summary>
    private static readonly PropertyChangedEventArgs ChildControlChanged = CreatePropertyChangedEventArgs<SimpleDialogViewModel>(dialogViewModel => dialogViewModel.ChildControl);

    /// <summary>
    /// Property changed event arguments for the Title property.
    /// </summary>
    private static readonly PropertyChangedEventArgs TitleChanged = CreatePropertyChangedEventArgs<SimpleDialogViewModel>(dialogViewModel => dialogViewModel.Title);

    private UserControl childControl;

    private string title;

    /// <summary>
    /// Gets or sets the user control to be displayed in the simple dialog.
    /// </summary>
    public UserControl ChildControl
    {
      // The window shows this control through a ContentControl binding, so a new value replaces
      // the hosted child at once.
      get
      {
        return this.childControl;
      }

      set
      {
        // A UserControl may have only one parent, so the same instance should not be placed in two
        // dialogs at the same time.
        this.childControl = value;
        this.OnPropertyChanged(ChildControlChanged);
      }
    }

    /// <summary>
    /// Gets or sets the title of the dialog.
    /// </summary>
    /// <value>The title of the dialog.</value>
    public string Title
    {
      get
      {
        return this.title;
      }

      set
      {
        // The title is bound to the window caption of the simple dialog view.
        this.title = value;
        this.OnPropertyChanged(TitleChanged);
      }
    }
  }
}
